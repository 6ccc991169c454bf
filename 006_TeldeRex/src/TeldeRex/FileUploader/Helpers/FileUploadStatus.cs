/*
 * Names the states of an upload, each with an explicit integer. Pending is zero, so
 * default(FileUploadStatus) is Pending.
 */
namespace TeldeRex.FileUploader.Helpers
{
    using System.Runtime.CompilerServices;

    public enum FileUploadStatus
    {
        Canceled = 4,
        Complete = 2,
        Error = 3,
        Pending = 0,
        Removed = 5,
        Resizing = 6,
        Uploading = 1
    }
}
