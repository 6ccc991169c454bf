/*
 * Binds UIBaseViewModel to a MapNavigator element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class MapNavigatorViewModel : UIBaseViewModel
	{
		public MapNavigatorViewModel(MapNavigator mapNavigator) : base(mapNavigator)
		{
		}
	}
}
