/*
 * Popup that records the user's choice: the OK button sets DialogResult to OK and the Cancel
 * button sets it to Cancel, and what follows that assignment belongs to BasePopup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Common;

namespace TeldeRex.LocalControls.Popups
{
    public partial class RecoveryProjectPopup : BasePopup
    {
        public RecoveryProjectPopup()
        {
            InitializeComponent();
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
