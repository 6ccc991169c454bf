/*
 * A child window whose only code loads its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace TeldeRex.Loaders
{
	public partial class MockupLoader : ChildWindow
	{
		public MockupLoader()
		{
			this.InitializeComponent();
		}
	}
}
