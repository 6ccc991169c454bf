/*
 * Wraps an iPad control in the shared base view model with no added behavior.
 */
namespace TeldeRex.ViewModel.Properties {

    using TeldeRex.Common;
    using TeldeRex.ObjectModel;

    public class IPadViewModel : UIBaseViewModel {

        public IPadViewModel(IPad iPad)
            : base(iPad) { }

    }
}
