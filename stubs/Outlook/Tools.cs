// Stand-in for the VSTO runtime and its Office tools (Microsoft.Office.Tools...), which cannot run
// here: the base class an Outlook add-in is generated on, and the runtime that loads and unloads it.
using System;
using System.Linq;
using System.Reflection;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    // Marks the add-in class that the runtime creates.
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
        }
    }
}

namespace Microsoft.Office.Tools
{
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }

    // The stand-in host shows no task panes, so the collection stays empty.
    public class CustomTaskPaneCollection : IDisposable
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    using Microsoft.Office.Tools;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public interface Factory
    {
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object containerComponent);
    }

    public abstract class OutlookAddInBase
    {
        private readonly IServiceProvider _serviceProvider;

        protected OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            _serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        // The stand-in host keeps no data cache for the add-in.
        protected object DataHost => null;

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            return (T)_serviceProvider.GetService(type);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        internal void RunStartup()
        {
            Initialize();
            InitializeDataBindings();
            FinishInitialization();
        }

        internal void RunShutdown()
        {
            OnShutdown();
        }
    }

    // The runtime's side: creates the add-in class marked StartupObject in the add-in's assembly
    // with its factory and the host's service provider, starts it, and later shuts it down.
    public static class AddInRuntime
    {
        private sealed class RuntimeFactory : Factory
        {
            public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, object hostItemProvider, string primaryCookie, string identifier, object containerComponent)
            {
                return new CustomTaskPaneCollection();
            }
        }

        public static OutlookAddInBase Load(Assembly addInAssembly, IServiceProvider host)
        {
            var type = addInAssembly.GetTypes().Single(t => t.IsDefined(typeof(StartupObjectAttribute), false));
            var addIn = (OutlookAddInBase)Activator.CreateInstance(type, new RuntimeFactory(), host);
            addIn.RunStartup();
            return addIn;
        }

        public static void Unload(OutlookAddInBase addIn)
        {
            addIn.RunShutdown();
        }
    }
}
