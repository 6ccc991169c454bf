/*
 * Code-behind that only loads the members XAML.
 */
using System.Windows.Controls;

namespace TeldeRex.View.DashboardView
{
    public partial class MembersView : UserControl
    {
        public MembersView()
        {
            InitializeComponent();
        }
    }
}
