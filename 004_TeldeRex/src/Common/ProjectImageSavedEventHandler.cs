/*
 * Declares a callback type that receives a sender, a double value and a message string.
 */
namespace TeldeRex.Common
{
    public delegate void ProjectImageSavedEventHandler(object sender, double value, string message);
}
