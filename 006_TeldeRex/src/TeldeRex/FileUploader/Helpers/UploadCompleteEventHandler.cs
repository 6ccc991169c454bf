/*
 * Handler signature that takes a sender object and an UploadCompleteEventArgs and returns nothing.
 */
namespace TeldeRex.FileUploader.Helpers
{
    public delegate void UploadCompleteEventHandler(object sender, UploadCompleteEventArgs e);
}
