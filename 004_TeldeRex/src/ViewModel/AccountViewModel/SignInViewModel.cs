/*
 * Drives a sign-in popup. The bound user name, password and keep-logged-in values feed the sign-in
 * command, which checks the credentials with the membership service and then finishes
 * authentication. Every outcome except an in-browser Google sign-in ends in ClosePopup. ClosePopup
 * reports a SignInPopupResult to the callback given at construction and then drops both the
 * callback and the service. Failed sign-ins keep the popup open and set ErrorMessage. An account
 * that is not yet activated also leads to a prompt offering to resend the confirmation email.
 */
namespace TeldeRex.ViewModel.AccountViewModel
{
    using System;
    using System.Security.Cryptography;

    using global::Common;
    using global::Common.Assets.Resources;
    using global::Common.Helpers;
    using global::Common.IServices;
    using global::Common.MessageAggregator;
    using global::Common.Services;

    using TeldeRex.ObjectModel.Base;
    using TeldeRex.ObjectModel.ProjectEnums;
    using TeldeRex.RIA.Services.Web.DTO;
    using TeldeRex.Services;

    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.ServiceLocation;

    using System.Windows.Controls;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Input;

    public class SignInViewModel : Model
    {
        #region private readonly fields

        /// <summary>
        /// Resolved once in the constructor. It is shown and closed only around the ValidateUser
        /// call.
        /// </summary>
        private readonly ILoadersService _loaderManager;

        #endregion

        #region private auto fileds

        private string _userName;
        private string _userPassword;
        private string _errorMessage;

        /// <summary>
        /// Set to null by ClosePopup once the popup reports a result.
        /// </summary>
        private IMembershipService _membershipService;
        private IPopupService _popupService;
        /// <summary>
        /// Only ClosePopup invokes this, and it clears the field afterwards, so a later close finds
        /// it null and calls nothing.
        /// </summary>
        private Action<SignInPopupResult> _callback;
        private WebBrowser _webBrowser;
        private bool _keepMeLogged;

        #endregion

        #region constructor

        public SignInViewModel(IMembershipService membershipService, Action<SignInPopupResult> callback)
        {
            // A null service argument falls back to a new default MembershipService.
            _membershipService = membershipService ?? new MembershipService();
            _callback = callback;
            _loaderManager = ServiceLocator.Current.GetInstance<ILoadersService>();
            _popupService = ServiceLocator.Current.GetInstance<IPopupService>();
        }

        #endregion

        #region properties

        /// <summary>
        /// Resolved from the service locator on every access rather than cached.
        /// </summary>
        private IUserModelService UserModelService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IUserModelService>();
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
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        public string UserPassword
        {
            get
            {
                return _userPassword;
            }
            set
            {
                _userPassword = value;
                OnPropertyChanged("UserPassword");
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// The setter raises no change notification. The value is only read when LogIn passes it to
        /// FinishAuthentication.
        /// </summary>
        public bool KeepMeLogged
        {
            get
            {
                return _keepMeLogged;
            }
            set
            {
                _keepMeLogged = value;
            }
        }

        #endregion

        #region signin command
        private DelegateCommand _signInCommand;

        public DelegateCommand SignInCommand
        {
            get
            {
                // Created on first read and reused afterwards. It has no can-execute predicate.
                return _signInCommand ?? (_signInCommand = new DelegateCommand(LogIn));
            }
        }

        /// <summary>
        /// An empty user name or password, a null validation result, and a false
        /// FinishAuthentication all set the same SignInErrorUserName message and leave the popup
        /// open. Only an activated account whose authentication finishes closes the popup with
        /// SignInOk.
        /// </summary>
        private async void LogIn()
        {
            if (!string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(UserPassword))
            {
                // The loader covers only the credential check; FinishAuthentication runs without
                // it.
                _loaderManager.ShowTeldeRexLoader(false);
                var result = await _membershipService.ValidateUser(UserName, UserPassword);
                _loaderManager.CloseTeldeRexLoader(false);
                if (result != null)
                {
                    if (result.IsActivated)
                    {
                        // Hands the validated result, the keep-logged flag and the entered
                        // password on to the service to complete the sign-in.
                        var isAuthenticated =
                            await _membershipService.FinishAuthentication(result, KeepMeLogged, true, UserPassword);
                        if (isAuthenticated)
                            ClosePopup(SignInPopupResult.SignInOk);
                        else
                            ErrorMessage = ApplicationStringsResources.SignInErrorUserName;
                    }
                    else
                    {
                        // The callback runs synchronously here, before the resend prompt is shown.
                        // The prompt itself does not need _membershipService, which ClosePopup has
                        // just cleared, because it works through UserModelService.
                        ClosePopup(SignInPopupResult.UserIsNotActivated);
                        AllowResendingConfirmationEmail(result.UserId);
                    }
                }
                else
                {
                    ErrorMessage = ApplicationStringsResources.SignInErrorUserName;
                }
            }
            else
            {
                ErrorMessage = ApplicationStringsResources.SignInErrorUserName;
            }
        }
        #endregion

        #region signin with google command

        private DelegateCommand _signInWhithGoogleCommand;

        public DelegateCommand SignInWhithGoogleCommand
        {
            get
            {
                return _signInWhithGoogleCommand ?? (_signInWhithGoogleCommand = new DelegateCommand(SignInWhithGoogle));
            }
        }

        private void SignInWhithGoogle()
        {
            // Out of browser, no navigation happens and the caller receives GoogleSignInOk. In the
            // browser, the host page navigates to the Google sign-in URL and the popup is not
            // closed.
            if (Application.Current.IsRunningOutOfBrowser)
            {
                ClosePopup(SignInPopupResult.GoogleSignInOk);
                return;
            }
            HtmlPage.Window.Navigate(UrlHelper.GetUrlForGoogleSignIn());
        }
        #endregion

        #region cancel command
        private DelegateCommand _cancelCommand;

        public DelegateCommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new DelegateCommand(Cancel));
            }
        }

