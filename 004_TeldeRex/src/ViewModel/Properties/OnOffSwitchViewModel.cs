/*
 * Property view model for an on/off switch with no behaviour beyond UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class OnOffSwitchViewModel : UIBaseViewModel
    {
        public OnOffSwitchViewModel(OnOffSwitch onOffSwitch)
            : base(onOffSwitch)
        {
        }
    }
}
