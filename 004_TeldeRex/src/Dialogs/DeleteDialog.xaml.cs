using System.Windows;
using System.Windows.Controls;

namespace TeldeRex.Dialogs
{
	/// <summary>
	/// Asks before something is deleted. OK closes with DialogResult true, Cancel with false; closing
	/// the window otherwise leaves it null.
	/// </summary>
	public partial class DeleteDialog : ChildWindow
	{
		public DeleteDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The message replaces the default question.
		/// </summary>
		public DeleteDialog(string message) : this()
		{
			MessageTextBlock.Text = message;
		}

		private void OkButtonClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
		}

		private void CancelButtonClick(object sender, RoutedEventArgs e)
		{
			this.DialogResult = false;
		}
	}
}
