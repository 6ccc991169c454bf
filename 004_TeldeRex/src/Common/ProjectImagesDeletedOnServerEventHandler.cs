/*
 * Declares a callback type that passes only the sender, with no further data.
 */
namespace TeldeRex.Common
{
    public delegate void ProjectImagesDeletedOnServerEventHandler(object sender);
}
