/*
 * Wraps a WindowsTablet control; the constructor only logs and passes it to the base class.
 */
using TeldeRex.Logger;
using TeldeRex.ObjectModel.Mobile;

namespace TeldeRex.ViewModel.Properties
{
    public class WindowsTabletViewModel : UIBaseViewModel
    {
        public WindowsTabletViewModel(
            WindowsTablet windowsTablet)
            : base(windowsTablet)
        {
            LogUtils.LogInfo();
        }
    }
}
