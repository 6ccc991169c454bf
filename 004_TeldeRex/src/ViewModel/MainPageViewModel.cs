/*
 * A lazily created single instance of the main-page view model builds the editor and dashboard
 * view models, checks for a login session and decides what to show at startup. The constructor
 * starts an asynchronous session check, and the Inicialized task exposes when that check has
 * ended. Startup and navigation code waits on that task before it reads login state. When the main
 * page loads, it records a usage statistic, may warn about storage, then reads the start
 * parameters to load a gallery source, a template, the dashboard or the previous session. Frame
 * navigation keeps the navigation service's navigator current and sends users who are not
 * authorized from the dashboard to the editor with a login prompt.
 */
namespace TeldeRex.ViewModel
{
    #region using directives

    using global::Common;
    using global::Common.Helpers;
    using global::Common.Helpers.Extensions;
    using global::Common.IServices;
    using global::Common.Services;
    using global::Common.StaticInformation;
    using TeldeRex.Dialogs;
    using Helpers;
    using ObjectModel.ProjectEnums;
    using Microsoft.Practices.Prism.Commands;
    using RIA.Services.Web;
    using Services;
    using TeldeRex.View.DashboardView;
    using System.IO.IsolatedStorage;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Navigation;
    using System.Threading.Tasks;
    using ViewModel.Base;
    using ViewModel.DashboardViewModel;
    using ViewModel.EditorViewModel;

    #endregion
    
    public class MainPageViewModel : BaseViewModel
    {
        #region Fields

        private readonly ILoadProjectService loadProjectService;
        private readonly ITemplateService templateService;

        private EditorMainPageViewModel editorMainPageViewModel;
        private DashboardMainPageViewModel dashboardMainPageViewModel;

        private DelegateCommand<NavigationEventArgs> frameNavigatedCommand;
        private DelegateCommand<NavigatingCancelEventArgs> frameNavigatingCommand;
        private MockupPageResourceContentLoader pageResourceContentLoader;

        /// <summary>
        /// Set by CheckIfLogin from the session check; it is only read there.
        /// </summary>
        bool isAuthorize = false;
        /// <summary>
        /// Completed once, by CheckIfLogin, with true whether or not a session user was found.
        /// </summary>
        TaskCompletionSource<bool> initializedTask = new TaskCompletionSource<bool>();

        private ControlStyle controlStyle = ControlStyle.MockupCreator;

        private static MainPageViewModel instance;

        /// <summary>
        /// Resolved from the service locator on each access instead of being held in a field.
        /// </summary>
        private INavigationService NavigationService
        {
            get { return Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<INavigationService>(); }
        }

        #endregion
        
        #region Constructors

        /// <summary>
        /// Private, so the only way to get an instance is through Instance.
        /// </summary>
        private MainPageViewModel()
        {
            loadProjectService = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<ILoadProjectService>();
            templateService = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<ITemplateService>();
            EditorMainPageViewModel = new EditorMainPageViewModel();
            DashboardMainPageViewModel = new DashboardMainPageViewModel();
            PageResourceContentLoader = new MockupPageResourceContentLoader();

            // Awaiters of Inicialized wait until CheckIfLogin calls SetResult on the completion
            // source.
            Inicialized = initializedTask.Task;

            // Once user information has loaded, the page is chosen on the UI thread. The
            // UserLogged handler then repeats that choice after each later login.
            UserInformation.UserLoaded.ContinueWith(_ => 
                this.Dispatcher.InvokeOrExecute(() =>
                    {
                        SelectFileForMenu();

                        UserInformation.UserLogged += (a, b) => { SelectFileForMenu(); };
                    })
                );
            
            // Started without awaiting, because it is async void, so the constructor returns
            // before the session check finishes.
            CheckIfLogin();
        }

        #endregion

        #region Properties

        public EditorMainPageViewModel EditorMainPageViewModel
        {
            get { return editorMainPageViewModel; }
            private set
            {
                editorMainPageViewModel = value;
                OnPropertyChanged("EditorMainPageViewModel");
            }
        }

        public DashboardMainPageViewModel DashboardMainPageViewModel
        {
            get { return dashboardMainPageViewModel; }
            private set
            {
                dashboardMainPageViewModel = value;
                OnPropertyChanged("DashboardMainPageViewModel");
            }
        }

