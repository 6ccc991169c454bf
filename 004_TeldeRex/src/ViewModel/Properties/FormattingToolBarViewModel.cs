/*
 * Property view model for a formatting toolbar that throws away any height set on it by resetting
 * Height to NaN.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class FormattingToolBarViewModel : UIBaseViewModel
	{
		private FormattingToolBar formattingToolBar;

		public FormattingToolBarViewModel(FormattingToolBar formattingToolBar) : base(formattingToolBar)
		{
			this.formattingToolBar = formattingToolBar;
		}

		/// <summary>
		/// The base handler is not called, so height is the only property change this override
		/// reacts to.
		/// </summary>
		protected override void ControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
            if (e.PropertyName == ConstService.BASEELEMENTHEIGHT_PROPERTY)
			{
				formattingToolBar.Height = double.NaN;
			}
		}
	}
}
