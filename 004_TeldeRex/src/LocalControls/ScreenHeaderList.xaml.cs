/*
 * Code-behind that only loads the XAML content and adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.LocalControls
{
	public partial class ScreenHeaderList : UserControl
	{
		public ScreenHeaderList()
		{
			InitializeComponent();
		}
	}
}
