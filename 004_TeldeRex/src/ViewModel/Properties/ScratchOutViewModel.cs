/*
 * Property view model for a scratch-out, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ScratchOutViewModel : UIBaseViewModel
    {
        public ScratchOutViewModel(ScratchOut scratchOut)
            : base(scratchOut)
        {
        }
    }
}
