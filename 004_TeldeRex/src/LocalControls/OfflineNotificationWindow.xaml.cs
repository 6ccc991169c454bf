/*
 * Polls AppInfo.IsOnline every three seconds. Only when the value differs from the last one seen
 * does it switch between the online and offline grids and notify AccessInternetConnection. The
 * constructor runs one check at once and then starts the public NotificationTimer for the rest.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;

using Common.Services;
using Common.StaticInformation;


namespace TeldeRex.LocalControls
{
    public partial class OfflineNotificationWindow : UserControl
    {
        public DispatcherTimer NotificationTimer;

        public OfflineNotificationWindow()
        {
            // Required to initialize variables
            InitializeComponent();

            CheckLine();

            DispatcherTimer dt = new DispatcherTimer();
            dt.Interval = System.TimeSpan.FromSeconds(3);
            this.NotificationTimer = dt;
            this.NotificationTimer.Tick += new System.EventHandler(NotificationTimer_Tick);
            this.NotificationTimer.Start();
        }

        void NotificationTimer_Tick(object sender, System.EventArgs e)
        {
            CheckLine();
        }

        /// <summary>
        /// Last observed connection state, which starts as false. If the app starts offline, the
        /// first check changes nothing and the grids keep their XAML visibility. If it starts
        /// online, the first check calls ShowOnline and ConnectionAvailable.
        /// </summary>
        private bool tempStateLine;

        public  void CheckLine()
        {
            bool isOnline = AppInfo.IsOnline;
            if (isOnline != tempStateLine)
            {
                tempStateLine = isOnline;
                // The order depends on the direction: going online updates the grids before
                // notifying, and going offline notifies before updating the grids.
                if (tempStateLine)
                {
                    ShowOnline();
                    AccessInternetConnection.ConnectionAvailable();
                }
                else
                {
                    AccessInternetConnection.ConnectionDisavailable();
                    ShowOffline();
                }    
            }
        }

        public void ShowOnline()
        {
            OfflineGrid.Visibility = Visibility.Collapsed;
            OnlineGrid.Visibility = Visibility.Visible;
        }

        public void ShowOffline()
        {
            OfflineGrid.Visibility = Visibility.Visible;
            OnlineGrid.Visibility = Visibility.Collapsed;
        }
    }
}
