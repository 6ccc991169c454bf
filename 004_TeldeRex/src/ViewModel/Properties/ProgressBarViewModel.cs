/*
 * Property view model for a progress bar that mirrors the bar's Width into MaxValue and clears its
 * height when the value changes. MaxValue is set in the constructor and again on each Width
 * change.
 */
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class ProgressBarViewModel : UIBaseViewModel
    {
        #region Properties

        private double maxValue;

        public double MaxValue
        {
            get { return maxValue; }
            // Raises a MaxValue change on every set, even when the value is unchanged.
            set
            {
                maxValue = value;
                OnPropertyChanged("MaxValue");
            }
        }

        #endregion

        private ProgressBar progress;

        public ProgressBarViewModel(ProgressBar progressBar)
            : base(progressBar)
        {
            MaxValue = progressBar.Width;
            progress = progressBar;
        }
        
        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Sets Height to double.NaN on Value changes; together with the Width check, this is
            // the whole handler.
            if (e.PropertyName == ExPropertyName.Value)
            {
                progress.Height = double.NaN;
            }
            if (e.PropertyName == ExPropertyName.Width)
            {
                MaxValue = Control.Width;
            }
        }
    }
}
