/*
 * Property view model for a rating control that sets Height to double.NaN whenever its Value
 * changes and reacts to no other property.
 */
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
  public  class RatingControlViewModel : UIBaseViewModel
    {
        #region Field and Properties

        private RatingControl ratingControl;

        #endregion

        public RatingControlViewModel(RatingControl ratingControl)
            : base(ratingControl)
        {
            this.ratingControl = ratingControl;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName==ExPropertyName.Value)
            {
                ratingControl.Height = double.NaN;
            }
        }
    }
}
