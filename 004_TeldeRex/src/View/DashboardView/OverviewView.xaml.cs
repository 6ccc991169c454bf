/*
 * Code-behind that only loads the overview XAML.
 */
using System.Windows.Controls;

namespace TeldeRex.View.DashboardView
{
    public partial class OverviewView : UserControl
    {
        public OverviewView()
        {
            InitializeComponent();
        }
    }
}
