/*
 * A forgot-password popup that asks for an email address. On load, focus goes to Login, and
 * pressing Enter inside LayoutRoot moves focus to Helper. Focusing the field clears the view
 * model's ErrorMessage.
 */
using System.Windows;
using TeldeRex.LocalControls.Popups;
using Common;
using System.Windows.Input;
using TeldeRex.ViewModel.AccountViewModel;

namespace TeldeRex.Dialogs.UserAuthenticationDialog {
    public partial class FrogotPasswordEnterEmailView : BasePopup {
        public FrogotPasswordEnterEmailView() {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(FrogotPasswordEnterEmailView_Loaded);
            this.LayoutRoot.KeyDown += new KeyEventHandler(LayoutRoot_KeyDown);
        }
        void FrogotPasswordEnterEmailView_Loaded(object sender, RoutedEventArgs e) {
            this.Login.Focus();
        }
        /// <summary>
        /// DataContext is cast directly, so it must be a ForgotPasswordViewModel by the time the
        /// field gets focus.
        /// </summary>
        private void LoginPasswordGotFocus(object sender, RoutedEventArgs routedEventArgs) {
            // Cleared in the view model: a value set on the TextBlock would replace its binding to the message.
            ((ForgotPasswordViewModel)DataContext).ErrorMessage = string.Empty;
        }
        void LayoutRoot_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                this.Helper.Focus();
            }
        }
    }
}
