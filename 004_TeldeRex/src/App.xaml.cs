/*
 * Starts the Silverlight client, reports its crashes and closes it down. On startup, if the page's
 * host is on a fixed allow-list, it clears a stored whiteboard settings file, sends logging to
 * isolated storage, starts an update check and copies the page's init parameters into shared
 * static settings. It then runs the Unity bootstrapper, which builds the container and the main
 * page. Otherwise it shows only a warning page. The exit and unhandled-exception handlers save the
 * project, end any co-editing session and log the error, then report it to the browser.
 */
using Common;
using Common.Assets.Resources;
using Common.Helpers;
using Common.IServices;
using Common.Services;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Models.ProjectSync;
using TeldeRex.ViewModel;
using TeldeRex.ViewModel.EditorViewModel;
using NLog;
using NLog.Config;
using NLog.Targets;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Threading;

namespace TeldeRex
{
    public partial class App : System.Windows.Application
    {
        #region Constructors

        /// <summary>
        /// Handlers are attached before InitializeComponent, so startup, exit and crash events
        /// raised after construction all reach this class.
        /// </summary>
        public App()
        {
            Startup += new StartupEventHandler(Application_Startup);
            Exit += new EventHandler(Application_Exit);
            UnhandledException += new EventHandler<ApplicationUnhandledExceptionEventArgs>(Application_UnhandledException);
            InitializeComponent();
        }

        #endregion

        #region Methods (Private)

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            string versionToSplit = Assembly.GetExecutingAssembly().FullName.Split(',')[1];
            VersionInfo.Version = versionToSplit.Split('=')[1];



            // Only allow-listed hosts get the editor. Init parameters are not read and the
            // bootstrapper is not run for any other host.
            if (isDomainValid())
            {
                RemoveWhiteBoard();
                ApplySettingsForLoggins();
                // The handler is attached before the asynchronous check starts, so its completion
                // cannot be missed. It resolves the popup service through the service locator,
                // which the bootstrapper at the end of this method sets up.
                CheckAndDownloadUpdateCompleted += (x, y) =>
                {
                    if (y.UpdateAvailable)
                    {
                        ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(DialogMessageResources.NotificationChildWindowNewVersion, DialogMessageResources.NotificationChildWindowTitle);

                    }
                };
                CheckAndDownloadUpdateAsync();
                // Init parameters come from the hosting page. A missing key leaves the matching
                // static setting at its existing value.
                if (e.InitParams.ContainsKey("projectTemplate"))
                {
                    InicializeParameters.ProjectTemplate = e.InitParams["projectTemplate"];
                }

                if (e.InitParams.ContainsKey("balsamicUrl"))
                {
                    // Injecting this url is because we want improvements in RSLs speed
                    UrlHelper.BaseUrl = new Uri(e.InitParams["balsamicUrl"]);

                    // The background URI is stored as an application resource under the key
                    // "bgUrl", so it can be looked up by that key elsewhere.
                    Current.Resources.Add("bgUrl", new Uri(e.InitParams["bgUrl"]));
                }

                if (e.InitParams.ContainsKey("TemplateGallery"))
                {
                    InicializeParameters.GallertTemplate = e.InitParams["TemplateGallery"];
                }

                bool showDashboard;
                // The flag changes only when the key is present and parses as a boolean. For
                // example "True" gives true, while "yes" fails TryParse and leaves the existing
                // value unchanged.
                if (e.InitParams.ContainsKey("ShowDashboard") && bool.TryParse(e.InitParams["ShowDashboard"], out showDashboard))
                {
                    InicializeParameters.ShowDashboard = showDashboard;
                }
                // Runs the bootstrapper, which registers services and sets the main page as
                // RootVisual. This must stay the last startup step, after the static parameters
                // are filled in.
                new Bootstrapper().Run();
            }
            else
            {
                // When the plugin has no source URI, the warning page is given an empty host name.
                RootVisual = new WarningPage(Current.Host.Source != null ? Current.Host.Source.Host : string.Empty);
            }
        }

