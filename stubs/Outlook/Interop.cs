// Stand-in for Outlook's object model (Microsoft.Office.Interop.Outlook), which cannot run here:
// only the members the add-in calls, plus Explorer.Select for the host side to drive it.
using System;

namespace Microsoft.Office.Interop.Outlook
{
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();

    public class Application : IServiceProvider
    {
        private readonly Explorer _explorer = new Explorer();

        public Explorer ActiveExplorer()
        {
            return _explorer;
        }

        // The host hands itself to the add-in as the service behind GetHostItem.
        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }
    }

    public class Explorer
    {
        public Selection Selection { get; private set; } = new Selection(new object[0]);

        public event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;

        // What the user does by clicking items: they become the selection and SelectionChange is raised.
        public void Select(params object[] items)
        {
            Selection = new Selection(items);
            SelectionChange?.Invoke();
        }
    }

    public class Selection
    {
        private readonly object[] _items;

        internal Selection(object[] items)
        {
            _items = items;
        }

        public int Count => _items.Length;

        // As in Outlook, the first item is at index 1.
        public object this[int index] => _items[index - 1];
    }

    public class MailItem
    {
        private string _htmlBody;

        public string HTMLBody
        {
            get { return _htmlBody; }
            set { _htmlBody = value; Saved = false; }
        }

        // False from a change of HTMLBody until the next Save.
        public bool Saved { get; private set; }

        public void Save()
        {
            Saved = true;
        }
    }
}
