/*
 * Code-behind for the dashboard page. It switches the three-column header between a stretched
 * layout and a centred layout depending on the page width.
 */
using System.Windows;
using System.Windows.Controls;

namespace TeldeRex.View.DashboardView
{
    public partial class DashboardMainPageView : Page
    {
        public DashboardMainPageView()
        {
            InitializeComponent();
            this.Welcome.SizeChanged += new SizeChangedEventHandler(Welcome_SizeChanged);
        }

        void Welcome_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Forces a layout pass so the Welcome width read in the width check below is current.
            this.UpdateLayout();
        }

       
        private void UserControlSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // With Welcome 150 and Logo 100 wide, the threshold is 1450. At 1400 the middle column
            // stretches between auto-sized sides. At 1600 it is fixed at 1000 pixels and centred
            // by two equal star columns. header needs at least three columns.
            if (e.NewSize.Width < 1200 + this.Welcome.ActualWidth + this.Logo.ActualWidth)
            {
                this.header.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Auto); 
                this.header.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
                this.header.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Auto);
            }
            else
            {
                this.header.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                this.header.ColumnDefinitions[1].Width = new GridLength(1000, GridUnitType.Pixel);
                this.header.ColumnDefinitions[2].Width = new GridLength(1, GridUnitType.Star);
            }
        }
    }
}
