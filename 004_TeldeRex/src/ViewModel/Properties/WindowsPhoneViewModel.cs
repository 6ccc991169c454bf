/*
 * Binds UIBaseViewModel to a WindowsPhone element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class WindowsPhoneViewModel : UIBaseViewModel
	{
		public WindowsPhoneViewModel(WindowsPhone windowsPhone) : base(windowsPhone)
        {
        }
	}
}
