/*
 * Property view model for a multi-line button, relying entirely on its UIIconBaseViewModel base.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class MultiLineButtonViewModel : UIIconBaseViewModel
    {
        public MultiLineButtonViewModel(MultiLineButton multiLineButton)
            : base(multiLineButton)
        {
        }
    }
}
