/*
 * A password-reset popup where Enter moves focus to the Password box. Focusing the login password
 * clears the InvalidLoginPassword error text, so an old message disappears when the user tries
 * again.
 */
using System.Windows;
using TeldeRex.LocalControls.Popups;
using System.Windows.Input;


namespace TeldeRex.Dialogs.UserAuthenticationDialog {
    public partial class ForgotPasswordEnterNewPassword : BasePopup {
        public ForgotPasswordEnterNewPassword() {
            InitializeComponent();
            KeyUp += new KeyEventHandler(OnKeyUp);
        }
        void OnKeyUp(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                this.Password.Focus();
            }
        }
        private void LoginPasswordGotFocus(object sender, RoutedEventArgs routedEventArgs) {
            this.InvalidLoginPassword.Text = string.Empty;
        }
    }
}
