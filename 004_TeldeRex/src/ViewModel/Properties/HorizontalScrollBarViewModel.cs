/*
 * Property view model for a horizontal scroll bar. It copies the bar's width into MaxValue and
 * sends a notification each time, and it resets any height change to NaN. The constructor takes
 * MaxValue from the current width, and later width changes update it.
 */
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Common;

namespace TeldeRex.ViewModel.Properties
{
    public class HorizontalScrollBarViewModel : UIBaseViewModel
    {
        private HorizontalScrollBar control;
        private double maxValue;

        public HorizontalScrollBarViewModel(HorizontalScrollBar horizontalScrollBar) : base(horizontalScrollBar)
		{
            // Runs before control is assigned; the MaxValue setter does not read control, so this
            // order works.
            MaxValue = horizontalScrollBar.Width;
            control = horizontalScrollBar;
		}

		public double MaxValue
		{
		    get { return maxValue; }
		    set
		    {
		        maxValue = value;
                // The notification uses HORIZONTALSCROLLVALUE_PROPERTY, not the name MaxValue, so
                // bindings must listen for that constant.
                OnPropertyChanged(ConstService.HORIZONTALSCROLLVALUE_PROPERTY);
		    }
		}

        /// <summary>
        /// The base handler is not called, so only the width and height changes are acted on.
        /// </summary>
        protected override void ControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == ConstService.BASEELEMENTWIDTH_PROPERTY)
			{
				// Example: a width change to 300 sets MaxValue to 300 and raises the notification.
				MaxValue = Control.Width;
			}
            if (e.PropertyName == ConstService.BASEELEMENTHEIGHT_PROPERTY)
			{
				control.Height = double.NaN;
			}
		}
    }
}
