/*
 * Property view model for a horizontal slider that throws away any height set on it by resetting
 * Height to NaN.
 */
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Common;

namespace TeldeRex.ViewModel.Properties
{
	public class HorizontalSliderViewModel : UIBaseViewModel
	{
		private HorizontalSlider sliderControl;

		public HorizontalSliderViewModel(HorizontalSlider horizontalSlider) : base(horizontalSlider)
		{
			sliderControl = horizontalSlider;
		}

		/// <summary>
		/// The base handler is not called, so a height change is the only property change this
		/// override acts on.
		/// </summary>
		protected override void ControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
            if (e.PropertyName == ConstService.BASEELEMENTHEIGHT_PROPERTY )
			{
				sliderControl.Height = double.NaN;
			}
		}
	}
}
