/*
 * Property view model for a phone number, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class PhoneNumberViewModel : UIBaseViewModel
    {
        public PhoneNumberViewModel(PhoneNumber phoneNumber)
            : base(phoneNumber)
        {
        }
    }
}
