/*
 * Exposes a scroll bar model's Height as a bindable MaxValue and keeps it current. The constructor
 * seeds MaxValue from the initial Height. After that, each Height change reported by the model
 * copies Control.Height into MaxValue and resets the model's Width to NaN.
 */
using System.ComponentModel;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
    public class VerticalScrollBarViewModel : UIBaseViewModel
    {
        private readonly VerticalScrollBar _verticalScrollBar;

        private double _MaxValue;

        /// <summary>
        /// The setter always raises PropertyChanged, even when the new value equals the old one.
        /// </summary>
        public double MaxValue
        {
            get { return _MaxValue; }
            set
            {
                _MaxValue = value;
                OnPropertyChanged("MaxValue");
            }
        }

        public VerticalScrollBarViewModel(VerticalScrollBar verticalScrollBar)
            : base(verticalScrollBar)
        {
            // MaxValue is set before _verticalScrollBar is assigned, which works because the
            // setter touches only the backing field and the notification.
            MaxValue = verticalScrollBar.Height;
            _verticalScrollBar = verticalScrollBar;
        }

        protected override void ControlPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Height")
            {
                MaxValue = this.Control.Height;
            }

            if (e.PropertyName == "Height")
            {
                _verticalScrollBar.Width = double.NaN;
            }
        }
    }
}
