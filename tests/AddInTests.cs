using Cynebex;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Xunit;

namespace Cynebex.Tests
{
    public class AddInTests
    {
        private readonly Application _outlook = new Application();

        private ThisAddIn Load()
        {
            return (ThisAddIn)AddInRuntime.Load(typeof(ThisAddIn).Assembly, _outlook);
        }

        private MailItem Select(string htmlBody)
        {
            var mail = new MailItem { HTMLBody = htmlBody };
            _outlook.ActiveExplorer().Select(mail);
            return mail;
        }

        [Fact]
        public void LoadedAddInHandlesSelectionsUntilUnloaded()
        {
            var addIn = Load();
            var shutDown = false;
            addIn.Shutdown += (sender, e) => shutDown = true;
            var handled = ThisAddIn.DebugCurrentExplorerEvent;

            _outlook.ActiveExplorer().Select("not a mail");
            Assert.Equal(handled, ThisAddIn.DebugCurrentExplorerEvent);

            var mail = Select("<p>No links here.</p>");
            Assert.Equal(handled + 1, ThisAddIn.DebugCurrentExplorerEvent);
            Assert.Equal("<p>No links here.</p>", mail.HTMLBody);

            AddInRuntime.Unload(addIn);
            Assert.True(shutDown);
        }
    }
}
