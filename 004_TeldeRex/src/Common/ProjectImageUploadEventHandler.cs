/*
 * Declares a callback type whose only argument is the sender object.
 */
namespace TeldeRex.Common
{
    public delegate void ProjectImageUploadEventHandler(object sender);
}
