/*
 * Property view model for a horizontal rule that throws away any height set on it by resetting
 * Height to NaN.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class HorizontalRuleViewModel : UIBaseViewModel
	{
		private HorizontalRule horizontalRule;

		public HorizontalRuleViewModel(HorizontalRule horizontalRule) : base(horizontalRule)
		{
			this.horizontalRule = horizontalRule;
		}

		/// <summary>
		/// The base handler is not called, so height is the only property change this override
		/// reacts to.
		/// </summary>
		protected override void ControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
            if (e.PropertyName == ConstService.BASEELEMENTHEIGHT_PROPERTY)
			{
				horizontalRule.Height = double.NaN;
			}
		}
	}
}
