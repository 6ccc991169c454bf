/*
 * Sets up what the dialog tests share for the whole collection: a Unity container with the loaders
 * and popup services behind the service locator, the dispatcher bound to the test thread, and two
 * lists that record every popup published through the messenger's show and close events. Tests
 * find the dialog a service opened as the last entry of Shown and check it in Closed; Click
 * presses a button through its automation peer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Services;
using Unity;
using Xunit;

namespace TeldeRex.Dialogs.Tests
{
    /// <summary>
    /// The services the dialogs resolve, registered as the Bootstrapper registers them, and the popups
    /// the dialogs publish through the messenger.
    /// </summary>
    public sealed class DialogFixture
    {
        /// <summary>
        /// Both lists grow for the whole collection and nothing here clears them, so tests read the
        /// last entry instead of counting.
        /// </summary>
        public readonly List<FrameworkElement> Shown = new List<FrameworkElement>();
        public readonly List<FrameworkElement> Closed = new List<FrameworkElement>();

        public DialogFixture()
        {
            var container = new UnityContainer();
            container.RegisterInstance<ILoadersService>(new LoadersService());
            container.RegisterInstance<IPopupService>(new PopupService());
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(container));
            // Makes the thread running the tests the dispatcher's thread, the one on which the
            // dialogs are built and clicked.
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            Messenger.Current.GetEvent<ShowPopupEvent>().Subscribe(p => Shown.Add(p), true);
            Messenger.Current.GetEvent<ClosePopupEvent>().Subscribe(p => Closed.Add(p), true);
        }

        /// <summary>
        /// Uses the automation Invoke pattern instead of raising Click directly, so the button's
        /// own click handling runs as on a real press.
        /// </summary>
        public static void Click(Button button)
        {
            ((IInvokeProvider)new ButtonAutomationPeer(button).GetPattern(PatternInterface.Invoke)).Invoke();
        }
    }

    [CollectionDefinition("Dialogs")]
    public sealed class DialogCollection : ICollectionFixture<DialogFixture>
    {
    }
}
