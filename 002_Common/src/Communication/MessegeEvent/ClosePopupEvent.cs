/*
 * Prism composite event whose subscribers receive a FrameworkElement payload when published.
 */
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    public class ClosePopupEvent: CompositePresentationEvent<FrameworkElement>
    {
    }
}
