/*
 * Prism composite event that delivers a bool payload to its subscribers.
 */
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    public class ShowMockupLoaderEvent: CompositePresentationEvent<bool>
    {
    }
}
