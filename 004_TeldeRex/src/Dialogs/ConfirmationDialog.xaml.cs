/*
 * Shows a confirmation prompt with the title, message and button captions given by the caller, and
 * closes with OK or Cancel through the base DialogResult setter. It also enlarges its layout when
 * the message text grows taller.
 */
using Common;
using System.Windows;
using System.Windows.Controls;
using TeldeRex.LocalControls.Popups;

namespace TeldeRex.Dialogs
{
    public partial class ConfirmationDialog : BasePopup
    {
        private double _defaultScrollerHeight = 50;

        public ConfirmationDialog()
        {
            InitializeComponent();
        }

        public ConfirmationDialog(string title, string message, string okButtonText, string cancelButtonText)
        {
            InitializeComponent();

            TitleTextBlock.Text = title;
            MessageTextBlock.Text = message;
            OKButton.Content = okButtonText;
            CancelButton.Content = cancelButtonText;
        }


        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void MessageTextBlockSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Grows by half of the overflow and raises the threshold by that half. For example, at
            // a threshold of 50 a message 90 high adds 20 to both height and width and moves the
            // threshold to 70.
            if (e.NewSize.Height > _defaultScrollerHeight)
            {
                var height = (e.NewSize.Height - _defaultScrollerHeight) / 2;
                LayoutRoot.Height += height;
                LayoutRoot.Width += height;
                _defaultScrollerHeight += height;             
            }
        }
    }
}