        public MockupPageResourceContentLoader PageResourceContentLoader
        {
            get { return pageResourceContentLoader; }
            set
            {
                pageResourceContentLoader = value;
                OnPropertyChanged("PageResourceContentLoader");
            }
        }

        public static MainPageViewModel Instance
        {
            // Creates the instance on first access and returns the same one afterwards.
            get { return instance ?? (instance = new MainPageViewModel()); }
        }

        public ControlStyle ControlStyle
        {
            get { return controlStyle; }
            set
            {
                controlStyle = value;
                OnPropertyChanged("ControlStyle");
            }
        }

        private Task<bool> inicialized;
        public Task<bool> Inicialized
        {
            get { return inicialized; }
            private set { inicialized = value; }
        }

        public DelegateCommand<NavigationEventArgs> FrameNavigatedCommand
        {
            get
            {
                return this.frameNavigatedCommand ?? (this.frameNavigatedCommand =
                    new DelegateCommand<NavigationEventArgs>(this.OnFrameNavigatedExecute));
            }
        }

        public DelegateCommand<NavigatingCancelEventArgs> FrameNavigatingCommand
        {
            get
            {
                return this.frameNavigatingCommand ?? (this.frameNavigatingCommand =
                    new DelegateCommand<NavigatingCancelEventArgs>(this.OnFrameNavigatingExecute));
            }
        }
       
        #endregion

        #region Private methods

        /// <summary>
        /// Exceptions inside TryLoadUserFromSession are caught there, so the completion source is
        /// still completed after a failed session load.
        /// </summary>
        private async void CheckIfLogin() 
        {
            isAuthorize = await TryLoadUserFromSession();

            if (isAuthorize)
            {
                UserInformation.LogIn();
            }

            initializedTask.SetResult(true);
        }

