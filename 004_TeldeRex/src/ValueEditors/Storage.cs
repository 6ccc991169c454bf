/*
 * Saves an uploaded image into an Images folder in the application's isolated storage after
 * checking that the stream decodes as a bitmap and fits in the free space. Failures show a
 * non-blocking message window and return false.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace TeldeRex.ValueEditors
{
    public static class Storage
    {
        #region Consts

        private const string c_imageFolderPath = "Images";

        #endregion

        #region Public methods

        public static bool UploadImage(Stream fileStream, string fileName)
        {
            try
            {
                var source = new BitmapImage();
                // Decoding consumes the stream, so it is rewound for the copy below; any decode or
                // seek failure counts as a bad image.
                source.SetSource(fileStream);
                fileStream.Seek(0, SeekOrigin.Begin);
            }
            catch
            {
                ShowMessage(Resources.CommonStrings.DLL_IMAGE_UPLOADING_ERROR_TITLE, Resources.CommonStrings.DLL_IMAGE_UPLOADING_ERROR_MESSAGE);
                return false;
            }

            var storage = IsolatedStorageFile.GetUserStoreForApplication();
            var uploadFilePath = Path.Combine(c_imageFolderPath, fileName);

            if (!storage.DirectoryExists(c_imageFolderPath))
            {
                // The folder is created before the space check, so it can exist even when the
                // upload is refused.
                storage.CreateDirectory(c_imageFolderPath);
            }

            // Compares the whole stream length against the store's current free space.
            if (fileStream.Length > storage.AvailableFreeSpace)
            {
                ShowMessage(Resources.CommonStrings.DLL_NOT_ENOUGH_SPACE_TITLE, Resources.CommonStrings.DLL_NOT_ENOUGH_SPACE_MESSAGE);
                return false;
            }

            // FileMode.Create overwrites an earlier file of the same name.
            using (var storageStream = new IsolatedStorageFileStream(uploadFilePath, FileMode.Create, storage))
            {
                fileStream.CopyTo(storageStream);
            }

            return true;
        }

        #endregion

        #region Private methods

        private static void ShowMessage(string title, string message)
        {
            var dlg = new ChildWindow();
            dlg.Title = title;
            dlg.Content = new TextBlock(){ Text = message, TextAlignment = TextAlignment.Center };
            // Show does not block, so the caller returns false while the message is still open.
            dlg.Show();
        }

        #endregion
    }
}
