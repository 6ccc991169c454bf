/*
 * Property view model for a modal screen, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ModalScreenViewModel : UIBaseViewModel
    {
        public ModalScreenViewModel(ModalScreen modalScreen)
            : base(modalScreen)
        {
        }
    }
}
