/*
 * Backs the forgot-password dialog. It holds the typed email and an error text, and submits a
 * password restore request through IUserModelService from the service locator. Enter and Escape
 * key presses are routed to the submit and cancel commands. On success or cancel, the callback
 * given at construction runs with true or false and is then cleared, so the owner can close the
 * dialog. A failed request leaves the dialog open and shows an error message.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using Common.Assets.Resources;
using Common.IServices;
using Common.Services;
using TeldeRex.Services;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ObjectModel.Base;
using NLog;

namespace TeldeRex.ViewModel.AccountViewModel
{
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Instantiating by using dependency injection.")]
    public class ForgotPasswordViewModel : Model
    {
        #region Fields

        private DelegateCommand _startRestoreUserPasswordCommand;
        private DelegateCommand _cancelRestoreUserPasswordCommand;
        private DelegateCommand<object> _keyUpCommand;

        private string _userEmail;
        private string _errorMessage;

        private readonly NLog.Logger _logger;
        private readonly ILoadersService _loadersService;
        private IMembershipService _membershipService;
        private Action<bool> _closeAction;

        #endregion

        #region Constructor
        public ForgotPasswordViewModel(IMembershipService membershipService, Action<bool> callback)
        {
            _logger = LogManager.GetCurrentClassLogger();
            _loadersService = ServiceLocator.Current.GetInstance<ILoadersService>();
            _closeAction = callback;

            // A null membership service is replaced by a new MembershipService.
            _membershipService = membershipService ?? new MembershipService();

        }

        #endregion

        #region KeyUpCommand

        public DelegateCommand<object> KeyUpCommand
        {
            get
            {
                return _keyUpCommand ?? (_keyUpCommand = new DelegateCommand<object>(RestorePasswordEnterKeyDown));
            }
        }

        /// <summary>
        /// The parameter is unboxed to Key, so it must be a boxed Key value; other types throw
        /// InvalidCastException. Keys other than Enter and Escape are ignored.
        /// </summary>
        private void RestorePasswordEnterKeyDown(object key)
        {
            if ((Key)key == Key.Enter)
            {
                StartRestoreUserPasswordCommand.Execute();
            }
            if ((Key)key == Key.Escape)
            {
                CancelRestoreUserPasswordCommand.Execute();
            }
        }

        #endregion

        #region Commands
        public DelegateCommand StartRestoreUserPasswordCommand
        {
            get
            {
                // Created once and cached as an async lambda. The restore request goes through
                // IUserModelService, not the membership service held in the field. A request
                // counts as successful only when the call is Successful and its Result is true;
                // anything else sets the invalid-email error.
                return _startRestoreUserPasswordCommand ?? (_startRestoreUserPasswordCommand = new DelegateCommand(async () =>
                {
                    if (IsValidEmail())
                    {
                        _loadersService.ShowTeldeRexLoader();
                        var result = await ServiceLocator.Current.GetInstance<IUserModelService>().RestoreuserPassword(_userEmail);
                        RerstoreUserPasswordCommandCallback(result.Successful && result.Result);
                    }
                    else
                    {
                        ErrorMessage = ErrorResources.InvalidUserEmail;
                    }
                }));
            }
        }

        public DelegateCommand CancelRestoreUserPasswordCommand
        {
            get
            {
                return _cancelRestoreUserPasswordCommand ?? (_cancelRestoreUserPasswordCommand = new DelegateCommand(() =>
                {
                    CancelRestoreUserPasswordCommandCallback(false);
                }));
            }
        }

        public string UserEmail
        {
            get
            {
                return _userEmail;
            }
            set
            {
                if (value != _userEmail)
                {
                    _userEmail = value;
                    OnPropertyChanged(StringResources.NpcUserEmail);
                }
            }
        }
        #endregion

        #region Errors

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                // Unlike UserEmail, this setter notifies even when the value is unchanged, so
                // setting the same error again still refreshes the view.
                _errorMessage = value;
                OnPropertyChanged(StringResources.NpcErrorMessage);
            }
        }
        #endregion

        private void RerstoreUserPasswordCommandCallback(bool serviceResult)
        {
            // The loader is closed for both outcomes. On success, the close callback runs with
            // true before the notification window is shown.
            _loadersService.CloseTeldeRexLoader();
            if (serviceResult)
            {
                CancelRestoreUserPasswordCommandCallback(true);
                ServiceLocator.Current.GetInstance<IPopupService>().ShowNotificationWindow(StringResources.MessagePasswordResotr, StringResources.MessageHeaderPasswordResotr);
                return;
            }
            ErrorMessage = ErrorResources.InvalidUserEmail;
        }

        private bool IsValidEmail()
        {
            return true;
        }

        /// <summary>
        /// Runs the close callback at most once, because it is set to null afterwards; a later call
        /// only clears the fields again.
        /// </summary>
        private void CancelRestoreUserPasswordCommandCallback(bool result)
        {
            _membershipService = null;
            if (_closeAction != null)
            {
                _closeAction(result);
            }
            _closeAction = null;
            _membershipService = null;
        }
    }
}
