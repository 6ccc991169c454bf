/*
 * Wraps an iPad time panel in the shared base view model without adding behavior.
 */
namespace TeldeRex.ViewModel.Properties {
    using TeldeRex.ObjectModel;
    using TeldeRex.Common;

    public class IPadTimePanelViewModel : UIBaseViewModel {

        public IPadTimePanelViewModel(IPadTimePanel iPadTimePanel)
            : base(iPadTimePanel) { }

    }
}
