/*
 * Exposes MaxValue for a Windows Phone panorama panel, starting from the panel's width at
 * construction and raising a change notification on every set. On a Size change, both the panel's
 * width and its height are reset to NaN; MaxValue is not updated afterward.
 */
namespace TeldeRex.ViewModel.Properties {


    using System.ComponentModel;
    using TeldeRex.Common;
    using TeldeRex.ObjectModel;


    public class WindowsPhonePanoramaPanelViewModel : UIBaseViewModel {

        /// <summary>
        /// 220 holds only until the constructor overwrites it with the panel's width.
        /// </summary>
        private double m_MaxValue = 220;

        private TeldeRex.ObjectModel.WindowsPhonePanoramaPanel m_WindowsPhonePanoramaPanel;

        public WindowsPhonePanoramaPanelViewModel(TeldeRex.ObjectModel.WindowsPhonePanoramaPanel windowsPhonePanoramaPanel)
            : base(windowsPhonePanoramaPanel) {
            // Runs before the typed field is assigned, so the field is still null while this
            // change notification is raised; a NaN width gives a NaN MaxValue.
            this.MaxValue = windowsPhonePanoramaPanel.Width;

            this.m_WindowsPhonePanoramaPanel = windowsPhonePanoramaPanel;
        }


        public double MaxValue {
            get {
                return m_MaxValue;
            }
            set {
                this.m_MaxValue = value;

                // Raised even when the value is unchanged.
                this.OnPropertyChanged("MaxValue");
            }
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e) {


            // Width is cleared first, then Height by the check below; both respond to the same
            // Size event.
            if (e.PropertyName == ControlPropertyNames.Size) {
                this.m_WindowsPhonePanoramaPanel.Width = double.NaN;

            }


            if (e.PropertyName == ControlPropertyNames.Size) {
                this.m_WindowsPhonePanoramaPanel.Height = double.NaN;

            }
        }
    }
}