        private void Cancel()
        {
            ClosePopup(SignInPopupResult.Cancel);
        }
        #endregion

        #region forgot password command
        private DelegateCommand _forgotPasswordCommand;

        public DelegateCommand ForgotPasswordCommand
        {
            get
            {
                return _forgotPasswordCommand ?? (_forgotPasswordCommand = new DelegateCommand(ForgotPassword));
            }
        }

        private void ForgotPassword()
        {
            ClosePopup(SignInPopupResult.ForgotPassword);
        }
        #endregion

        #region sign up command
        private DelegateCommand _signUpCommand;

        public DelegateCommand SignUpCommand
        {
            get
            {
                return _signUpCommand ?? (_signUpCommand = new DelegateCommand(SignUp));
            }
        }

        private void SignUp()
        {
            ClosePopup(SignInPopupResult.SignUp);
        }
        #endregion

        #region key up command
        private DelegateCommand<object> _keyUpCommand;

        public DelegateCommand<object> KeyUpCommand
        {
            get
            {
                return _keyUpCommand ?? (_keyUpCommand = new DelegateCommand<object>(KeyUp));
            }
        }

        /// <summary>
        /// The argument must be a boxed Key; anything else, including null, throws on the cast.
        /// Enter and Escape are tested independently and go through the same commands the buttons
        /// use.
        /// </summary>
        private void KeyUp(object key)
        {
            if ((Key)key == Key.Enter && SignInCommand.CanExecute())
            {
                SignInCommand.Execute();
            }
            if ((Key)key == Key.Escape && CancelCommand.CanExecute())
            {
                CancelCommand.Execute();
            }
        }
        #endregion

        #region private methods

        /// <summary>
        /// The callback is cleared after the call so that each instance reports at most one result
        /// through this path.
        /// </summary>
        private void ClosePopup(SignInPopupResult result)
        {
            _membershipService = null;
            if (_callback != null)
            {
                _callback(result);
            }
            _callback = null;
        }

        /// <summary>
        /// Passes this view model as the dialog owner. Only a Yes answer sends the email, and it
        /// uses the user id from the validation result.
        /// </summary>
        private async void AllowResendingConfirmationEmail(Guid userId)
        {
            var result = await ServiceLocator.Current.GetInstance<IPopupService>().ConfirmationChildWindowShow(MessageFactory.Create(ApplicationStringsResources.MessageYouNotActivatedText, 
                                                                                                                             ApplicationStringsResources.MessageYouNotActivatedTitle, 
                                                                                                                             ButtonPattern.YesNo), this);
            if (result == DialogResult.Yes)
            {
                await UserModelService.SendConfirmationEmail(userId);
            }
        }
        #endregion
    }
}
