/*
 * Wraps a BlackBerry control in the shared base view model, adding nothing further.
 */
namespace TeldeRex.ViewModel.Properties {
    using TeldeRex.ObjectModel;

    public class BlackBerryViewModel : UIBaseViewModel {

        public BlackBerryViewModel(BlackBerry blackBerry) : base(blackBerry) { }
    }
}
