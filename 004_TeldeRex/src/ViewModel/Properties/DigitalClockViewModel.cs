/*
 * Binds UIBaseViewModel to a DigitalClock element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class DigitalClockViewModel : UIBaseViewModel
	{
        public DigitalClockViewModel(DigitalClock digitalClock)
            : base(digitalClock)
        {
        }
	}
}
