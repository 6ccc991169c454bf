/*
 * Property view model for a horizontal splitter that throws away any height set on it by resetting
 * Height to NaN.
 */
using System.Windows;
using TeldeRex.ObjectModel;
using TeldeRex.Common;

namespace TeldeRex.ViewModel.Properties
{
	public class HorizontalSplitterViewModel : UIBaseViewModel
	{
		private HorizontalSplitter horizontalSplitter;

		public HorizontalSplitterViewModel(HorizontalSplitter horizontalSplitter) : base(horizontalSplitter)
		{
			this.horizontalSplitter = horizontalSplitter;
		}

		/// <summary>
		/// The base handler is not called, so a height change is the only property change this
		/// override acts on.
		/// </summary>
		protected override void ControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
            if (e.PropertyName == ConstService.BASEELEMENTHEIGHT_PROPERTY)
			{
				horizontalSplitter.Height = double.NaN;
			}
		}
	}
}
