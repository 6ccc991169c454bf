using System;

namespace Common.StaticInformation
{
    /// <summary>
    /// Contains information about acutal version of Application
    /// </summary>
    public static class VersionInfo
    {
        /// <summary>
        /// Contains actual application version
        /// </summary>
        private static string version;

        /// <summary>
        /// Gets or sets actual application version without revision
        /// </summary>
        public static string Version
        {
            get
            {
                return version;
            }
            set
            {
                int offsetShort = value.LastIndexOf('.');
                version = string.Format(VersionInfoConstants.VersionDeploy, value.Remove(offsetShort), value.Substring(offsetShort + 1));
            }
        }
        
        /// <summary>
        /// Gets actual application version without revision
        /// </summary>
        public static string ShortVersion
        {
            // The short version is taken up to the first space, so VersionDeploy has to put a
            // space after the version part; if there is none, Remove(-1) throws.
            get { return version != null ? version.Remove(version.IndexOf(' ')) : version; }
        }

        /// <summary>
        /// Gets if a new version is available on server
        /// </summary>
        public static bool IsUpdateAvailable
        {
            get 
            {
                return true; 
            }
        }
    }
}
