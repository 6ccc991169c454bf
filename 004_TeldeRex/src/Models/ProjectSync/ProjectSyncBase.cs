/*
 * Gives the project-sync code one place to reach the editor's view model, the application settings
 * store and the per-user isolated storage file.
 */
namespace TeldeRex.Models.ProjectSync
{
    using TeldeRex.ViewModel.EditorViewModel;

    using System.IO.IsolatedStorage;

    public static class ProjectSyncBase
    {
        public static ProjectViewModel Root
        {
            get { return ProjectViewModel.Instance; }
        }

        public static IsolatedStorageSettings IsoSettings
        {
            get { return IsolatedStorageSettings.ApplicationSettings; }
        }

        public static IsolatedStorageFile IsoStore
        {
            // GetUserStoreForApplication is called on each access, so every caller gets a new
            // IsolatedStorageFile instance.
            get { return IsolatedStorageFile.GetUserStoreForApplication(); }
        }
    }
}
