using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Common.Assets.Resources;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.ViewModel.AccountViewModel;
using Xunit;

namespace TeldeRex.Dialogs.Tests
{
    [Collection("Dialogs")]
    public class SignInDialogTests
    {
        public SignInDialogTests(DialogFixture fixture)
        {
        }

        /// <summary>
        /// Signing in with an empty name or password leaves the dialog open with the error shown;
        /// the other buttons close it with the results the account view model switches on.
        /// </summary>
        [Fact]
        public void Sign_in_refuses_empty_fields_and_closes_with_the_result_chosen()
        {
            var results = new List<SignInPopupResult>();
            var dialog = new SignInDialog { DataContext = new SignInViewModel(null, results.Add) };

            var login = (TextBox)dialog.FindName("Login");
            login.Text = "anna";
            DialogFixture.Click((Button)dialog.FindName("SignInButton"));
            Assert.Empty(results);
            Assert.Equal(ApplicationStringsResources.SignInErrorUserName, ((TextBlock)dialog.FindName("InvalidLoginPassword")).Text);

            login.Text = "";
            ((PasswordBox)dialog.FindName("Password")).Password = "secret";
            DialogFixture.Click((Button)dialog.FindName("SignInButton"));
            Assert.Empty(results);

            DialogFixture.Click((Button)dialog.FindName("SignUpButton"));
            Assert.Equal(new[] { SignInPopupResult.SignUp }, results);

            var other = new SignInDialog { DataContext = new SignInViewModel(null, results.Add) };
            DialogFixture.Click((Button)other.FindName("ForgotPasswordButton"));
            Assert.Equal(SignInPopupResult.RestorePassword, results[1]);
        }

        /// <summary>
        /// Enter in the opened dialog signs in; the error shows although the login box cleared the text when it took
        /// the focus on Loaded.
        /// </summary>
        [Fact]
        public void Enter_signs_in_and_shows_the_error_after_the_login_box_took_the_focus()
        {
            var dialog = new SignInDialog { DataContext = new SignInViewModel(null, result => { }) };
            var error = (TextBlock)dialog.FindName("InvalidLoginPassword");
            ((SignInViewModel)dialog.DataContext).ErrorMessage = "old";
            new Popup { Child = dialog, IsOpen = true };
            Deployment.Current.Dispatcher.ProcessQueue();
            Assert.Equal(string.Empty, error.Text);

            ((UIElement)dialog.FindName("Password")).RaiseEvent(UIElement.KeyUpEvent, new KeyEventArgs(Key.Enter));

            Assert.Equal(ApplicationStringsResources.SignInErrorUserName, error.Text);
        }
    }
}
