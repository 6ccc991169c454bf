/*
 * Saves an uploaded image stream into the application's isolated storage under an Images folder.
 * UploadImage first checks that the stream decodes as a bitmap, then makes sure the folder exists
 * and that the store has room, and only then copies the bytes. Any failed check shows a child
 * window built by ShowMessage and returns false instead of throwing.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Windows;
using Common.Assets.Resources;

namespace TeldeRex.Common.IsolatedStorage
{
	public static class Storage
	{
		private const string _ImagesFolder = "Images";

        public static bool UploadImage(Stream fileStream, string fileName)
        {
			BitmapImage bitmapImage;
			try
			{
				bitmapImage = new BitmapImage();
				// SetSource reads the stream, so the position is moved back to the start;
				// otherwise CopyTo below would copy from wherever decoding stopped.
				bitmapImage.SetSource(fileStream);
				fileStream.Seek(0, SeekOrigin.Begin);
			}
			catch
			{
				ShowMessage(DialogMessageResources.ErrorChildWindowTitle, DialogMessageResources.UploadImageFormatExeption);
				return false;
			}

			IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();

            string filePath = Path.Combine(_ImagesFolder, fileName);

			if (!storage.DirectoryExists(_ImagesFolder))
			{
				storage.CreateDirectory(_ImagesFolder);
			}

            // The comparison uses the whole stream length against the store's remaining quota, in
            // bytes.
            if (fileStream.Length > storage.AvailableFreeSpace)
			{
				ShowMessage(DialogMessageResources.ErrorChildWindowTitle, DialogMessageResources.UploadImageNotAvailableFreeSpace);
				return false;
			}

			// FileMode.Create replaces any existing file with the same name in Images.
			using (var stream = new IsolatedStorageFileStream(filePath, FileMode.Create, storage))
			{
				fileStream.CopyTo(stream);
			}
            return true;
		}

		/// <summary>
		/// Show does not block, so the caller returns false while the window is still open.
		/// </summary>
		private static void ShowMessage(string title, string message)
		{
			ChildWindow cw = new ChildWindow();
			cw.Title = title;
			cw.Content = new TextBlock() { Text = message, TextAlignment = TextAlignment.Center };
			cw.Show();
		}
	}
}
