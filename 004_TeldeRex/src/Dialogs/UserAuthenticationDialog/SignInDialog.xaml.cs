/*
 * A sign-in popup that focuses Login on load and can show an extra message above the form.
 */
using System.Windows;
using System.Windows.Input;
using TeldeRex.LocalControls.Popups;
using TeldeRex.ViewModel.AccountViewModel;

namespace TeldeRex.Dialogs.UserAuthenticationDialog {
    public partial class SignInDialog : BasePopup {
        public SignInDialog(string message = "") {
            InitializeComponent();
            Loaded += SignInDialogLoaded;
            // A null or default empty message leaves the message panel hidden. Otherwise the panel
            // is shown and LayoutRoot grows by the panel's height to make room for it.
            if (!string.IsNullOrEmpty(message)) {
                this.LoginMessage.Visibility = Visibility.Visible;
                LoginMessageBlock.Text = message;
                this.LayoutRoot.Height += LoginMessage.Height;
            }
        }

        private void SignInDialogLoaded(        object sender, RoutedEventArgs e) {
            this.Login.Focus();
        }

        /// <summary>
        /// DataContext is cast directly, so it must be a SignInViewModel when the field gets focus.
        /// </summary>
        private void LoginPasswordGotFocus(object sender, RoutedEventArgs routedEventArgs) {
            // Cleared in the view model: a value set on the TextBlock would replace its binding to the message.
            ((SignInViewModel)DataContext).ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Enter in the password box sends focus back to Login, and Escape closes the popup.
        /// </summary>
        private void PasswordKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                this.Login.Focus();
            }
            if (e.Key == Key.Escape) {
                Close();
            }
        }

        private void LayoutRoot_OnKeyDown(object sender, KeyEventArgs e) {
            
        }

    }
}
