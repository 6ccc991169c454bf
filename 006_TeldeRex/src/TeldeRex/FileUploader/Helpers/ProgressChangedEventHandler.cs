/*
 * Handler signature that takes a sender object and an UploadProgressChangedEventArgs and returns
 * nothing.
 */
namespace TeldeRex.FileUploader.Helpers
{
    public delegate void ProgressChangedEventHandler(object sender, UploadProgressChangedEventArgs args);
}
