/*
 * Displays text notifications published on the messenger. Each MainPageNotification payload
 * replaces the Message text and plays the ShowNotification storyboard, and the close button plays
 * HideNotification.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Common.Communication;
using Common.Communication.MessegeEvent;

namespace TeldeRex.LocalControls
{
    public partial class MainPageNotificationWindow : UserControl
    {
        public MainPageNotificationWindow()
        {
        	// Required to initialize variables
        	InitializeComponent();

            Messenger.Current.GetEvent<MainPageNotification>().Subscribe((a) =>
                {
                    Message.Text = a;
                    Show();
                }, true);
        }

        /// <summary>
        /// Hiding only runs the storyboard, so the text stays until the next notification
        /// overwrites it.
        /// </summary>
        private void CloseButtonClick(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void Show()
        {
            ShowNotification.Begin();
        }

        private void Hide()
        {
           HideNotification.Begin();
        }
    }
}
