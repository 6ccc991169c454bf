/*
 * Backs a registration popup. The view edits a UserRegistrationModel, and the registration command
 * first checks it locally. It then asks the membership service to create the user, and the result
 * comes back through ChickResult. ChickResult maps each MembershipCreateStatus onto per-field
 * ValidateUserStatus values in ValidateStatus. Only success closes the popup with true, while
 * cancel closes it with false. Closing reports to the callback and releases the service, the
 * callback and the registration model, so RegistrationModel returns null afterwards.
 */
namespace TeldeRex.ViewModel.AccountViewModel
{
    using System;
    using System.Windows.Input;
    using System.Text.RegularExpressions;
    using System.Security.Cryptography;


    using global::Common;
    using global::Common.IServices;
   

    using TeldeRex.ObjectModel.Base;
    using TeldeRex.ObjectModel.ProjectEnums;
    using TeldeRex.ObjectModel.ProjectModels;
    using TeldeRex.Services;

    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.ServiceLocation;
    using NLog;
    using System.Windows.Controls;

    public class SignUpViewModel : Model
    {
        #region private readonly fields

        /// <summary>
        /// Shown when Register sends the create request and closed when ChickResult receives the
        /// status.
        /// </summary>
        private readonly ILoadersService _loaderManager;
        #endregion

        #region private auto filled

        private UserRegistrationModel _registrationModel;
        private UserRegistrationModelValidateStatus _validateStatus;
        private IMembershipService _membershipService;
        /// <summary>
        /// Receives true after a successful registration and false on cancel. It is cleared after
        /// its first call.
        /// </summary>
        private Action<bool> _callback;
        #endregion

        #region private static readonly fields

        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        #endregion

        #region constructor

        public SignUpViewModel(IMembershipService membershipService, Action<bool> callback)
        {
            // Both objects must exist before ClearValidateStatus runs, because it writes into
            // ValidateStatus.
            _registrationModel = new UserRegistrationModel();
            _validateStatus = new UserRegistrationModelValidateStatus();

            _loaderManager = ServiceLocator.Current.GetInstance<ILoadersService>();
            _callback = callback;
            // A null service argument falls back to a new default MembershipService.
            _membershipService = membershipService ?? new MembershipService();

            ClearValidateStatus();
        }

        #endregion

        #region registration command
        private DelegateCommand _registrationUserCommand;

        public DelegateCommand RegistrationUserCommand
        {
            get
            {
                // Built on first read and cached.
                return _registrationUserCommand ?? (_registrationUserCommand = new DelegateCommand(Register, CanRegister));
            }
        }

        /// <summary>
        /// Registration is always enabled. Input checking happens inside Register through
        /// CheckSignUp instead.
        /// </summary>
        private bool CanRegister()
        {
            return true;
        }

        private void Register()
        {
            // Nothing is sent to the service unless every local check passes. When a check fails,
            // the loader stays hidden and only the field statuses change.
            if (CheckSignUp())
            {
                _loaderManager.ShowTeldeRexLoader(false);
                // The call returns before the outcome is known. ChickResult receives the status
                // later and is responsible for closing the loader.
                _membershipService.CreateUser(_registrationModel.UserName, _registrationModel.UserPasword, _registrationModel.UserEmail, true, ChickResult);
            }
        }
        #endregion

        #region cancel registration command
        private DelegateCommand _cancelRegistrationCommand;

        public DelegateCommand CancelRegistrationCommand
        {
            get
            {
                return _cancelRegistrationCommand ?? (_cancelRegistrationCommand = new DelegateCommand(Cancel));
            }
        }

