/*
 * Prism composite event that delivers a string payload to its subscribers.
 */
using System;
using System.Windows;
using Microsoft.Practices.Prism.Events;

namespace Common.Communication.MessegeEvent
{
    public class MainPageNotification: CompositePresentationEvent<String>
    {
    }
}
