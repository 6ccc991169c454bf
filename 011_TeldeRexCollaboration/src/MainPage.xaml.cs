using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Common.Services;
using TeldeRex.Collaboration.ViewModel;

namespace TeldeRex.Collaboration
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            // Each page creates its own view model, so page instances never share collaboration
            // state.
            DataContext = new CollaborationViewModel();
            // Who's online: the team of the session, which CollaborationCommon keeps for the whole run.
            TeamListViewer.ItemsSource = CollaborationCommon.TeamList;
        }
    }
}