        /// <summary>
        /// Deletes the whiteboard settings file from the application's isolated storage on each
        /// valid startup, if it exists. A missing file is not an error.
        /// </summary>
        private void RemoveWhiteBoard()
        {
            using (var store = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists("WBsettings.xml"))
                {
                    store.DeleteFile("WBsettings.xml");
                }
            }
        }

        /// <summary>
        /// Routes NLog output at Trace level and above to the isolated-storage target. The crash
        /// handler's logger writes through this configuration.
        /// </summary>
        private void ApplySettingsForLoggins()
        {
            SimpleConfigurator.ConfigureForTargetLogging(new TeldeRex.Logger.Target.IsolatedStorageTarget(), LogLevel.Trace);
        }

        /// <summary>
        /// Allow-list of host names that may run the editor.
        /// </summary>
        private bool isDomainValid()
        {
            var domains = new Collection<string>();
            domains.Add("designer.example"); // End users
            domains.Add("www.designer.example"); // End users
            domains.Add("dev.designer.example"); // Devel production

            domains.Add("localhost"); // Desarrollo
            domains.Add("qa.beta.cloud.devcloud.example"); // Devel QA
            domains.Add("localhost-n.cloud.devcloud.example"); // Devel OLD
            domains.Add("localhost:39753"); // Devel OLD
            domains.Add("localhost-n.cloud.devcloud.example:40753"); // Devel OLD
            domains.Add("qa.designer.example"); // Devel QA

            domains.Add("train.designer.example"); // Selling production

            domains.Add("beta.designer.example");

            domains.Add("staging.designer.example");

            // Uri.Host is compared with each entry by exact string equality. A null plugin source
            // returns false.
            return Current.Host.Source != null ? domains.Any(x => Current.Host.Source.Host == x) : false;
        }

        /// <summary>
        /// Cleanup runs only for allowed hosts whose editor view model has finished initializing.
        /// Statistics disposal below runs in every other case.
        /// </summary>
        private void Application_Exit(object sender, EventArgs e)
        {
            if (isDomainValid())
            {
                if (ViewModel.MainPageViewModel.Instance.EditorMainPageViewModel.Initialized.IsCompleted)
                {
                    try
                    {
                        SaveSettings.Save();

                        // Read-only projects have nothing to save, so the method returns straight
                        // from inside the try. The statistics disposal after this block is skipped
                        // in that case.
                        if (ProjectInfo.IsReadOnly)
                        {
                            return;
                        }

                        // A co-editing session is ended as the crash handler ends it, which saves
                        // the project to the server; autosave is off during a session.
                        if (CollaborationCommon.CollaborationStarted)
                        {
                            CollaborationCommon.FinishColaboration();
                        }
                        else if (ProjectViewModel.Instance.AutoSaveService != null)
                        {
                            ProjectViewModel.Instance.AutoSaveService.StopAutoSave();
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure during shutdown falls back to an emergency save, and the
                        // message is recorded as a statistics event.
                        UnexpectedSave.Save();
                        SoftwareStatisticsService.AddEvent("Unhandled Exception", "Aplication_Exit", ex.Message);
                    }
                }
            }

            if (SoftwareStatisticsService.IsCreated)
            {
                SoftwareStatisticsService.Dispose();
            }
        }

        /// <summary>
        /// Runs for exceptions that nothing else caught. It saves, logs, then hides the default
        /// error box unless a debugger is attached.
        /// </summary>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // Emergency save and ending collaboration apply only to projects loaded from the database.
            if (ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation.CurrentLoadProjectType == CurrentLoadProjectType.Sqlite)
            {
                UnexpectedSave.Save();

                if (CollaborationCommon.CollaborationStarted)
                {
                    CollaborationCommon.FinishColaboration();
                }
            }

            NLog.Logger logger = LogManager.GetCurrentClassLogger();
            // Doubled braces are escaped literal braces, so each value is wrapped once, for
            // example "Exception:{System.InvalidOperationException}".
            logger.Error("Exception:{{{0}}} Message:{{{1}}} Stack:{{{2}}}", e.ExceptionObject.GetType().ToString(), e.ExceptionObject.Message, e.ExceptionObject.StackTrace);

            // Handled is set only when no debugger is attached, so while debugging the exception
            // still surfaces normally.
            if (!Debugger.IsAttached)
            {
                // Do not show the Unhandle Exception box
                e.Handled = true;

                // However, do raise the exception through the router
                Deployment.Current.Dispatcher.BeginInvoke(() =>
                {
                    LogToBrowserConsole(e);
                });
            }
        }

        /// <summary>
        /// Turns the managed exception into a JavaScript Error thrown through the HTML bridge, so
        /// it appears in the browser's error console.
        /// </summary>
        private void LogToBrowserConsole(ApplicationUnhandledExceptionEventArgs originalException)
        {
            try
            {
                string errorMsg = originalException.ExceptionObject.Message + "\nStackTrace: " + originalException.ExceptionObject.StackTrace + "\nData: " + originalException.ExceptionObject.Data;

                // Escapes the text for a double-quoted JavaScript literal. Backslashes are doubled
                // first, so later escapes are not doubled again. Double quotes become single
                // quotes, and CRLF, LF and CR each become a literal \n.
                errorMsg = errorMsg.Replace("\\", "\\\\").Replace('"', '\'').Replace("\r\n", @"\n").Replace("\n", @"\n").Replace("\r", @"\n");
                // Craft your own stack trace
                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight 2 Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }

        }

        #endregion
    }
}
