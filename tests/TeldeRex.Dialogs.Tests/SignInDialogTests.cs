using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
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
    }
}
