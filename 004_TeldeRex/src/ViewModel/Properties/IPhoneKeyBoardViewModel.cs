/*
 * Binds UIBaseViewModel to an IPhoneKeyBoard element and adds no behaviour of its own.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class IPhoneKeyBoardViewModel : UIBaseViewModel
	{
        public IPhoneKeyBoardViewModel(IPhoneKeyBoard keyBoard)
            : base(keyBoard)
        {
        }
	}
}
