/*
 * Property view model for a street map, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class StreetMapViewModel : UIBaseViewModel
    {
        public StreetMapViewModel(StreetMap streetMap)
            : base(streetMap)
        {
        }
    }
}
