/*
 * Handler shape for an event that delivers a text message along with its sender.
 */
namespace Common.Services
{
    public delegate void MessageReceivedEventHandler(object sender, string message);
}
