namespace TeldeRex.Models.ProjectSync
{
    using System;
    using System.IO.IsolatedStorage;
    using System.Linq;
    using TeldeRex.ViewModel.EditorViewModel;
    using NLog;

    /// <summary>
    /// Saving method
    /// </summary>
    public static class SaveSettings
    {
        /// <summary>
        /// The additinal key to distinguis that last string is the usual string
        /// </summary>
        private const string Key = "Recent";

        /// <summary>
        /// set logger
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #region Settings
        /// <summary>
        /// Save all project information from Controllers
        /// </summary>
        public static void Save()
        {
            try
            {
                // The recent tools string is written under the fixed key "RecentTools"; the Key
                // constant is not used here.
                string oldRecentTools = ProjectSyncBase.Root.Model.MainScreen.Tools.SetRecentString();

                if (ProjectSyncBase.IsoSettings.Contains("RecentTools"))
                {
                    ProjectSyncBase.IsoSettings["RecentTools"] = oldRecentTools;
                }
                else
                {
                    // A null string replaces an existing entry but is never added as a new one, so
                    // a first save with no recent tools leaves the key absent.
                    if (oldRecentTools != null)
                    {
                        ProjectSyncBase.IsoSettings.Add("RecentTools", oldRecentTools);
                    }
                }

                // Save is inside the try, so a storage failure such as an exceeded quota is logged
                // and not rethrown.
                ProjectSyncBase.IsoSettings.Save();
            }
            catch (Exception exc)
            {
                SaveSettings.Logger.ErrorException("Something is going wrong with SaveSettings", exc);
            }
        }
        #endregion
    }
}
