using System.Windows;
using System.Windows.Controls;
using System.IO.IsolatedStorage;
using System.IO;
using System;

/// <summary>
/// The purpose of this class is to provide a static class
/// for easier access to the IsolatedStorage
/// </summary>
public static class Storage2
{
    const string IMAGE_FOLDER = "Images";

    /*
     * This method is for uploading images to the IsolatedStorage
     *  */
    public static bool UploadImage(Stream fileStream, string fileName)
    { 
        // Decoding the stream as a bitmap rejects non-images before anything is written. The seek
        // rewinds it for the copy below.
        try
            {
            System.Windows.Media.Imaging.BitmapImage image = new System.Windows.Media.Imaging.BitmapImage();
            image.SetSource(fileStream);
            fileStream.Seek(0, SeekOrigin.Begin);
            }
            catch
            {
                ShowMessage("Notification", "Error parsing image stream");
                // Error in the stream or it isn't an image. 
                return false;
            }
       
        IsolatedStorageFile isoStorage = IsolatedStorageFile.GetUserStoreForApplication();
        string filePath = Path.Combine(IMAGE_FOLDER, fileName);
        
        // The folder must exist before a file can be created inside it.
        if (!isoStorage.DirectoryExists(IMAGE_FOLDER))
        {
            isoStorage.CreateDirectory(IMAGE_FOLDER);
        }

        // The whole stream length is compared with free space, so a file that does not fit is
        // refused instead of being partly written.
        if (fileStream.Length > isoStorage.AvailableFreeSpace)
        {
            ShowMessage("Notification", "Not enough free space to store the file");
            return false;
        }
        // FileMode.Create overwrites an existing image of the same name.
        using (var isoStorageFileStream = new IsolatedStorageFileStream(filePath, FileMode.Create, isoStorage))
        {
            fileStream.CopyTo(isoStorageFileStream);
        }        
        return true;
    }
     

    /// <summary>
    /// Displays a new message
    /// </summary>
    /// <param name="title">The title of the message</param>
    /// <param name="message">The message</param>
    private static void ShowMessage(string title, string message)
    {
       
        ChildWindow child = new ChildWindow
        {
            Title = title,
            Content = new TextBlock 
            {
                 Text = message,
                 TextAlignment = TextAlignment.Left
            }
        };
        child.Show();
    }
}
