/*
 * Prism composite event whose subscribers receive a string payload on publish.
 */
using System;
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    public class ShowNotificationEvent : CompositePresentationEvent<String>
    {
    }
}
