/*
 * Holds a bindable project and exposes its settings' team user and reviewer lists.
 */
using Common;
using Common.Models;
using System.Collections.ObjectModel;
using TeldeRex.ViewModel.Base;
using System.Windows;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    public class ProjectBaseViewModel : BaseViewModel
    {
        public ProjectBaseViewModel() { }

        private ProjectModel _Project;
        public ProjectModel Project
        {
            get { return _Project; }
            set
            {
                _Project = value;
                // Notifies bindings that the whole project was replaced.
                OnPropertyChanged("Project");
            }
        }

        public ObservableCollection<UserModel> ProjectTeamUsers
        {
            // Read through the current Project on each get, so Project and its Settings must be
            // set first.
            get { return Project.Settings.TeamUserList; }
        }

        public ObservableCollection<UserModel> ProjectTeamReviewers
        { get { return Project.Settings.TeamReviewerList; } }
    }
}
