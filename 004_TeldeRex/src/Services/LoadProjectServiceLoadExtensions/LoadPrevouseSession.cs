/*
 * Reloads the project stored in isolated storage from the previous session, or the built-in empty
 * project template when none can be read. The directory and file name are the same resources that
 * LoadFromFileSystem uses when it saves an unzipped project, so a project opened from a zip is
 * what this loader finds next time. The load runs synchronously inside the constructor and leaves
 * ProjectId at its default.
 */
using System;
using Common;
using Common.Models;
using Common.Assets.Resources;
using TeldeRex.Helpers;
using System.Text;
using TeldeRex.ObjectModel;

namespace TeldeRex.Services.LoadProjectServiceLoadExtensions
{
    public class LoadPrevouseSession: LoadProjectServiceLoadExtensionsBase
    {
        /// <summary>
        /// The directory part of the stored path. ProjectName supplies the file name.
        /// </summary>
        private readonly string isoStoreProjectPath;
        public LoadPrevouseSession(Action<LoadedProjectResultModel> loadCallback)
            : base()
        {
            LoadProjectCallback = loadCallback;
            ProjectName = ApplicationStringsResources.DefaultProjectName;
            isoStoreProjectPath = ApplicationStringsResources.IsoStoreDirectoryPath;
            // Set before loading because LoadComplete and LoadFailed read it to decide what
            // follows a failure.
            CurrentLoadProjectType = CurrentLoadProjectType.PreviouseSesstion;
            LoadPreviouseSessionFromIsolatedStore();
        }

        private void LoadPreviouseSessionFromIsolatedStore()
        {
            try
            {
                Logger.Info("Load Preveouse Session: FileName {0}",ProjectName);
                if(!string.IsNullOrEmpty(ProjectName) && !string.IsNullOrEmpty(isoStoreProjectPath))
                {
                    var path = System.IO.Path.Combine(isoStoreProjectPath, ProjectName);
                    // With no stored file, or one that does not read as a project, the empty-project
                    // template is loaded instead, so the editor still opens.
                    byte[] fileFromIsolatedStore = IsolatedStorageFileHelper.GetFileFromIsoStor(path);
                    // If the template also deserializes to null, SetProjectData throws and the
                    // catch reports failure. If DeSerialize throws on the stored bytes instead of
                    // returning null, the template is not tried.
                    SetProjectData((fileFromIsolatedStore != null ? fileFromIsolatedStore.DeSerialize<Project>() : null) ??
                                   Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject).DeSerialize<Project>());
                    LoadComplete(true, null);
                    return;
                }
                // Reached only when the resource strings are empty; the failure path then starts
                // no further previous-session load.
                LoadComplete(false, new ArgumentNullException());
            }
            catch (Exception ex)
            {
                Logger.Error("Error:{0} , Message: {1} , Stack Trace: {2}", ex.GetType(), ex.Message, ex.StackTrace);
                LoadComplete(false,ex);
            }
        }
    }
}
