/*
 * Starts the whole application through the plug-in host's entry point and checks the shell, the
 * editor, session saving and the start-up dialogs. Each test gets a freshly emptied store folder
 * and resets the process-wide state by reflection, so a start behaves as a new process. Start runs
 * the host program with its arguments, requires exit code 0 and returns its console output. Open,
 * Pump and OnTheHostThread do the host's start in steps for tests that act between start and exit.
 * Controls are found by name in the visual tree and driven with mouse or click events as a user
 * would.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Controls;
using TeldeRex.Dialogs;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.LocalControls;
using TeldeRex.LocalControls.Login;
using TeldeRex.Misc;
using TeldeRex.View.DashboardView;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel;
using TeldeRex.ViewModel.EditorViewModel;
using TeldeRex.ViewModel.ProjectSyncViewModel;
using Xunit;
using ModelButton = TeldeRex.ObjectModel.Button;

namespace TeldeRex.Start.Tests
{
    /// <summary>
    /// Starts the application the way README's start command does (PluginHost), on a host the App lists and on a host
    /// it does not; the sessions that draw between start and exit do the host's part step by step.
    /// </summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// The previous session is kept in the store under the default project name inside the
        /// store's directory.
        /// </summary>
        private static readonly string SessionFile = Path.Combine(ApplicationStringsResources.IsoStoreDirectoryPath, ApplicationStringsResources.DefaultProjectName);

        public StartTests()
        {
            // Each test starts from an empty store of its own, and as a fresh plug-in process: what the program keeps
            // for its process (the shell's and the project's view models, the property editors, the messenger, the init
            // parameters) starts anew.
            PluginHostSettings.IsolatedStorageFolder = Path.Combine(Path.GetTempPath(), "TeldeRex.Start.Tests", "IsolatedStorage");
            PluginHostSettings.IsolatedStorageQuota = long.MaxValue;
            // Deletes whatever an earlier run left before the new start.
            Dispose();
            NewPluginProcess();
        }

        private static void NewPluginProcess()
        {
            // The names here must match private static members; if one is renamed, GetField
            // returns null and these lines throw.
            typeof(MainPageViewModel).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Clearing the shell's and the project's view model instances lets the next start
            // create them anew.
            typeof(ProjectViewModel).GetProperty("Instance").SetValue(null, null);
            ((System.Collections.IDictionary)typeof(TeldeRex.ValueEditors.EditorService).GetField("ValueEditors", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            typeof(TeldeRex.ValueEditors.EditorService).GetField("cachedKey", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(Messenger).GetField("_current", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // One test turns ShowDashboard on through the init parameters, so it is put back to
            // false.
            InicializeParameters.ShowDashboard = false;
        }

        public void Dispose()
        {
            if (Directory.Exists(PluginHostSettings.IsolatedStorageFolder)) Directory.Delete(PluginHostSettings.IsolatedStorageFolder, true);
        }

        private static string Start(params string[] args)
        {
            var output = new StringWriter();
            Assert.Equal(0, PluginHost.Program.Run(args, output));
            return output.ToString();
        }

        private static bool Pump(Func<bool> done)
        {
            var until = DateTime.UtcNow.AddSeconds(20);
            do
            {
                // Runs the host's dispatcher, then checks done, with a 20 s deadline and 10 ms
                // sleeps between passes.
                PluginHostSettings.RunDispatcher();
                if (done()) return true;
                Thread.Sleep(10);
            } while (DateTime.UtcNow < until);
            return false;
        }

        /// <summary>Runs the work as the host does its start: on the dispatcher's thread and synchronization context.</summary>
        private static void OnTheHostThread(Action work)
        {
            // The test's own context is saved, the dispatcher is bound to this thread, and a
            // dispatcher context is installed so that continuations post to the dispatcher. The
            // finally block restores the test's context even when the work throws.
            SynchronizationContext testContext = SynchronizationContext.Current;
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
            try
            {
                work();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(testContext);
            }
        }

        /// <summary>Creates the App, raises Startup and runs the loop until the editor shows the previous session.</summary>
        private static Application Open()
        {
            var app = new TeldeRex.App();
            app.Host.Source = new Uri(PluginHost.Program.DefaultSource);
            // The start gets no init parameters; the wait ends once the editor is shown and the
            // project's auto-save service exists.
            PluginHostSettings.Start(app, new Dictionary<string, string>());
            Assert.True(Pump(() => Editor() != null && ProjectViewModel.Instance != null && ProjectViewModel.Instance.AutoSaveService != null));
            return app;
        }

        private static EditorMainPageView Editor()
        {
            var shell = System.Windows.Application.Current.RootVisual as MainPage;
            // Returns null while the shell is not the root visual or its ContentFrame shows
            // another page.
            return shell == null ? null : ((Frame)shell.FindName("ContentFrame")).Content as EditorMainPageView;
        }

        private static void AddFromToolbox(string typeName)
        {
            var all = (FishMenu)((Tools)Editor().FindName("Tools")).FindName("all");
            // Single fails unless exactly one toolbox item has this type name.
            var item = (UIElement)all.ItemContainerGenerator.ContainerFromItem(all.Items.Cast<ResourceItem>().Single(i => i.TypeName == typeName));
            // A press and release at (1,1) on the item, as a user's click would do.
            item.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
            item.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
        }

        [Fact]
        public void ListedHostShowsTheShellWhichOpensTheDashboardTheInitParamsAskFor()
        {
            string output = Start("source=http://localhost/ClientBin/TeldeRex.xap", "ShowDashboard=true", "seconds=1");

            var shell = Assert.IsType<MainPage>(System.Windows.Application.Current.RootVisual);
            var frame = (Frame)shell.FindName("ContentFrame");
            // The page-loaded path took ShowDashboard to the dashboard; with no signed-in session the dashboard sends the
            // user back to the editor page and asks for sign-in, as in the browser.
            Assert.True(frame.CanGoBack);
            Assert.IsType<EditorMainPageView>(frame.Content);
            var popup = (ContentControl)shell.FindName("CustomPopup");
            Assert.Equal(Visibility.Visible, popup.Visibility);
            Assert.IsType<SignInDialog>(popup.Content);
            // The host writes the root visual and the shown page to its output, which these lines
            // check.
            Assert.Contains("Root visual: TeldeRex.MainPage", output);
            Assert.Contains("Page shown: TeldeRex.View.EditorView.EditorMainPageView (EditorMainPageView)", output);
            // The editor it returns to holds the previous session, as a start without ShowDashboard.
            Assert.Single(ProjectViewModel.Instance.Model.Items);
        }

        [Fact]
        public void ShellShowsTheLoaderAndTheConnectionState()
        {
            Start("seconds=0.5");

            var shell = (MainPage)System.Windows.Application.Current.RootVisual;
            var loader = (FrameworkElement)((FrameworkElement)shell.FindName("MockupLoader")).FindName("LayoutRoot");
            var loaders = ServiceLocator.Current.GetInstance<ILoadersService>();
            // Showing and closing the loader toggles the visibility of the loader's layout root.
            loaders.ShowTeldeRexLoader(true);
            Assert.Equal(Visibility.Visible, loader.Visibility);
            loaders.CloseTeldeRexLoader(true);
            Assert.Equal(Visibility.Collapsed, loader.Visibility);
            var online = (UIElement)((FrameworkElement)shell.FindName("OfflineNotification")).FindName("OnlineGrid");
            // The online grid follows the machine's real network availability, so the expected
            // value is read the same way.
            Assert.Equal(NetworkInterface.GetIsNetworkAvailable() ? Visibility.Visible : Visibility.Collapsed, online.Visibility);
        }

        /// <summary>
        /// A signed-in user sees the name in the editor's header, and Home there opens the dashboard.
        /// </summary>
        [Fact]
        public void HeaderShowsTheSignedInNameAndHomeOpensTheDashboard()
        {
            Start("seconds=0.5");
            var frame = (Frame)((MainPage)System.Windows.Application.Current.RootVisual).FindName("ContentFrame");
            var login = (LoginButton)((EditorMainPageView)frame.Content).FindName("Login");
            // The user fields are filled before LogIn, which shows them in the header.
            UserInformation.CurrentUserModel.Name = "anna";
            UserInformation.CurrentUserModel.IsInformed = true;
            UserInformation.CurrentUserModel.IsAuthorized = true;
            OnTheHostThread(() =>
            {
                try
                {
                    UserInformation.LogIn();
                    Assert.Equal("anna", ((TextBlock)login.FindName("UserNameText")).Text);
                    Assert.Equal(Visibility.Visible, ((UIElement)login.FindName("StatusPanel")).Visibility);

                    var home = (Button)login.FindName("HomeButton");
                    home.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
                    home.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(1, 1), 1));

                    Assert.IsType<DashboardMainPageView>(frame.Content);
                }
                finally
                {
                    // UserInformation is not part of the state NewPluginProcess resets, so the
                    // sign-in is undone here even when an assertion fails.
                    UserInformation.LogOut();
                    UserInformation.LogOutCompleted();
                }
            });
        }

        [Fact]
        public void Damaged_previous_session_file_starts_on_the_empty_project()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                store.CreateDirectory(ApplicationStringsResources.IsoStoreDirectoryPath);
                // The session file gets only four bytes, and the next start still has to open on
                // an empty project.
                using (var file = store.CreateFile(SessionFile))
                {
                    file.Write(new byte[] { 0x7b, 0x22, 0x73, 0x63 }, 0, 4);
                }
            }

            string output = Start("seconds=1", "log=100");

            // The start still reports a loaded project, and its single screen has no controls.
            Assert.Contains("The project was loaded", output);
            Assert.Empty(ProjectViewModel.Instance.Model.Items.Single().Controls);
        }

        [Fact]
        public void Drawing_is_saved_at_exit_and_the_next_start_brings_it_back_with_the_recent_tools()
        {
            OnTheHostThread(() =>
            {
                Application app = Open();
                AddFromToolbox("Button");
                // Stopping the app is the exit, where the drawing is saved.
                PluginHostSettings.Stop(app);
            });
            // The store folder is kept, so the second start sees only what the first one saved.
            NewPluginProcess();

            Start("seconds=1");

            // The single screen holds exactly one control, and it is a Button.
            Assert.IsType<ModelButton>(ProjectViewModel.Instance.Model.Items.Single().Controls.Single().UIControl);
            Assert.Contains("Button", ((Tools)Editor().FindName("Tools")).RecentList.Select(i => i.TypeName));
        }

        [Fact]
        public void Work_saved_at_a_crash_is_offered_back_when_the_next_project_starts()
        {
            var popups = new List<FrameworkElement>();
            Messenger.Current.GetEvent<ShowPopupEvent>().Subscribe(popups.Add, true);
            try
            {
                OnTheHostThread(() =>
                {
                    Application app = Open();
                    // The project of a signed-in user, as a load from the database leaves it.
                    UserInformation.CurrentUserModel.IsAuthorized = true;
                    UserInformation.CurrentUserModel.UserId = Guid.NewGuid();
                    var loadProjectService = ServiceLocator.Current.GetInstance<ILoadProjectService>();
                    // Marks the open project as project 7, "Shop", loaded from the database.
                    loadProjectService.LoadedProjectInformation.SetProjectInformation(7, "Shop", CurrentLoadProjectType.DataBaseProject, false);
                    AddFromToolbox("Button");
                    // A throw queued on the dispatcher is the crash, and the single pump runs it.
                    Deployment.Current.Dispatcher.BeginInvoke(() => { throw new InvalidOperationException("crash"); });
                    Pump(() => true);

                    loadProjectService.LoadPreviouseSession();

                    Assert.True(Pump(() => popups.OfType<ProjectSyncView>().Any()));
                    var offered = (ProjectSyncViewModel)popups.OfType<ProjectSyncView>().First().DataContext;
                    // Exactly one project is offered, the one that was open at the crash.
                    Assert.Equal(new[] { "7:Shop" }, offered.ProjectList.Select(p => p.ProjectId + ":" + p.ProjectName));
                });
            }
            finally
            {
                // The user and the unsaved-work entry are reset so later tests start signed out
                // and with no offer.
                UserInformation.CurrentUserModel.IsAuthorized = false;
                UserInformation.CurrentUserModel.UserId = Guid.Empty;
                IsolatedStorageSettings.ApplicationSettings.Remove(ApplicationStringsResources.PrivateProjects);
            }
        }

        [Fact]
        public void Damaged_unsaved_work_entry_is_dropped_when_a_project_starts()
        {
            var settings = IsolatedStorageSettings.ApplicationSettings;
            try
            {
                OnTheHostThread(() =>
                {
                    Open();
                    UserInformation.CurrentUserModel.IsAuthorized = true;
                    // A '*'-separated entry whose user and date fields hold no valid values.
                    settings[ApplicationStringsResources.PrivateProjects] = "no user*7*Shop*no date";

                    ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadPreviouseSession();

                    // The load has to remove the entry, and the test waits until it is gone.
                    Assert.True(Pump(() => !settings.Contains(ApplicationStringsResources.PrivateProjects)));
                });
            }
            finally
            {
                UserInformation.CurrentUserModel.IsAuthorized = false;
                settings.Remove(ApplicationStringsResources.PrivateProjects);
            }
        }

        [Fact]
        public void Nearly_full_store_offers_more_room_before_the_project_opens()
        {
            var popups = new List<FrameworkElement>();
            Messenger.Current.GetEvent<ShowPopupEvent>().Subscribe(popups.Add, true);
            // The host's quota leaves less than 100 MB free; the user agrees to a larger one.
            PluginHostSettings.IsolatedStorageQuota = 50L * 1024 * 1024;
            // The host answers OK to the message box raised during the start.
            PluginHostSettings.MessageBoxResult = MessageBoxResult.OK;

            OnTheHostThread(() =>
            {
                var app = new TeldeRex.App();
                app.Host.Source = new Uri(PluginHost.Program.DefaultSource);
                PluginHostSettings.Start(app, new Dictionary<string, string>());
                Assert.True(Pump(() => popups.OfType<MemorySizeDialog>().Any()));

                var dialog = popups.OfType<MemorySizeDialog>().Single();
                var add = FindButton(dialog, "Add 100 MB");
                add.RaiseEvent(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new RoutedEventArgs());

                // After the click the store's quota is 200 MB, and the start then goes on to open
                // the project.
                Assert.Equal(200L * 1024 * 1024, IsolatedStorageFile.GetUserStoreForApplication().Quota);
                Assert.True(Pump(() => ProjectViewModel.Instance != null && ProjectViewModel.Instance.AutoSaveService != null));
            });
        }

        /// <summary>
        /// Depth-first search of the visual tree that returns the first Button whose Content equals
        /// the text, or null if none matches. Content that is not a string never matches.
        /// </summary>
        private static Button FindButton(DependencyObject element, string content)
        {
            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(element, i);
                var button = child as Button;
                if (button != null && content.Equals(button.Content)) return button;
                button = FindButton(child, content);
                if (button != null) return button;
            }
            return null;
        }

        [Fact]
        public void Host_announcing_an_update_gets_the_new_version_notice()
        {
            // The flag is cleared before and after, so an announced update does not carry into
            // other tests.
            PluginHostSettings.UpdateAvailable = false;
            try
            {
                Start("updateAvailable=true", "seconds=1");
            }
            finally
            {
                PluginHostSettings.UpdateAvailable = false;
            }

            var popup = (ContentControl)((MainPage)System.Windows.Application.Current.RootVisual).FindName("CustomPopup");
            var notice = Assert.IsType<NotificationChildWindow>(popup.Content);
            // The popup must be the notification with the new-version text and its usual title.
            Assert.Equal(DialogMessageResources.NotificationChildWindowNewVersion, ((TextBlock)notice.FindName("MessageTextBlock")).Text);
            Assert.Equal(DialogMessageResources.NotificationChildWindowTitle, ((TextBlock)notice.FindName("TitleTextBlock")).Text);
        }

        [Fact]
        public void UnlistedHostGetsTheWarningPage()
        {
            string output = Start("source=http://designer.example.org/ClientBin/TeldeRex.xap", "seconds=0.2");

            // A host that is not listed gets the warning page as the root visual, and no page is
            // shown.
            Assert.IsType<WarningPage>(System.Windows.Application.Current.RootVisual);
            Assert.Contains("Root visual: TeldeRex.WarningPage", output);
            Assert.Contains("Page shown: none", output);
        }
    }
}
