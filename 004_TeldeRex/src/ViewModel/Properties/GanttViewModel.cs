/*
 * Binds UIBaseViewModel to a Gantt element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class GanttViewModel : UIBaseViewModel
	{
		public GanttViewModel(Gantt gantt) : base(gantt)
		{
		}
	}
}
