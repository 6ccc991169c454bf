/*
 * Declares a callback type that receives a sender plus current and count integers.
 */
namespace TeldeRex.Common
{
    public delegate void ProjectImageFileUploadProgressEventHandler(object sender, int current, int count);
}
