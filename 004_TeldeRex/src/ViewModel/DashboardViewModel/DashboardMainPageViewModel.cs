/*
 * Runs the dashboard shell: CurrentPage holds the page on screen, and the navigation commands
 * switch it between the dashboard, store and profile view models, each created the first time it
 * is read. The constructor subscribes to the shared login and logout events. On login, the
 * dashboard and profile view models are rebuilt and the dashboard is shown. Initialized is a task
 * that completes when the page-loaded command first runs for a DashboardMainPageView, so callers
 * can await the view being loaded. Other commands return to the editor page, log out, or send the
 * browser to the base URL.
 */
using System.Windows.Browser;
using Common;
using Common.Helpers;
using Common.StaticInformation;
using Microsoft.Practices.Prism.Commands;
using TeldeRex.Helpers;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.ViewModel.Base;
using TeldeRex.ViewModel.StoreViewModel;
using System;
using System.Linq;
using System.Threading.Tasks;
using TeldeRex.View.DashboardView;
using StaticInformation = Common.StaticInformation;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    public class DashboardMainPageViewModel : BaseViewModel, IViewModelPageLoadedCommand
    {
        private ProfileViewModel _profileViewModel;
        private StoreViewModel.StoreViewModel _storeViewModel;
        private DashboardViewModel _dashboardViewModel;

        /// <summary>
        /// This is completed only in OnPageLoadedCommandExecute, and its Task is handed out as
        /// Initialized. It stays pending until the view reports it has loaded.
        /// </summary>
        private TaskCompletionSource<bool> _tcsInitialized;

        private BaseViewModel _currentPage;

        public DashboardMainPageViewModel()
        {
            _tcsInitialized = new TaskCompletionSource<bool>();
            Model.Logger.Info("Start Init Dashboard View Model");
            // The login handler rebuilds the child view models. The logout handler has an empty
            // body.
            StaticInformation.UserInformation.UserLogged += UserInformation_UserLogged;
            StaticInformation.UserInformation.UserLoggedOut += UserInformation_UserLoggedOut;
            Initialized = _tcsInitialized.Task;
        }

        public string UserName
        {
            get
            {
                return !StaticInformation.UserInformation.CurrentUserModel.Name.Contains("@") ||
                       string.IsNullOrEmpty(StaticInformation.UserInformation.CurrentUserModel.NickName)
                    ? StaticInformation.UserInformation.CurrentUserModel.Name
                    : StaticInformation.UserInformation.CurrentUserModel.NickName;
            }
        }

        public BaseViewModel CurrentPage
        {
            get { return _currentPage; }
            set
            {
                // Picking the page that is already shown, such as clicking Dashboard twice, raises
                // no PropertyChanged.
                if (Equals(_currentPage, value)) return;
                _currentPage = value;
                OnPropertyChanged("CurrentPage");
            }
        }

        public DashboardViewModel DashboardViewModel
        {
            // This is created on first read. The login handler replaces the backing field
            // directly, so reads after a login return the new instance.
            get { return _dashboardViewModel ?? (_dashboardViewModel = new DashboardViewModel()); }
        }     

        public StoreViewModel.StoreViewModel StoreViewModel
        {
            // The store view model is kept across logins, unlike the dashboard and profile view
            // models.
            get { return _storeViewModel ?? (_storeViewModel = new StoreViewModel.StoreViewModel()); }
        }

        public ProfileViewModel ProfileViewModel
        {
            get
            {
                return _profileViewModel ??
                       (_profileViewModel = new ProfileViewModel());
            }
        }

        public Task<bool> Initialized { get; private set; }

        #region Command

        #region Navigation

        private DelegateCommand<Object> _dashboardNavigation;

        public DelegateCommand<Object> DashboardNavigationCommand
        {
            get { return _dashboardNavigation ?? (_dashboardNavigation = new DelegateCommand<object>(DashboardNavigation)); }
        }

        private void DashboardNavigation(object a)
        {
            CurrentPage = DashboardViewModel;
        }

        private DelegateCommand<Object> _profileNavigation;

        public DelegateCommand<Object> ProfileNavigationCommand
        {
            get { return _profileNavigation ?? (_profileNavigation = new DelegateCommand<object>(ProfileNavigation)); }
        }

        private void ProfileNavigation(object a)
        {
            CurrentPage = ProfileViewModel;
        }

        private DelegateCommand<Object> _storeNavigation;

        public DelegateCommand<Object> StoreNavigationCommand
        {
            get { return _storeNavigation ?? (_storeNavigation = new DelegateCommand<object>(StoreNavigation)); }
        }

        private void StoreNavigation(object a)
        {
            CurrentPage = StoreViewModel;
        }

        private DelegateCommand<Object> _accountNavigation;

        public DelegateCommand<Object> AccountNavigationCommand
        {
            get { return _accountNavigation ?? (_accountNavigation = new DelegateCommand<object>(AccountNavigation)); }
        }

        private void AccountNavigation(object a)
        {
        }

        #endregion Navigation

        private DelegateCommand<Object> _backToEditor;

        public DelegateCommand<Object> BackToEditorCommand
        {
            get { return _backToEditor ?? (_backToEditor = new DelegateCommand<object>(BackToEditor)); }
        }

        private void BackToEditor(object a)
        {
            MainPagePageSelector.SelectPage(MockupPages.MainPage);
        }

        private DelegateCommand<Object> _logout;

        public DelegateCommand<Object> LogoutCommand
        {
            get { return _logout ?? (_logout = new DelegateCommand<object>(Logout)); }
        }

        private static void Logout(object a)
        {
            // The main page is selected before the shared user information logs out, in this
            // order.
            MainPagePageSelector.SelectPage(MockupPages.MainPage);
            StaticInformation.UserInformation.LogOut();
        }

        private DelegateCommand _gotoHomePageCommand;

        public DelegateCommand NavigateToHomeCommand
        {
            get { return _gotoHomePageCommand ?? (_gotoHomePageCommand = new DelegateCommand(NavigateHome)); }
        }

        private void NavigateHome()
        {
            // Sends the browser window to the base URL from UrlHelper, leaving the current page.
            HtmlPage.Window.Navigate(UrlHelper.GetBaseUrl());
        }

        #endregion Command
        #region Event holder

        private void UserInformation_UserLogged(object sender, EventArgs e)
        {
            try
            {
                Model.Logger.Info("Remaking Dashboard & profile View Model upon user login");
                // New instances are assigned to the fields rather than taken from the lazy
                // getters, so view models built for an earlier session are dropped. Assigning
                // CurrentPage then raises its change notification.
                _dashboardViewModel = new DashboardViewModel();
                _profileViewModel = new ProfileViewModel();
                CurrentPage = _dashboardViewModel;
                // UserName reads the current user model, so bindings must be told to read it again
                // after login.
                OnPropertyChanged("UserName");
                OnPropertyChanged("ProfileModel");
            }
            catch (Exception exp)
            {
                // The exception is logged and not rethrown, so a failure here does not reach
                // whatever code raised the login event.
                Model.Logger.Error("Error when remaking view models {0} - {1} - {2}", exp.GetType(), exp.Message,
                    exp.StackTrace);
            }
        }


        private void UserInformation_UserLoggedOut(object sender, EventArgs e)
        {
        }


        #endregion

        protected override bool OnPageLoadedCommandCanExecute(object sender)
        {
            // The page-loaded command runs only when the sender is the dashboard main view.
            return sender is DashboardMainPageView;
        }

        protected override void OnPageLoadedCommandExecute(object sender)
        {
            // Once the task has completed, later load events change nothing. TrySetResult would
            // not throw on a second call either.
            if (Initialized.IsCompleted)
                return;
            _tcsInitialized.TrySetResult(true);
        }
    }
}