        private void Cancel()
        {
            ClosePopup(false);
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
        /// The argument must be a boxed Key. Escape cancels without a can-execute check, whereas
        /// Enter runs registration only if CanRegister allows it.
        /// </summary>
        private void KeyUp(object key)
        {
            if ((Key)key == Key.Enter && RegistrationUserCommand.CanExecute())
            {
                RegistrationUserCommand.Execute();
            }
            if ((Key)key == Key.Escape)
            {
                CancelRegistrationCommand.Execute();
            }
        }
        #endregion

        #region properties

        public UserRegistrationModel RegistrationModel
        {
            get
            {
                return _registrationModel;
            }
        }

        public UserRegistrationModelValidateStatus ValidateStatus
        {
            get
            {
                return _validateStatus;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Resets all four field statuses and then raises one change notification for the whole
        /// ValidateStatus object.
        /// </summary>
        public void ClearValidateStatus()
        {
            ValidateStatus.EmailStatus = ValidateUserStatus.Default;
            ValidateStatus.PaswordStatus = ValidateUserStatus.Default;
            ValidateStatus.UserNameStatus = ValidateUserStatus.Default;
            ValidateStatus.ConnectionStatus = ValidateUserStatus.Default;
            OnPropertyChanged("ValidateStatus");
        }

        /// <summary>
        /// All three checks always run, so every failing field is marked at once. For example, an
        /// empty user name together with a 3-character password, when MinPasswordLength is 6, marks
        /// UserName EmptyInput and Pasword BadPasswordLen and returns false. Fields that pass are
        /// left as they were.
        /// </summary>
        private bool CheckSignUp()
        {
            bool result = true;
            if (string.IsNullOrEmpty(RegistrationModel.UserName))
            {
                ValidateStatus.UserNameStatus = ValidateUserStatus.EmptyInput;
                result = false;
            }
            if (string.IsNullOrEmpty(RegistrationModel.UserEmail) || !IsEmail(RegistrationModel.UserEmail))
            {
                ValidateStatus.EmailStatus = ValidateUserStatus.InvalidInput;
                result = false;
            }
            // The minimum password length comes from the membership service, not from a fixed
            // value in this class.
            if (string.IsNullOrEmpty(RegistrationModel.UserPasword) || RegistrationModel.UserPasword.Length < _membershipService.MinPasswordLength)
            {
                ValidateStatus.PaswordStatus = ValidateUserStatus.BadPasswordLen;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Closes the loader first whatever the status is. Each error status marks only the one
        /// field it concerns.
        /// </summary>
        private void ChickResult(MembershipCreateStatus res)
        {
            _loaderManager.CloseTeldeRexLoader(false);
            switch (res)
            {
                case MembershipCreateStatus.DuplicateEmail:
                    _validateStatus.EmailStatus = ValidateUserStatus.AlreadyUsed;
                    break;
                case MembershipCreateStatus.EmailSending:
                    _validateStatus.EmailStatus = ValidateUserStatus.EmailSending;
                    break;
                case MembershipCreateStatus.DuplicateUserName:
                    _validateStatus.UserNameStatus = ValidateUserStatus.AlreadyUsed;
                    break;
                case MembershipCreateStatus.BadParameter:
                    _validateStatus.UserNameStatus = ValidateUserStatus.InvalidInput;
                    break;
                case MembershipCreateStatus.InvalidPassword:
                    _validateStatus.PaswordStatus = ValidateUserStatus.BadPasswordLen;
                    break;
                // Statuses are reset before closing, so nothing is left marked if the status
                // object is read after success.
                case MembershipCreateStatus.Success:
                    ClearValidateStatus();
                    ClosePopup(true);
                    break;
                // Any other status changes nothing, and the popup stays open.
                default:
                    break;
            }
        }

        private void ClosePopup(bool result)
        {
            _membershipService = null;
            if (_callback != null)
            {
                _callback(result);
            }
            _callback = null;
            // After this, RegistrationModel returns null.
            _registrationModel = null;
        }

        private static bool IsEmail(string input)
        {
            // Requires a local part with no @ or whitespace, then an @, then one or more
            // dot-terminated labels of letters, digits or hyphens, then a final label of at least
            // two letters. A domain with no dot therefore fails.
            return input != null && Regex.IsMatch(input, @"^[^@\s]+@([\-0-9a-zA-Z]+\.)+[a-zA-Z]{2,}$");
        }
        #endregion
    }
}
