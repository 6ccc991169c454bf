/*
 * Binds UIBaseViewModel to an IPhone element and adds no behaviour of its own.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class IPhoneViewModel : UIBaseViewModel
    {
        public IPhoneViewModel(IPhone iPhone) : base(iPhone)
        {
        }
    }
}
