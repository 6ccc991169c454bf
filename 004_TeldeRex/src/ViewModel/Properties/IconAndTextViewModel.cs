/*
 * Binds the icon base view model to an IconAndText element and adds nothing further.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class IconAndTextViewModel : UIIconBaseViewModel
	{
        public IconAndTextViewModel(IconAndText iconAndText) : base(iconAndText)
        {
        }
	}
}
