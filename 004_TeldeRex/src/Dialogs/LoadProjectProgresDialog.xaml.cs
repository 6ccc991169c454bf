using System.Windows.Controls;

namespace TeldeRex.Dialogs
{
	/// <summary>
	/// Shows how far a project load has come: the caller sets Title, moves ProgressBar (Maximum and
	/// Value) as the screens arrive and closes the window when the load ends.
	/// </summary>
	public partial class LoadProjectProgresDialog : ChildWindow
	{
		public LoadProjectProgresDialog()
		{
			InitializeComponent();
		}
	}
}
