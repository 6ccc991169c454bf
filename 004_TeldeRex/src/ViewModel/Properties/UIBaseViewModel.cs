using System;
using System.ComponentModel;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Properties
{
    /// <summary>
    /// Represents an ancestor for the all the view classes.
    /// </summary>
    public abstract class UIBaseViewModel : Model, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="UIBaseViewModel"/> class.
        /// </summary>
        /// <param name="control">The control.</param>
        protected UIBaseViewModel(BaseElement control)
        {
            // The subscription holds this view model alive as long as the control lives; call
            // Dispose to detach it.
            this.Control = control;
            // Subclasses see changes only through ControlPropertyChanged; their own fields are not
            // yet set when this runs, so the override must not fire before the derived constructor
            // body finishes.
            control.PropertyChanged += this.ControlPropertyChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the element that the properties view should make it possible to change the properties of.
        /// </summary>
        public virtual BaseElement Control { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Handles a property change of the control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        protected virtual void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribes the same handler added in the constructor; calling Dispose twice is
            // harmless because removing an absent handler does nothing.
            Control.PropertyChanged -= ControlPropertyChanged;
        }
        #endregion
    }
}
