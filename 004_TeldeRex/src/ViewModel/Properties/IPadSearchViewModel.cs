/*
 * Resets an iPad search control's height to NaN each time its Size property changes; other
 * property changes are ignored, and width keeps whatever Size set.
 */
namespace TeldeRex.ViewModel.Properties {
    using System.ComponentModel;
    using TeldeRex.ObjectModel;

    public class IPadSearchViewModel : UIBaseViewModel {

        private TeldeRex.ObjectModel.IPadSearch iPadSearch;

        public IPadSearchViewModel(TeldeRex.ObjectModel.IPadSearch iPadSearch) : base(iPadSearch) {

            this.iPadSearch = iPadSearch;
        }


        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {

            if (e.PropertyName == ControlPropertyNames.Size) {
                this.iPadSearch.Height = double.NaN;

            }
        }
    }
}
