/*
 * A registration popup that keeps focus on UsernameTextBox, both when it loads and whenever Enter
 * is pressed. It resets the view model's validation state whenever an element wired to
 * GotFocusEventHendler gets focus.
 */
using System.Windows;
using TeldeRex.ViewModel.AccountViewModel;
using TeldeRex.LocalControls.Popups;
using System.Windows.Controls;
using System.Windows.Input;

namespace TeldeRex.Dialogs.UserRegistrationDialog {
    public partial class UserRegistrationDialog : BasePopup {
        public UserRegistrationDialog() {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UserRegistrationDialog_Loaded);
            this.KeyDown += new KeyEventHandler(UserRegistrationDialog_KeyDown);
        }

        void UserRegistrationDialog_Loaded(object sender, RoutedEventArgs e) {
            this.UsernameTextBox.Focus();
        }

        void UserRegistrationDialog_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                this.UsernameTextBox.Focus();
            
            }
        }

        private void GotFocusEventHendler(object sender, RoutedEventArgs e) {
            // The cast uses as, so if DataContext is not a SignUpViewModel, or is missing, the
            // handler does nothing.
            SignUpViewModel vm = this.DataContext as SignUpViewModel;
            if (vm != null) {
                vm.ClearValidateStatus();
            }
        }

    }
}
