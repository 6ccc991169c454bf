/*
 * Child window that shows a message and closes with a true result when OK is clicked; without a
 * message, the XAML text stays.
 */
using System.Windows;
using System.Windows.Controls;

namespace TeldeRex.Dialogs
{
    public partial class WarningDialog : ChildWindow
    {
        public WarningDialog(string message)
        {
            InitializeComponent();
            this.MessageBlock.Text = message;
        }

        public WarningDialog()
        {
            InitializeComponent();
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
