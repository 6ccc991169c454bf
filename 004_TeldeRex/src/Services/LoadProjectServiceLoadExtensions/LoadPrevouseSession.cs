using System;
using Common;
using Common.Models;
using Common.Assets.Resources;
using TeldeRex.Helpers;
using System.Text;

namespace TeldeRex.Services.LoadProjectServiceLoadExtensions
{
    /// <summary>
    /// Reopens the project saved in isolated storage under the default project name.
    /// </summary>
    public class LoadPrevouseSession: LoadProjectServiceLoadExtensionsBase
    {
        private readonly string isoStoreProjectPath;
        public LoadPrevouseSession(Action<LoadedProjectResultModel> loadCallback)
            : base()
        {
            LoadProjectCallback = loadCallback;
            ProjectName = ApplicationStringsResources.DefaultProjectName;
            isoStoreProjectPath = ApplicationStringsResources.IsoStoreDirectoryPath;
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
                    // With no stored file the empty-project template is loaded instead, so a first
                    // run still opens the editor.
                    byte[] fileFromIsolatedStore = IsolatedStorageFileHelper.GetFileFromIsoStor(path);
                    SetProjectData(fileFromIsolatedStore ?? 
                                   Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject));
                    LoadComplete(true, null);
                    return;
                }
                // Reached only when the resource strings are empty; the failure path then starts
                // yet another previous-session load.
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
