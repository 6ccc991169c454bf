/*
 * Property view model for a red X, adding nothing to UIBaseViewModel.
 */
using TeldeRex.ObjectModel;
 
namespace TeldeRex.ViewModel.Properties
{
    public class RedXViewModel : UIBaseViewModel
    {
        public RedXViewModel(RedX redX)
            : base(redX)
        {
            
        }
    }
}
