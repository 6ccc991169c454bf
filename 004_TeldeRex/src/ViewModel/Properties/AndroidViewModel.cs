/*
 * Wraps an Android control in the shared base view model, adding no behavior of its own.
 */
namespace TeldeRex.ViewModel.Properties {

    using TeldeRex.ObjectModel;


    public class AndroidViewModel : UIBaseViewModel {

        public AndroidViewModel(Android android) : base(android) { }

    }
}
