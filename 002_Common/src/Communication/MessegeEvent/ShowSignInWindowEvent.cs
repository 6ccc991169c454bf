/*
 * Prism composite event whose subscribers receive a string payload on publish.
 */
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    public class ShowSignInWindowEvent: CompositePresentationEvent<string> 
    {
    }
}
