using System;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Threading;
using Common;
using Common.Communication;
using Common.StaticInformation;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Server;
using TeldeRex.ViewModel;
using Xunit;

namespace TeldeRex.Tests.Shared
{
    /// <summary>
    /// The replacement server (stubs/Server) started in this process on a free port of this machine, with a data folder
    /// of its own, and the program started from it as stubs/PluginHost starts it. The program keeps its service
    /// addresses for the process, so the tests of a process share one site.
    /// </summary>
    public sealed class ServerSite : IDisposable
    {
        public readonly WebApplication App;
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "TeldeRexServer.Tests." + Guid.NewGuid().ToString("N"));

        public ServerSite()
        {
            App = Server.Program.Create("urls=http://127.0.0.1:0", "data=" + DataFolder);
            App.StartAsync().Wait();
            Address = Server.Program.LocalAddress(App);
        }

        /// <summary>http://localhost:port/</summary>
        public string Address { get; private set; }

        /// <summary>The address the application is loaded from.</summary>
        public string Source
        {
            get { return Address + "ClientBin/TeldeRex.xap"; }
        }

        public Store Store
        {
            get { return App.Services.GetRequiredService<Store>(); }
        }

        public Outbox Outbox
        {
            get { return App.Services.GetRequiredService<Outbox>(); }
        }

        /// <summary>
        /// Starts the program as stubs/PluginHost does, loaded from this site with the given init parameters ("key=value";
        /// cookies= sets the page's cookies), on this thread, which then runs its dispatcher through Wait.
        /// </summary>
        public MainPage Start(params string[] initParams)
        {
            NewPageLoad();
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
            var app = new TeldeRex.App();
            app.Host.Source = new Uri(Source);
            var parameters = initParams.Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
            if (parameters.Remove("cookies", out string cookies))
                PluginHostSettings.Cookies = cookies;
            PluginHostSettings.Start(app, parameters);
            return Wait(() => app.RootVisual as MainPage);
        }

        /// <summary>
        /// A user's first visit: the plug-in's isolated store for this site is a new, empty folder (the page before may
        /// still be writing to its own, as its statistics tracker posts from a worker thread).
        /// </summary>
        public void NewStore()
        {
            PluginHostSettings.IsolatedStorageFolder = Path.Combine(DataFolder + ".IsolatedStorage", Guid.NewGuid().ToString("N"));
        }

        /// <summary>Each page load of the plug-in starts with the program's static state anew, and the page's cookies empty.</summary>
        public static void NewPageLoad()
        {
            typeof(Messenger).GetField("_current", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(MainPageViewModel).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(TeldeRex.ViewModel.EditorViewModel.ProjectViewModel).GetProperty("Instance").SetValue(null, null);
            ((System.Collections.IDictionary)typeof(TeldeRex.ValueEditors.EditorService).GetField("ValueEditors", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            typeof(TeldeRex.ValueEditors.EditorService).GetField("cachedKey", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            foreach (FieldInfo settings in typeof(IsolatedStorageSettings).GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(f => f.FieldType == typeof(IsolatedStorageSettings)))
                settings.SetValue(null, null);
            foreach (Type type in new[] { typeof(UserInformation), typeof(global::Common.Services.CollaborationCommon) })
                foreach (FieldInfo handlers in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.FieldType.IsSubclassOf(typeof(Delegate))))
                    handlers.SetValue(null, null);
            typeof(UserInformation).GetField("loadCompletionSource", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new TaskCompletionSource<bool>());
            UserInformation.ClearUserInformation();
            // The statistics tracker is made once a process, in the isolated store of its page: this page makes its own
            // (a post of the one before, still running on its worker thread, ends on its own).
            object tracker = typeof(SoftwareStatisticsService).GetField("value", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null), unmade = Activator.CreateInstance(tracker.GetType());
            foreach (FieldInfo field in tracker.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                field.SetValue(tracker, field.GetValue(unmade));
            foreach (FieldInfo field in typeof(CommonWebService.ServiceFactory).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                field.SetValue(null, null);
            InicializeParameters.ShowDashboard = false;
            InicializeParameters.GallertTemplate = InicializeParameters.ProjectTemplate = null;
            PluginHostSettings.Cookies = "";
        }

        /// <summary>Runs the program's dispatcher loop until the value is there (not null, not false).</summary>
        public static T Wait<T>(Func<T> value)
        {
            var clock = Stopwatch.StartNew();
            T result;
            while ((result = value()) == null || result.Equals(false))
            {
                if (clock.Elapsed >= TimeSpan.FromSeconds(20))
                    Assert.Fail("The program did not get there in time." + (Application.Current?.RootVisual is MainPage page
                        ? " The page shows " + ((ContentControl)page.FindName("ContentFrame")).Content + ", popup " + Popup(page) + "." : ""));
                if (PluginHostSettings.RunDispatcher() == 0)
                    Thread.Sleep(10);
            }
            return result;
        }

        /// <summary>
        /// Runs the dispatcher until the page's loader is hidden: the loading it stands for (after a sign-in, the dashboard's lists
        /// and the project it opens with them) is over, as a user waits for it before the next click.
        /// </summary>
        public static void Idle(MainPage page)
        {
            Wait(() => ((UserControl)page.FindName("MockupLoader")).Content.Visibility == Visibility.Collapsed);
        }

        /// <summary>The popup the page shows.</summary>
        public static object Popup(MainPage page)
        {
            return ((ContentControl)page.FindName("CustomPopup")).Content;
        }

        /// <summary>A click of the user on the button.</summary>
        public static void Click(Button button)
        {
            ((IInvokeProvider)new ButtonAutomationPeer(button).GetPattern(PatternInterface.Invoke)).Invoke();
        }

        public void Dispose()
        {
            App.StopAsync().Wait();
            Directory.Delete(DataFolder, true);
            if (Directory.Exists(DataFolder + ".IsolatedStorage"))
                Directory.Delete(DataFolder + ".IsolatedStorage", true);
        }
    }

    [CollectionDefinition("Server")]
    public sealed class ServerCollection : ICollectionFixture<ServerSite>
    {
    }
}
