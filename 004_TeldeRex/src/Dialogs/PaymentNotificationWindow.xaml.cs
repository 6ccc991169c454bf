/*
 * Shows a two-button prompt with the title, message and button captions given by the caller. OK or
 * Cancel sets DialogResult, which through BasePopup closes the popup and raises its Closing and
 * Closed events.
 */
using Common;
using TeldeRex.LocalControls.Popups;
using System.Windows;

namespace TeldeRex.Dialogs 
{
    public partial class PaymentNotificationWindow : BasePopup
    {
        public PaymentNotificationWindow(string title, string message, string okButtonText, string cancelButtonText)
        {
            InitializeComponent();

            MessageTextBlock.Text = message;
            TitleTextBlock.Text = title;
            _okButton.Content = okButtonText;
            _cancelButton.Content = cancelButtonText;
        }
     
        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
