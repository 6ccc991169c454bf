// Not a Silverlight type: the place where a host (stubs/PluginHost or a test) sets up what the browser and the user would give
// the plug-in (page, dialog answers), starts and stops the application, and reads what the run left (XAML warnings, navigations).
using System.Collections.Generic;
using System.Windows.Threading;

namespace System.Windows
{
    public static class PluginHostSettings
    {
        static PluginHostSettings()
        {
            Cookies = "";
            QueryString = new Dictionary<string, string>();
            BrowserPlatform = "Linux";
            BrowserName = "Netscape";
            BrowserProductName = "Firefox";
            BrowserProductVersion = "1.0";
            UserAgent = "Mozilla/5.0 (X11; Linux x86_64) Firefox/1.0";
            MessageBoxResult = System.Windows.MessageBoxResult.OK;
            XamlWarnings = new List<string>();
            Navigations = new List<string>();
            Evaluations = new List<string>();
            MessageBoxes = new List<string>();
            OpenFileNames = new List<string>();
            IsolatedStorageQuota = long.MaxValue;
        }

        /// <summary>document.cookie of the hosting page ("a=1; b=2").</summary>
        public static string Cookies { get; set; }

        /// <summary>The hosting page's query string values (HtmlPage.Document.QueryString).</summary>
        public static IDictionary<string, string> QueryString { get; set; }

        /// <summary>The hosting page's address (HtmlPage.Document.DocumentUri); defaults to Application.Current.Host.Source.</summary>
        public static Uri DocumentUri { get; set; }

        public static string BrowserPlatform { get; set; }

        public static string BrowserName { get; set; }

        public static string BrowserProductName { get; set; }

        public static string BrowserProductVersion { get; set; }

        public static string UserAgent { get; set; }

        /// <summary>What MessageBox.Show answers (OK/Cancel/Yes/No as the button set allows).</summary>
        public static MessageBoxResult MessageBoxResult { get; set; }

        /// <summary>The texts MessageBox.Show was called with, in order.</summary>
        public static IList<string> MessageBoxes { get; private set; }

        /// <summary>The file a SaveFileDialog "chooses" (full path on this machine); null means the user cancels.</summary>
        public static string SaveFileName { get; set; }

        /// <summary>The files an OpenFileDialog "chooses"; empty means the user cancels.</summary>
        public static IList<string> OpenFileNames { get; set; }

        /// <summary>Text on the clipboard (Clipboard.SetText/GetText).</summary>
        public static string ClipboardText { get; set; }

        /// <summary>Whether Clipboard access is allowed by the "user".</summary>
        public static bool ClipboardAllowed { get; set; }

        /// <summary>Whether the update check (Application.CheckAndDownloadUpdateAsync) finds a newer version.</summary>
        public static bool UpdateAvailable { get; set; }

        /// <summary>The isolated store's quota in bytes (long.MaxValue, the default: no limit).</summary>
        public static long IsolatedStorageQuota { get; set; }

        /// <summary>Folder of the isolated store (IsolatedStorageFile, IsolatedStorageSettings); null: "TeldeRex/IsolatedStorage/&lt;entry
        /// assembly&gt;" in the user's local application data.</summary>
        public static string IsolatedStorageFolder { get; set; }

        /// <summary>Window.Navigate calls ("uri|target"), recorded, not executed.</summary>
        public static IList<string> Navigations { get; private set; }

        /// <summary>Window.Eval / Invoke calls, recorded, not executed.</summary>
        public static IList<string> Evaluations { get; private set; }

        /// <summary>
        /// Server operations the application has sent and whose answer is not yet queued on the dispatcher (the RIA stand-in
        /// counts its own). As the browser sends what the page sent before it closed, the host lets them end after Exit.
        /// </summary>
        public static int RequestsInFlight;

        /// <summary>XAML the loader skipped (unknown elements, attributes, resources), one line each.</summary>
        public static IList<string> XamlWarnings { get; private set; }

        /// <summary>Raises the application's Startup with the page's init parameters (as the plug-in does once the App is created).</summary>
        public static void Start(Application app, IDictionary<string, string> initParams)
        {
            IDictionary<string, string> p = initParams ?? new Dictionary<string, string>();
            app.Host.InitParams = p;
            app.OnStartup(new StartupEventArgs(p));
        }

        /// <summary>Raises the application's Exit.</summary>
        public static void Stop(Application app)
        {
            app.OnExit();
        }

        /// <summary>Hands an exception to Application.UnhandledException; true when a handler set Handled.</summary>
        public static bool ReportUnhandledException(Exception e)
        {
            Application app = Application.Current;
            return app != null && app.OnUnhandledException(e);
        }

        /// <summary>One turn of the host's loop: runs due timers and the queued dispatcher work; returns how many items ran.</summary>
        public static int RunDispatcher()
        {
            int ran = DispatcherTimer.RunDue();
            return ran + DependencyObject.MainDispatcher.ProcessQueue();
        }
    }
}
