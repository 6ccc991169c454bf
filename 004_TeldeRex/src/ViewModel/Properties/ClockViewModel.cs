/*
 * Wraps a clock in the shared base view model and adds no members.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ClockViewModel : UIBaseViewModel
    {
        public ClockViewModel(Clock clock)
            : base(clock)
        {
        }
    }
}
