/*
 * Wraps a charms bar clock in the shared base view model and adds no members.
 */
using TeldeRex.ObjectModel.Metro;

namespace TeldeRex.ViewModel.Properties
{
    public class CharmsBarClockViewModel : UIBaseViewModel
    {
        public CharmsBarClockViewModel(CharmsBarClock charmsBarClock)
            : base(charmsBarClock)
        {
        }
    }
}
