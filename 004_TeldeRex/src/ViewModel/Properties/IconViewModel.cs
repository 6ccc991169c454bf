/*
 * Binds the icon base view model to an Icon element and adds nothing further.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class IconViewModel : UIIconBaseViewModel
	{
        public IconViewModel(Icon icon) : base(icon)
        {
        }
	}
}
