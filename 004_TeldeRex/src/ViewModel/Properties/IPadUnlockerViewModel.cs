/*
 * Resets an iPad unlocker's height to NaN whenever its Size property changes, keeping a typed
 * reference to the control; width is left as Size set it, and other changes are ignored.
 */
namespace TeldeRex.ViewModel.Properties {
    using System.ComponentModel;
    using TeldeRex.ObjectModel;

    public class IPadUnlockerViewModel : UIBaseViewModel {

        private TeldeRex.ObjectModel.IPadUnlocker iPadUnlocker;

        public IPadUnlockerViewModel(TeldeRex.ObjectModel.IPadUnlocker iPadUnlocker)
            : base(iPadUnlocker) {

            this.iPadUnlocker = iPadUnlocker;
        }


        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {

            if (e.PropertyName == ControlPropertyNames.Size) {
                this.iPadUnlocker.Height = double.NaN;

            }
        }
    }
}
