/*
 * Saves the project currently open in the editor to a single fixed file in the application's
 * isolated storage, creating the directory first if needed. FileMode.Create overwrites any earlier
 * save at that path, so only the latest copy is kept.
 */
namespace TeldeRex.Models.ProjectSync
{
    using System.IO;
    using System.IO.IsolatedStorage;
    using global::Common.Assets.Resources;
    using ViewModel.EditorViewModel;
    using ObjectModel;

    public class NormalSave
    {
        public static void Save()
        {
            var st = ProjectSyncBase.IsoStore;
            var file = Path.Combine(ApplicationStringsResources.IsoStoreDirectoryPath, ApplicationStringsResources.DefaultProjectName);
            if (!st.DirectoryExists(ApplicationStringsResources.IsoStoreDirectoryPath))
            {
                st.CreateDirectory(ApplicationStringsResources.IsoStoreDirectoryPath);
            }

            //Save
            var vmProj = ProjectViewModel.Instance;

            // The refresh runs before serialization so the bytes are taken from the refreshed
            // Project object.
            vmProj.RefreshProject();
            byte[] fileBytes = vmProj.Project.ToBytes();

            using (var isfs = new IsolatedStorageFileStream(file, FileMode.Create, st))
            {
                isfs.Write(fileBytes, 0, fileBytes.Length);
            }
        }
    }
}
