/*
 * Narrows the control type to IconButtonBase and keeps it in the public field button, the same
 * object the base view model holds as a StateControl.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public abstract class UIIconControlViewModel : UIControlViewModel
    {
        #region fields
        public IconButtonBase button;
        #endregion

        public UIIconControlViewModel(IconButtonBase control) : base(control)
        {
            button = control;
        }
    }
}
