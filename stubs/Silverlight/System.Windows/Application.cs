// Stand-in for Silverlight's System.Windows.Application: the running plug-in application, its host, resources and root visual.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Markup;
using System.Windows.Resources;

namespace System.Windows
{
    public class Application
    {
        private static Application current;
        private readonly SilverlightHost host = new SilverlightHost();
        private ResourceDictionary resources = new ResourceDictionary();
        private UIElement rootVisual;

        public Application()
        {
            current = this;
        }

        public static Application Current { get { return current; } }

        public SilverlightHost Host { get { return host; } }

        public ResourceDictionary Resources { get { return resources; } set { resources = value ?? new ResourceDictionary(); } }

        /// <summary>The application's root element; setting it puts the tree "on the page": templates are built and Loaded is raised. It can be set once; later sets are ignored.</summary>
        public UIElement RootVisual
        {
            get { return rootVisual; }
            set
            {
                if (rootVisual != null) return;
                rootVisual = value;
                var fe = value as FrameworkElement;
                if (fe != null) fe.JoinTree();
            }
        }

        /// <summary>Out-of-browser installs do not exist here: always false unless a host sets it.</summary>
        public bool IsRunningOutOfBrowser { get; set; }

        public bool HasElevatedPermissions { get; set; }

        public InstallState InstallState { get; set; }

        public event StartupEventHandler Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public event CheckAndDownloadUpdateCompletedEventHandler CheckAndDownloadUpdateCompleted;

        public event EventHandler InstallStateChanged;

        /// <summary>There is no update server: completes (on the dispatcher) with an update available as the host says
        /// (PluginHostSettings.UpdateAvailable).</summary>
        public void CheckAndDownloadUpdateAsync()
        {
            DependencyObject.MainDispatcher.BeginInvoke(() =>
            {
                if (CheckAndDownloadUpdateCompleted != null) CheckAndDownloadUpdateCompleted(this, new CheckAndDownloadUpdateCompletedEventArgs(PluginHostSettings.UpdateAvailable, null));
            });
        }

        /// <summary>Out-of-browser install is not possible here.</summary>
        public bool Install()
        {
            return false;
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            if (component == null) throw new ArgumentNullException("component");
            if (resourceLocator == null) throw new ArgumentNullException("resourceLocator");
            XamlLoader.LoadComponent(component, resourceLocator);
        }

        /// <summary>A resource embedded in an assembly ("/Asm;component/path"), or null.</summary>
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            Stream s = XamlLoader.OpenResource(uriResource, current != null ? current.GetType().Assembly : null);
            return s == null ? null : new StreamResourceInfo(s, null);
        }

        public static StreamResourceInfo GetResourceStream(StreamResourceInfo zipPackageStreamResourceInfo, Uri uriResource)
        {
            return GetResourceStream(uriResource);
        }

        internal void OnStartup(StartupEventArgs e)
        {
            if (Startup != null) Startup(this, e);
        }

        internal void OnExit()
        {
            if (Exit != null) Exit(this, EventArgs.Empty);
        }

        /// <summary>Gives an exception to the UnhandledException handlers; true when one handled it.</summary>
        internal bool OnUnhandledException(Exception e)
        {
            var args = new ApplicationUnhandledExceptionEventArgs(e, false);
            if (UnhandledException != null) UnhandledException(this, args);
            return args.Handled;
        }
    }

    public class SilverlightHost
    {
        /// <summary>The address the plug-in was loaded from; set by the host.</summary>
        public Uri Source { get; set; }

        /// <summary>The init parameters the page gave the plug-in; set by the host.</summary>
        public IDictionary<string, string> InitParams { get; internal set; }

        public string NavigationState { get; set; }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public sealed class StartupEventArgs : EventArgs
    {
        internal StartupEventArgs(IDictionary<string, string> initParams)
        {
            InitParams = initParams;
        }

        public IDictionary<string, string> InitParams { get; private set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            ExceptionObject = ex;
            Handled = handled;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void CheckAndDownloadUpdateCompletedEventHandler(object sender, CheckAndDownloadUpdateCompletedEventArgs e);

    public class CheckAndDownloadUpdateCompletedEventArgs : EventArgs
    {
        internal CheckAndDownloadUpdateCompletedEventArgs(bool updateAvailable, Exception error)
        {
            UpdateAvailable = updateAvailable;
            Error = error;
        }

        public bool UpdateAvailable { get; private set; }

        public Exception Error { get; private set; }
    }
}
