/*
 * Clears a mobile search control's width and height to NaN whenever its Size property changes,
 * working through the base Control rather than a typed field; width is set first, then height.
 */
namespace TeldeRex.ViewModel.Properties {

    using System.ComponentModel;
    using TeldeRex.ObjectModel;

    public class MobileSearchViewModel : UIBaseViewModel {

        public MobileSearchViewModel(TeldeRex.ObjectModel.MobileSearch mobileSearch) : base(mobileSearch) { }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {

            if (e.PropertyName == ControlPropertyNames.Size) {
                this.Control.Width = double.NaN;
            }

            if (e.PropertyName == ControlPropertyNames.Size) {
                this.Control.Height = double.NaN;

            }
        }
    }
}
