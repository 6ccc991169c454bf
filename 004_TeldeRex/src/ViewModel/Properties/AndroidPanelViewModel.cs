using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents the properties view model of an Android panel.
    /// </summary>
    public class AndroidPanelViewModel : UIBaseViewModel
    {
        #region Fields

        private AndroidPanel androidPanel;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AndroidPanelViewModel"/> class.
        /// </summary>
        /// <param name="androidPanel">The android panel.</param>
        public AndroidPanelViewModel(AndroidPanel androidPanel)
            : base(androidPanel)
        {
            this.androidPanel = androidPanel;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles a property change of the panel.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Width")
            {
                // Setting NaN keeps the panel auto-sized; any width the user enters is immediately
                // replaced, which raises this event again with NaN.
                this.androidPanel.Width = double.NaN;
            }
            if (e.PropertyName == "Height")
            {
                // Same rule for height: the panel never keeps a fixed height.
                this.androidPanel.Height = double.NaN;
            }
        }

        #endregion
    }
}
