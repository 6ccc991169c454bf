using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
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
        }
    }
}
