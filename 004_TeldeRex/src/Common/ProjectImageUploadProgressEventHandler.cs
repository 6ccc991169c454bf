/*
 * Declares a callback type that receives a sender plus progress and total integers.
 */
namespace TeldeRex.Common
{
    public delegate void  ProjectImageUploadProgressEventHandler(object sender, int progress, int total);
}
