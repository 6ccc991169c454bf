/*
 * A Prism event that carries one string payload to its subscribers.
 */
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    public class ShowNotificationPopupEvent : CompositePresentationEvent<string>
    { }
}
