/*
 * Text-based view whose only own code sets DefaultStyleKey, so WPF applies the style keyed by
 * PhoneNumberView.
 */
using System.Windows.Controls;
using System.Windows;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.View.Controls
{
    [AdornerType(AdornerType.TEXT_BASIC)]
    public class PhoneNumberView : UIBaseTextView
    {

        public PhoneNumberView()
        {
            this.DefaultStyleKey = typeof(PhoneNumberView);
        }

        #region overrides

        

        #endregion
    }
}
