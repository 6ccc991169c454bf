/*
 * Starts an upload of an in-memory stream to a server path through a FileUploader and passes on
 * its completion as a static event carrying the saved file path. Each call creates an uploader,
 * stores it in the shared fuclass field, subscribes to its completion and starts the upload. The
 * handler unsubscribes before raising UploadComplitedEvent, so each uploader reports at most once,
 * and listeners must attach before the upload finishes.
 */
using System.IO;
using System.ServiceModel;
namespace TeldeRex.Common.DataBase
{
    public static class UploadImageToServer
    {
        private const string FileUploaderEndpointConfigurationName = "PrivateProject";
        private static FileUploader.FileUploader fuclass;
        public static UploadComplitedEvent UploadComplitedEvent;
        public static void UploadStreamToServer(string filePath, MemoryStream fileStream)
        {
            FileUploader.FileUploader fl = new FileUploader.FileUploader();
            fl.File = fileStream;
            fl.SaveFilePath = filePath;
            fuclass = fl;
            fuclass.UploadCompletedEvent += FuclassOnUploadCompletedEvent;
            fuclass.OnUpload();
        }

        private static void FuclassOnUploadCompletedEvent(object sender, FileUploader.Helpers.UploadCompleteEventArgs args)
        {
            // When the sender is not a FileUploader, the handler falls back to whichever uploader
            // the most recent call stored in the shared field.
            FileUploader.FileUploader uploader = sender as FileUploader.FileUploader ?? fuclass;
            uploader.UploadCompletedEvent -= FuclassOnUploadCompletedEvent;
            if (UploadComplitedEvent != null)
            {
                // The listener gets a fresh object as sender and only the path from the upload
                // arguments.
                UploadComplitedEvent(new object(), args.FilePath);
            }
        }
    }
}
