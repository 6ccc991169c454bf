using System.Windows.Controls;

namespace TeldeRex.View.DashboardView
{
    public partial class SubversionView : UserControl
    {
        /// <summary>
        /// The versions of the project.
        /// </summary>
        public SubversionView()
        {
            InitializeComponent();
        }
    }
}
