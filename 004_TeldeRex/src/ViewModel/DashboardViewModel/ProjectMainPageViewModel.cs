/*
 * Hosts one project's pages and switches which child view model the view shows. Each of the four
 * page view models is created on its first request, given the same ProjectModel, and then kept, so
 * a page keeps its state when the user switches away and back. The navigation commands only set
 * CurrentProjectPage, and the view follows its change notification.
 */
using Common;
using Common.Models;
using ImageTools;
using Microsoft.Practices.Prism.Commands;
using TeldeRex.ViewModel.Base;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    public class ProjectMainPageViewModel : BaseViewModel
    {
        private readonly ProjectModel _projectModel;
        #region Fields

        private DelegateCommand<object> _overviewProjectPageNavigationCommand;
        private DelegateCommand<object> _settingProjectPageNavigationCommand;
        private DelegateCommand<object> _membersProjectPageNavigationCommand;
        private DelegateCommand<object> _subversionProjectPageNavigationCommand;

        private BaseViewModel _currentProjectPage;

        private OverviewViewModel _overviewViewModel;
        private MembersViewModel _membersViewModel;
        private SubversionViewModel _subversionViewModel;
        private SettingsViewModel _settingsViewModel;
        #endregion
        /// <summary>
        /// The starting page is stored as given and is not one of the cached page instances, so
        /// navigating to its tab later shows the cached or newly created instance instead.
        /// </summary>
        public ProjectMainPageViewModel(BaseViewModel viewModel, ProjectModel obj)
        {
            _projectModel = obj;
            CurrentProjectPage = viewModel;
        }

        public BaseViewModel CurrentProjectPage
        {
            get
            {
                return _currentProjectPage;
            }
            set
            {
                // Re-selecting the page already shown raises no notification, so the view does not
                // rebuild it.
                if (!Equals(_currentProjectPage, value))
                {
                    _currentProjectPage = value;
                    OnPropertyChanged("CurrentProjectPage");
                }
            }
        }

        /// <summary>
        /// The ?? assignment builds the page once, and later calls return the same instance with
        /// its state intact.
        /// </summary>
        public OverviewViewModel OverviewViewModel => _overviewViewModel ?? (_overviewViewModel = new OverviewViewModel {Project = _projectModel});

        public MembersViewModel MembersViewModel => _membersViewModel ?? (_membersViewModel = new MembersViewModel { Project = _projectModel });

        public SubversionViewModel SubversionViewModel => _subversionViewModel ?? (_subversionViewModel = new SubversionViewModel { Project = _projectModel });

        public SettingsViewModel SettingsViewModel => _settingsViewModel ?? (_settingsViewModel = new SettingsViewModel { Project = _projectModel });


        #region Commands

        public DelegateCommand<object> OverviewProjectNavigationCommand
        {
            get
            {
                // The command parameter is ignored, and with no can-execute function given the
                // command is always enabled.
                return _overviewProjectPageNavigationCommand ??
                       (_overviewProjectPageNavigationCommand =
                           new DelegateCommand<object>((a) => CurrentProjectPage = OverviewViewModel));
            }
        }

        public DelegateCommand<object> SettingProjectNavigationCommand
        {
            get
            {
                return _settingProjectPageNavigationCommand ??
                       (_settingProjectPageNavigationCommand =
                           new DelegateCommand<object>((a) => CurrentProjectPage = SettingsViewModel));
            }
        }

        public DelegateCommand<object> MembersProjectNavigationCommand
        {
            get
            {
                return _membersProjectPageNavigationCommand ??
                       (_membersProjectPageNavigationCommand =
                           new DelegateCommand<object>((a) => CurrentProjectPage = MembersViewModel));
            }
        }

        public DelegateCommand<object> SubversionProjectNavigationCommand
        {
            get
            {
                return _subversionProjectPageNavigationCommand ??
                       (_subversionProjectPageNavigationCommand =
                           new DelegateCommand<object>((a) => CurrentProjectPage = SubversionViewModel));
            }
        }
        #endregion

    }
}
