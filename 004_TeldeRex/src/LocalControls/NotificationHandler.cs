/*
 * Declares a callback type that receives a sender and a message string.
 */
namespace TeldeRex.LocalControls
{
    public delegate void NotificationHandler(object sender, string message);
}
