using System.Windows.Controls;

namespace TeldeRex.View.DashboardView
{
    public partial class ProfileView : UserControl
    {
        /// <summary>
        /// The user's profile: name, nickname, password, newsletter and plan.
        /// </summary>
        public ProfileView()
        {
            InitializeComponent();
        }
    }
}
