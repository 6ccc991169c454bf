/*
 * Drives the account area of the main view. It toggles between the login button and the status
 * button, shows the user's display name, and chains the sign-in, sign-up, forgot-password and
 * Google popups. Sign-in opens from the login command or from a ShowSignInWindowEvent that carries
 * a message to show. Each popup gets a view model with a callback that closes it and decides the
 * next step. Login state arrives through the UserInformation events subscribed in the constructor,
 * whose handlers update the visibility flags and the user name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.Dialogs.UserRegistrationDialog;
using TeldeRex.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.ViewModel.Base;

namespace TeldeRex.ViewModel.AccountViewModel
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "View always use it as DataContext.")]
    public class AccountViewModel : BaseViewModel
    {
        #region Fields

        private SignInDialog _signInPopup;
        private GoogleAuthPopup _googleAuthPopup;
        private UserRegistrationDialog _signUpPopup;
        private FrogotPasswordEnterEmailView _forgotPasswordPopup;
        private bool _loginButtonVisibility;
        private bool _statusButtonVisibility;
        private string _userName;
        private DelegateCommand _loginCommand;
        #endregion

        #region Constructor

        public AccountViewModel()
        {
            LoadersService.ShowTeldeRexLoader();
            Logger.Info("Create Account dialog");

            // Starts in the logged-out state: the login button is shown and the status button is
            // hidden, because that field defaults to false.
            _loginButtonVisibility = true;

            UserInformation.UserLogged += UserLoggedHandler;
            UserInformation.UserLoggedOut += UserLoggedOutHandler;
            // Passing true to Prism's Subscribe keeps a strong reference to the handler, so
            // garbage collection does not drop the subscription. The event payload becomes the
            // message shown in the sign-in dialog.
            Messenger.Current.GetEvent<ShowSignInWindowEvent>().Subscribe(OpenSignInPopup, true);
        }
        #endregion

        #region Properties

        public bool LoginButtonVisibility
        {
            get
            {
                return _loginButtonVisibility;
            }
            set
            {
                if (_loginButtonVisibility != value)
                {
                    _loginButtonVisibility = value;
                    // Notifies under a name taken from a resource string, so that string must
                    // match the property name for bindings to refresh.
                    OnPropertyChanged(StringResources.NpcLoginButtonVisibility);
                }
            }
        }

        public bool StatusButtonVisibility
        {
            get
            {
                return _statusButtonVisibility;
            }
            set
            {
                if (_statusButtonVisibility != value)
                {
                    _statusButtonVisibility = value;
                    OnPropertyChanged(StringResources.NpcStatusButtonVisibility);
                }
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                if (value != _userName)
                {
                    _userName = value;
                    OnPropertyChanged(StringResources.NpcUserName);
                }
            }
        }

        #endregion

        #region Battons

        public DelegateCommand LoginCommand
        {
            get
            {
                // Created once on first access and cached. It binds to the parameterless overload
                // because DelegateCommand here takes an action with no argument.
                return _loginCommand ?? (_loginCommand = new DelegateCommand(OpenSignInPopup));
            }
        }

        private void OpenSignInPopup()
        {
            // Opens the sign-in dialog with an empty message.
            OpenSignInPopup(string.Empty);
        }
        #endregion

        private DelegateCommand _menuShowCommand;
        public DelegateCommand MenuShowCommand
        {
            get
            {
                return _menuShowCommand ?? (_menuShowCommand = new DelegateCommand(ShowHomeView));
            }
        }
        private void ShowHomeView()
        {
            // Navigates the main page to the Home page.
            Helpers.MainPagePageSelector.SelectPage(MockupPages.Home);
        }

        #region DialogManipulate

        /// <summary>
        /// Builds a fresh view model and MembershipService each time the dialog opens. The message
        /// is passed to the dialog, for example the user-name error after a failed Google
        /// validation.
        /// </summary>
        private void OpenSignInPopup(string message = "")
        {
            var model = new SignInViewModel(new MembershipService(), OpenSignInPopupCallback);
            _signInPopup = new SignInDialog(message) { DataContext = model };
            _signInPopup.Show();
        }

        /// <summary>
        /// Closes the sign-in dialog and drops its reference before dispatching, so the sign-in
        /// dialog is no longer open when the follow-up popup shows. Results not listed in the
        /// switch just close it.
        /// </summary>
        private void OpenSignInPopupCallback(SignInPopupResult dialogResult)
        {
            _signInPopup.Close();
            _signInPopup = null;
            switch (dialogResult)
            {
                case SignInPopupResult.RestorePassword:
                    OpenForgotPasswordPopup();
                    break;
                case SignInPopupResult.SignUp:
                    OpenSignUpPopup();
                    break;
                case SignInPopupResult.GoogleExternalPopup:
                    OpenGooglePopup();
                    break;
                case SignInPopupResult.TryLogin:
                    SignInUser();
                    break;
            }
        }

        private void OpenGooglePopup()
        {
            // The Google popup is shown and its Closed handler decides what follows.
            _googleAuthPopup = new GoogleAuthPopup();
            _googleAuthPopup.Show();
            _googleAuthPopup.Closed += _googleAuthPopup_Closed;
        }

        /// <summary>
        /// Returns early if the sender is not a GoogleAuthPopup. An Ok result continues with the
        /// code the popup returned; any other result reopens the sign-in dialog with no message.
        /// </summary>
        private void _googleAuthPopup_Closed(object sender, System.EventArgs e)
        {
            var popup = sender as GoogleAuthPopup;
            if (popup == null)
            {
                return;
            }
            if (_googleAuthPopup.DialogResult == DialogResult.Ok)
            {
                OpenWithGoogleUser(popup.UserCode);
            }
            else
            {
                OpenSignInPopup();
            }
        }

        //Run when return from google login popup
        private async void OpenWithGoogleUser(string code)
        {
            // Validates the Google code with the loader shown for the duration of the await. A
            // valid user is logged in; otherwise sign-in reopens with the user-name error text.
            var service = new MembershipService();
            LoadersService.ShowTeldeRexLoader();
            var isValidUser = await service.ValidateSocialUser(code, true);
            LoadersService.CloseTeldeRexLoader();
            if (isValidUser)
            {
                SignInUser();
            }
            else
            {
                OpenSignInPopup(ApplicationStringsResources.SignInErrorUserName);
            }
        }

        private void SignInUser()
        {
            UserInformation.LogIn();
        }

        private void OpenSignUpPopup()
        {
            // Opens a new registration dialog; its view model reports back through
            // OpenSignUpPopupCallback.
            var model = new SignUpViewModel(new MembershipService(), OpenSignUpPopupCallback);
            _signUpPopup = new UserRegistrationDialog { DataContext = model };
            _signUpPopup.Show();
        }
        /// <summary>
        /// Closes the registration dialog. Only a true result shows the notification telling the
        /// user to wait for mail.
        /// </summary>
        private void OpenSignUpPopupCallback(bool result)
        {
            _signUpPopup.Close();
            if (result) PopupService.ShowNotificationWindow(ApplicationStringsResources.SignUpMessage, ApplicationStringsResources.MessageHeaderJustWaitMail);
            _signUpPopup = null;
        }

        private void OpenForgotPasswordPopup()
        {
            var model = new ForgotPasswordViewModel(new MembershipService(), OpenForgotPasswordPopupCallback);
            _forgotPasswordPopup = new FrogotPasswordEnterEmailView { DataContext = model };
            _forgotPasswordPopup.Show();
        }

        /// <summary>
        /// The result is ignored; the dialog closes for either outcome.
        /// </summary>
        private void OpenForgotPasswordPopupCallback(bool result)
        {
            _forgotPasswordPopup.Close();
            _forgotPasswordPopup = null;
        }
        #endregion

        /// <summary>
        /// Returns the view to the logged-out state and sets MaxSxreensCount on the loaded project
        /// information back to 1. The named cookie is deleted only when the application is not
        /// running out of browser.
        /// </summary>
        private void UserLoggedOutHandler(object sender, EventArgs e)
        {
            StatusButtonVisibility = false;
            LoginButtonVisibility = true;
            UserName = string.Empty;
            ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation.MaxSxreensCount = 1;
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                Helpers.CookiesHelper.Delete(ApplicationStringsResources.CookiesName);
            }
        }

        // run when logged in
        private void UserLoggedHandler(object sender, EventArgs e)
        {
            StatusButtonVisibility = true;
            LoginButtonVisibility = false;
            UserName = (UserInformation.CurrentUserModel.Name.Contains("@") && !string.IsNullOrEmpty(UserInformation.CurrentUserModel.NickName)) ?
                UserInformation.CurrentUserModel.NickName : UserInformation.CurrentUserModel.Name;
            if (!UserInformation.CurrentUserModel.IsInformed)
            {
                PopupService.SelectPlanShow();
            }
        }
    }
}
