/*
 * Binds UIBaseViewModel to an IPhonePicker element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class IPhonePickerViewModel : UIBaseViewModel
	{
        public IPhonePickerViewModel(IPhonePicker iPhonePicker)
            : base(iPhonePicker)
        {
        }
	}
}
