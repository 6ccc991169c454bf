using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Common.Assets.Resources;
using Common.Helpers;
using Common.Communication;
using Common.Models;
using CommonWebService;
using Common.StaticInformation;
using TeldeRex;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.LocalControls.Login;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.View.DashboardView;
using TeldeRex.ViewModel;
using Xunit;

// The program's state is static (the application, the signed-in user): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Server.Tests
{
    /// <summary>
    /// The dashboard and project jobs as a user runs them: the program started as stubs/PluginHost starts it, loaded
    /// from the replacement server started in this process, signed in from the sign-in dialog a start on the dashboard shows and taken to
    /// the dashboard by its Home button; then driven through the dashboard page's own controls.
    /// </summary>
    public class DashboardTests : IDisposable
    {
        private readonly ServerSite site = new ServerSite();
        private readonly UserDTO anna;
        private MainPage page;

        public DashboardTests()
        {
            NewProcess();
            anna = AddUser("anna");
        }

        public void Dispose()
        {
            // The work the program still has queued ends with this page.
            var idle = Stopwatch.StartNew();
            while (idle.ElapsedMilliseconds < 300)
                if (PluginHostSettings.RunDispatcher() > 0)
                    idle.Restart();
                else
                    Thread.Sleep(10);
            NewProcess();
            site.Dispose();
        }

        /// <summary>
        /// What the program keeps for its plug-in process starts anew, as for a new page: the shell's view model, the
        /// messenger, the init parameters, the service clients (made for the page's address), the signed-in user and whoever listens for its sign-in, the page's cookies
        /// and the previous session in the store.
        /// </summary>
        private static void NewProcess()
        {
            typeof(MainPageViewModel).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Messenger).GetField("_current", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            InicializeParameters.ShowDashboard = false;
            InicializeParameters.ProjectTemplate = null;
            typeof(UserInformation).GetField("loadCompletionSource", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new TaskCompletionSource<bool>());
            UserInformation.CurrentUserModel = new LoggedUserModel();
            UserInformation.ClearUserInformation();
            foreach (FieldInfo factory in typeof(ServiceFactory).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
                factory.SetValue(null, null);
            PluginHostSettings.Cookies = null;
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                string session = Path.Combine(ApplicationStringsResources.IsoStoreDirectoryPath, ApplicationStringsResources.DefaultProjectName);
                if (store.FileExists(session))
                    store.DeleteFile(session);
            }
        }

        [Fact]
        public void C1_TheDashboardListsTheUsersOwnSharedAndArchivedProjects()
        {
            UserDTO bob = AddUser("bob");
            lock (site.Store)
            {
                site.Store.AddProject("Own", anna.UserId, EmptyProject());
                site.Store.AddProject("Old", anna.UserId, EmptyProject()).IsArchive = true;
                site.Store.AddProject("Bob's", bob.UserId, EmptyProject()).Team.Add(new TeamMember { UserId = anna.UserId, Email = anna.Email, RoleId = 4 });
                site.Store.AddProject("Not hers", bob.UserId, EmptyProject());
            }
            DashboardView dashboard = OpenDashboard();

            Wait(() => Names(dashboard, "Projects").Count() == 2);
            Assert.Equal(new[] { "Own", "Bob's" }, Names(dashboard, "Projects"));
            Assert.Equal(new[] { "Old" }, Names(dashboard, "ArchivedProjects"));
        }

        private DashboardView OpenDashboard()
        {
            page = Start("ShowDashboard=true");
            var login = Wait(() => Find<LoginButton>(page, "Login"));
            var dialog = Wait(() => ((ContentControl)page.FindName("CustomPopup")).Content as SignInDialog);
            ((TextBox)dialog.FindName("Login")).Text = "anna";
            ((PasswordBox)dialog.FindName("Password")).Password = "secret1";
            Click((Button)dialog.FindName("SignInButton"));
            Wait(() => Find<TextBlock>(login, "UserNameText").Text == "anna");
            Click(Find<Button>(login, "HomeButton"));
            return Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content is DashboardMainPageView main
                ? ((ContentControl)main.FindName("CurrentPage")).Content as DashboardView : null);
        }

        private static IEnumerable<string> Names(FrameworkElement view, string list)
        {
            ItemsControl items = Find<ItemsControl>(view, list);
            return items == null ? Enumerable.Empty<string>() : Descendants(items).OfType<TextBlock>().Where(t => t.Name == "ProjectName").Select(t => t.Text);
        }

        private UserDTO AddUser(string name)
        {
            var user = new UserDTO
            {
                UserId = Guid.NewGuid(), UserName = name, Email = name + "@example.org", UserPassword = PasswordHash.CreateHash("secret1"), IsActivated = true,
                UserDetailsDTO = new UserDetailsDTO { MaxScreensCount = 5, UserPricePlanName = "Free Plan", AllowArchivation = true, AllowSubversion = true, AllowFtpBackup = true }
            };
            lock (site.Store)
                site.Store.Users.Add(user);
            return user;
        }

        private static byte[] EmptyProject()
        {
            return Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject);
        }

        /// <summary>The element of this name below the root, searched through the tree as shown (item templates included).</summary>
        private static T Find<T>(DependencyObject root, string name) where T : FrameworkElement
        {
            return Descendants(root).OfType<T>().FirstOrDefault(e => e.Name == name);
        }

        private static IEnumerable<DependencyObject> Descendants(DependencyObject root)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(root); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(root, i);
                yield return child;
                foreach (DependencyObject below in Descendants(child))
                    yield return below;
            }
        }

        private static void Click(Button button)
        {
            ((IInvokeProvider)new ButtonAutomationPeer(button).GetPattern(PatternInterface.Invoke)).Invoke();
        }

        /// <summary>Starts the program as stubs/PluginHost does, loaded from the server's site.</summary>
        private MainPage Start(params string[] initParams)
        {
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
            var app = new TeldeRex.App();
            app.Host.Source = new Uri(site.Source);
            PluginHostSettings.Start(app, initParams.Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]));
            return Wait(() => app.RootVisual as MainPage);
        }

        /// <summary>Runs the program's dispatcher loop until the value is there.</summary>
        private static T Wait<T>(Func<T> value)
        {
            var clock = Stopwatch.StartNew();
            T result;
            while ((result = value()) == null || result.Equals(false))
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "The program did not get there in time.");
                if (PluginHostSettings.RunDispatcher() == 0)
                    Thread.Sleep(10);
            }
            return result;
        }
    }
}
