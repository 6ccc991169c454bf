using System.Windows.Controls;

namespace TeldeRex.View.DashboardView
{
    public partial class SettingsView : UserControl
    {
        /// <summary>
        /// The project settings: name, FTP backup and public link.
        /// </summary>
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
