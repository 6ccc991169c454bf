/*
 * Prism composite event whose subscribers receive a bool payload on publish.
 */
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    public class ShowSyncLoaderEvent: CompositePresentationEvent<bool>
    {
    }
}
