using System.Windows.Controls;

namespace TeldeRex.View.DashboardView
{
    public partial class ProjectMainPageView : UserControl
    {
        /// <summary>
        /// The project page: one section of the project at a time.
        /// </summary>
        public ProjectMainPageView()
        {
            InitializeComponent();
        }
    }
}
