/*
 * Property view model for a schedule, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ScheduleViewModel : UIBaseViewModel
    {
        public ScheduleViewModel(Schedule schedule)
            : base(schedule)
        {
        }
    }
}
