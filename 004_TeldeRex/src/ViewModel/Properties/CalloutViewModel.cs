/*
 * Wraps a callout in the shared base view model and adds no members.
 */
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Properties
{
    public class CalloutViewModel : UIBaseViewModel
    {
        public CalloutViewModel(Callout callout) : base(callout) { }
    }
}
