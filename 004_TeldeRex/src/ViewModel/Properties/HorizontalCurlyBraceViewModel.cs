/*
 * Binds UIBaseViewModel to a HorizontalCurlyBrace element and adds no behaviour of its own.
 */
using System.Windows;
using TeldeRex.ObjectModel;

namespace TeldeRex.ViewModel.Properties
{
	public class HorizontalCurlyBraceViewModel : UIBaseViewModel
	{
		public HorizontalCurlyBraceViewModel(HorizontalCurlyBrace horizontalCurlyBrace) : base(horizontalCurlyBrace)
		{
		}
	}
}
