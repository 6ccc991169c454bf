/*
 * Root page that takes its view model as DataContext and reacts to messenger events by showing or
 * hiding a popup host, a sync-loading overlay and notification messages. The constructor
 * subscribes the four handlers and then builds the XAML. If any of that throws, the exception is
 * logged and reported to SoftwareStatisticsService instead of propagating, so the page can come up
 * partly initialised.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using ImageTools.IO;
using ImageTools.IO.Png;
using TeldeRex.Misc.TypeConverters;
using TeldeRex.ViewModel;
using NLog;

using Common;
using Common.Communication;
using Common.Communication.MessegeEvent;

namespace TeldeRex
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Static, so one value is shared by every MainPage instance.
        /// </summary>
        public static string Buffer { get; set; } 

        private NLog.Logger logger = LogManager.GetCurrentClassLogger();

        public MainPage(MainPageViewModel viewModel)
        {
            try
            {
                DataContext = viewModel;

                Messenger.Current.GetEvent<ShowPopupEvent>().Subscribe(ShowPopUp, true);
                Messenger.Current.GetEvent<ClosePopupEvent>().Subscribe(ClosePopUp, true);
                Messenger.Current.GetEvent<ShowSyncLoaderEvent>().Subscribe(ShowSyncLoader, true);
                Messenger.Current.GetEvent<ShowNotificationPopupEvent>().Subscribe(ShowMessage, true);

                InitializeComponent();
            }
            catch (Exception ex)
            {
                logger.Error("Message = {0} | StackTrace = {1}", ex.GetType(),ex.Message, ex.StackTrace);

                // Two statistics events are recorded: one keyed by the exception type and one
                // keyed by the constructor's location.
                SoftwareStatisticsService.AddEvent("Error", ex.GetType().ToString(),ex.Message);

                SoftwareStatisticsService.AddEvent("Error", "TeldeRex.LocalControls.MainPage.MainPage()",ex.Message);
            }
        }

        #region Message Handlers

        private void ShowMessage(string message)
        {
            Notification.Show(message);
        }

        private void ShowSyncLoader(bool isVisible)
        {
            // False maps to Collapsed rather than Hidden, so the overlay takes no layout space
            // while it is off.
            SyncLockBorderControl.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The element argument is not used: whatever popup is open gets closed, and clearing
        /// Content detaches the hosted element.
        /// </summary>
        private void ClosePopUp(FrameworkElement element)
        {
            CustomPopup.Visibility = Visibility.Collapsed;
            CustomPopupBackground.Visibility = Visibility.Collapsed;
            CustomPopup.Content = null;
        }

        private void ShowPopUp(FrameworkElement element)
        {
            // Content is assigned before the host becomes visible, so the previous popup's element
            // is never shown again.
            CustomPopup.Content = element;

            CustomPopup.Visibility = Visibility.Visible;
            CustomPopupBackground.Visibility = Visibility.Visible;
        }

        #endregion Message Handlers
    }
}
