/*
 * Static checks on the running application: whether it is installed, whether it runs installed out
 * of browser, and whether any network connection exists, plus one settable flag kept in a static
 * field that the whole app shares.
 */
using System.Net.NetworkInformation;
using System.Windows;

namespace TeldeRex.Common
{
    public static class AppInfo
    {
        private static bool m_update;

        public static bool IsInstalled
        {
            get
            {
                return Application.Current.InstallState == InstallState.Installed;
            }
        }

        public static bool IsOOB
        {
            get
            {
                // Out-of-browser counts only when the app is also installed.
                return IsInstalled && Application.Current.IsRunningOutOfBrowser;
            }
        }

        public static bool Update
        {
            set { m_update = value; }
            get { return m_update; }
        }

        public static bool IsOnline
        {
            get
            {
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }
    }
}
