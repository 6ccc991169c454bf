/*
 * Reports install, out-of-browser and network state from the current Application and
 * NetworkInterface, and holds a static Update flag.
 */
using System.Net.NetworkInformation;
using System.Windows;

namespace Common.StaticInformation
{
    public static class AppInfo
    {
        public static bool IsInstalled
        {
            get { return Application.Current.InstallState == InstallState.Installed; }
        }

        public static bool IsOOB
        {
            // Counts as out-of-browser only when the app is also installed.
            get { return IsInstalled && Application.Current.IsRunningOutOfBrowser; }
        }

        /// <summary>
        /// Starts false and is shared by all callers.
        /// </summary>
        private static bool _update = false;

        public static bool Update
        {
            get { return AppInfo._update; }
            set { AppInfo._update = value; }
        }

        public static bool IsOnline
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }
    }
}