        /// <summary>
        /// Returns true only when running in the browser and the membership service reports a
        /// session user. Out of browser the result is always false, and any exception is logged and
        /// also gives false.
        /// </summary>
        private async Task<bool> TryLoadUserFromSession()
        {
            bool result;

            try
            {
                MembershipService membership;
                if( !AppInfo.IsOOB )
                {
                    membership = new MembershipService();
                    result = await membership.LoadUserFromSession();
                }
                else
                {
                    result = false;
                }
            }
            catch( Exception ex )
            {
                Logger.ErrorException("MainPageViewModel - TryLoadUserFromSession", ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Shows the loader only in the browser, then waits for the session check so the login
        /// state is known before the start action runs.
        /// </summary>
        private async void LoadParameter()
        {
            try
            {
                if( !AppInfo.IsOOB )
                {
                    LoadersService.ShowTeldeRexLoader();
                }

                await Inicialized;

                var action = ChackLoadParameterHelper.ChackLoadParameter();

                // OpenProjectEditor only switches pages, so only the other actions wait for the
                // editor view model to be ready.
                if( action != InicializeAction.OpenProjectEditor )
                {
                    await EditorMainPageViewModel.Initialized;
                }

                // The loader is closed before the chosen action runs. The finally block closes it
                // again, so it is also closed when an await throws.
                LoadersService.CloseTeldeRexLoader();

                switch( action )
                {
                    case InicializeAction.LoadSource:
                        await TryLoadSource();
                        break;
                    case InicializeAction.LoadTemplate:
                        LoadTemplate();
                        break;
                    case InicializeAction.OpenProjectEditor:
                        OpenProjectEditor();
                        break;
                    // With no start parameter, the previous session is reopened. Any action value
                    // not listed here does nothing.
                    case InicializeAction.None:
                        loadProjectService.LoadPreviouseSession();
                        break;
                }
            }
            catch( Exception ex )
            {
                Logger.ErrorException("MainPageViewModel - LoadParameter", ex);
            }
            finally
            {
                LoadersService.CloseTeldeRexLoader();
            }

        }

        private void LoadTemplate()
        {
            // Loads the template named by the ProjectTemplate start parameter, passing null as the
            // second argument.
            loadProjectService.LoadTemplate(InicializeParameters.ProjectTemplate, null);
        }

        private void OpenProjectEditor()
        {
            // Selects the desktop dashboard page.
            MainPagePageSelector.SelectPage(MockupPages.DesktopDashboard);
        }

        /// <summary>
        /// Parses a template id from the GallertTemplate parameter, fetches that template and loads
        /// it into the editor. LoadParameter ignores the returned flag.
        /// </summary>
        private async Task<bool> TryLoadSource()
        {
            var result = false;

            try
            {
                bool isFromGallery = false;
                int templateId;
                string templateData;
                string templateGalery;

                templateData = InicializeParameters.GallertTemplate;

                // If the value contains the separator, the text before the first ':' is taken as
                // the id and the template is marked as coming from the gallery. For example, a
                // value whose text before the first ':' is "42" gives id 42 with isFromGallery
                // true.
                if( templateData.Contains(StringResources.EVENT_SEPARATOR) )
                {
                    templateGalery = templateData.Split( ':' )[0];
                    isFromGallery = true;
                }
                else
                {
                    templateGalery = InicializeParameters.GallertTemplate;
                }

                // A non-numeric id loads nothing, and the result is still true.
                if( int.TryParse(templateGalery, out templateId) )
                {
                    var resolt = await templateService.GetTemplateData(templateId);

                    if( resolt.Successful )
                    {
                        templateService.LoadToEditor(resolt.Result, isFromGallery);
                    }
                    else
                    {
                        // When fetching the template fails, the previous session is reopened
                        // instead.
                        loadProjectService.LoadPreviouseSession();
                    }
                }

                // True means only that no exception occurred, not that a template was loaded.
                result = true;
            }
            catch( Exception ex )
            {
                Logger.ErrorException("MainPageViewModel - LoadGalleryItem", ex);
                result = false;
            }

            return result;
        }

        private void SelectFileForMenu()
        {
            // A non-empty ProjectTemplate parameter opens the project editor; a null or empty one
            // opens the desktop dashboard.
            MainPagePageSelector.SelectPage( (!string.IsNullOrEmpty(InicializeParameters.ProjectTemplate)
                ? MockupPages.ProjectEditor
                : MockupPages.DesktopDashboard));
        }

        #endregion
        
        #region Methods

        protected override bool OnPageLoadedCommandCanExecute(object sender)
        {
            // The page-loaded command runs only for the MainPage sender.
            return sender is MainPage;
        }

        /// <summary>
        /// Records the out-of-browser flag as a usage event before any loading starts.
        /// </summary>
        protected override async void OnPageLoadedCommandExecute(object sender)
        {
            SoftwareStatisticsService.Initialize();
            SoftwareStatisticsService.AddEvent(StatisticNames.SoftwarUsing, ComponentName.TeldeRexMainPage, string.Format(StatisticNames.OutBrowser + " - {0}", Application.Current.IsRunningOutOfBrowser));

            using( var isf = IsolatedStorageFile.GetUserStoreForApplication() )
            {
                // The check is skipped when the quota equals long.MaxValue. Otherwise, if less
                // than 100 MB is free, the memory dialog is awaited before the start parameters
                // are read.
                if (isf.Quota < long.MaxValue && isf.AvailableFreeSpace < Common.UnitsConverter.MBytesToBytesConverter(100))
                {
                    await PopupService.ShowPopup(new MemorySizeDialog());
                }
            }

            // LoadParameter is async void, so this handler does not wait for loading to finish.
            LoadParameter();
        }

        /// <summary>
        /// Keeps the navigation service pointing at the navigator of the page just shown, and
        /// guards the dashboard against users who are not authorized.
        /// </summary>
        private async void OnFrameNavigatedExecute(NavigationEventArgs navigationEventArgs)
        {
            var page = navigationEventArgs.Content as Page;

            if (page != null)
            {
                NavigationService.Updatenavigator(page.NavigationService);
            }

            if (navigationEventArgs.Content is DashboardMainPageView)
            {
                // Waits for the session check, so a user restored from the session is not sent
                // away.
                await Inicialized;

                // Both a missing user model and a model that is not authorized send the user to
                // the editor with the login command triggered.
                if( UserInformation.CurrentUserModel == null || !UserInformation.CurrentUserModel.IsAuthorized )
                {
                    MainPagePageSelector.SelectPage(MockupPages.ProjectEditor);
                    EditorMainPageViewModel.AccountViewModel.LoginCommand.Execute();
                    // The editor opens on the previous session, as a start without ShowDashboard.
                    await EditorMainPageViewModel.Initialized;
                    loadProjectService.LoadPreviouseSession();
                }
            }
        }

        /// <summary>
        /// Navigation is never cancelled here; the command only exists so the frame can bind to it.
        /// </summary>
        private void OnFrameNavigatingExecute(NavigatingCancelEventArgs args)
        {
        }

        #endregion
    }
}
