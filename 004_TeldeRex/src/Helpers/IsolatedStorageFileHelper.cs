using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using Common;
using Common.Assets.Resources;
using CommonWebService.Models.ProjectSharing;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Reads the files the editor keeps in the application's isolated storage.
    /// </summary>
    public static class IsolatedStorageFileHelper
    {
        /// <summary>
        /// The file's bytes, or null when there is no such file.
        /// </summary>
        public static byte[] GetFileFromIsoStor(string path)
        {
            var isoStore = IsolatedStorageFile.GetUserStoreForApplication();
            if (!isoStore.FileExists(path))
            {
                return null;
            }

            using (var stream = new IsolatedStorageFileStream(path, FileMode.Open, isoStore))
            {
                return stream.GetAllBytes();
            }
        }

        /// <summary>
        /// Every image of the session's image folder, by file name; empty when the folder does not exist.
        /// </summary>
        public static List<IsoImage> GetAllImagesFromIsoStor()
        {
            var images = new List<IsoImage>();
            var isoStore = IsolatedStorageFile.GetUserStoreForApplication();
            string directory = ApplicationStringsResources.ChildWindowImageCollectionValueEditorImagesDirectoryPath;
            if (!isoStore.DirectoryExists(directory))
            {
                return images;
            }

            foreach (var fileName in isoStore.GetFileNames(Path.Combine(directory, "*")))
            {
                images.Add(new IsoImage { Name = fileName, Data = GetFileFromIsoStor(Path.Combine(directory, fileName)) });
            }

            return images;
        }
    }
}
