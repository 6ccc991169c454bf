/*
 * Backs a user's profile page by editing the logged-in user's model and showing the pricing plans
 * that the pricing plan service holds. The constructor resolves three services through the service
 * locator, asks the pricing service to load the current and future plans for the user, and clears
 * the password fields. The plan properties keep no copies and read and write straight through to
 * the service, while name, nickname and colour live on the shared user model. Saving can first
 * replace the stored password hash, then writes through the user model service and re-raises
 * change notifications for every bound property so the view shows the saved state.
 */
using System;
using System.Windows;
using Common;
using Common.Assets.Resources;
using Common.Helpers;
using Common.IServices;
using Common.Models;
using Common.Services;
using Common.StaticInformation;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ViewModel.Base;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    public class ProfileViewModel : BaseViewModel
    {
        #region Fields

        private string _oldPassword;
        private string _newPassword;
        private string _confirmNewPassword;
        private string _invalidPasswordMessage;
        private readonly IUserModelService _userModelService;
        private readonly IPricingPlanService _pricingPlanService;
        private readonly IAccountService _accountService;
        private DelegateCommand<object> _saveChangesCommand;
        private DelegateCommand<object> _changePlanCommand;
        private DelegateCommand<object> _startPlanNowCommand;
        private bool _showPicker;

        #endregion

        public ProfileViewModel()
        {
            _userModelService = ServiceLocator.Current.GetInstance<IUserModelService>();
            _pricingPlanService = ServiceLocator.Current.GetInstance<IPricingPlanService>();
            _accountService = ServiceLocator.Current.GetInstance<IAccountService>();
            // The plans are requested here but read later through CurrentPricePlan and
            // FuturePricePlan, which is why the plan properties below have no backing fields.
            _pricingPlanService.GetCurrentPricingPlan(UserInformation.CurrentUserModel.UserId);
            _pricingPlanService.GetFuturePricingPlan(UserInformation.CurrentUserModel.UserId);
            ResetDefaultState();

            Logger.Info(ResourceKeys.PageProfileLoadInfo);
        }

        #region Properties

        public string OldPassword
        {
            get { return _oldPassword; }
            set { _oldPassword = value; }
        }

        public string NewPassword
        {
            get { return _newPassword; }
            set { _newPassword = value; }
        }

        public string ConfirmNewPassword
        {
            get { return _confirmNewPassword; }
            set { _confirmNewPassword = value; }
        }

        public string InvalidPasswordMessage
        {
            get { return _invalidPasswordMessage; }
            set { _invalidPasswordMessage = value; }
        }

        public PricingPlanModel CurrentPlan
        {
            get { return _pricingPlanService.CurrentPricePlan; }
            set
            {
                if (_pricingPlanService.CurrentPricePlan != value)
                {
                    _pricingPlanService.CurrentPricePlan = value;
                    OnPropertyChanged("CurrentPlan");
                }
            }
        }

        public PricingPlanModel FuturePlan
        {
            get { return _pricingPlanService.FuturePricePlan; }
            set
            {
                if (_pricingPlanService.FuturePricePlan != value)
                {
                    _pricingPlanService.FuturePricePlan = value;
                    OnPropertyChanged("FuturePlan");
                }
            }
        }

        /// <summary>
        /// Falls back to the trial expiry when the plan has no paid expiry: with ExpirationDate
        /// null and TrialExpirationDate set, the trial date is shown. With no current plan it
        /// returns null.
        /// </summary>
        public DateTime? ExpirationDate
        {
            get
            {
                if (CurrentPlan != null)
                {
                    return CurrentPlan.ExpirationDate ?? CurrentPlan.TrialExpirationDate;
                }
                return null;
            }
            set
            {
                // Writes only the paid expiry on the service's current plan, so a current plan
                // must already be loaded before the view sets this.
                if (_pricingPlanService.CurrentPricePlan.ExpirationDate != value)
                {
                    _pricingPlanService.CurrentPricePlan.ExpirationDate = value;
                    OnPropertyChanged("ExpirationDate");
                }
            }
        }

        /// <summary>
        /// Maps a missing future plan to Collapsed so the view can hide that section. It raises no
        /// notification of its own and is refreshed by ApplySaveChangesResult.
        /// </summary>
        public Visibility HaveFuturePlan
        {
            get
            {
                if (_pricingPlanService.FuturePricePlan != null)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public Visibility HaveCurrentPlan
        {
            get
            {
                if (_pricingPlanService.CurrentPricePlan != null)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        public bool ShowPicker
        {
            get { return _showPicker; }
            set
            {
                if (_showPicker != value)
                {
                    _showPicker = value;
                    OnPropertyChanged("ShowPicker");       
                }
            }
        }

        public string UserName
        {
            get { return UserInformation.CurrentUserModel.Name; }
            set
            {
                // Null and unchanged values are ignored, so clearing the box in the view never
                // blanks the stored name. The change waits on the user model until SaveChanges
                // writes it.
                if (value == null || value == UserInformation.CurrentUserModel.Name)
                {
                    return;
                }
                UserInformation.CurrentUserModel.Name = value;
                OnPropertyChanged("UserName");
            }
        }

        public string NicName
        {
            get { return UserInformation.CurrentUserModel.NickName; }
            set
            {
                if (value == null || value == UserInformation.CurrentUserModel.NickName)
                {
                    return;
                }
                UserInformation.CurrentUserModel.NickName = value;
                OnPropertyChanged("NicName");
            }
        }

        public int? Color
        {
            get { return UserInformation.CurrentUserModel.Color; }
            // Unlike name and nickname, a colour change is passed to the user model service's
            // SetColor at once rather than waiting for SaveChanges. The int cast means a value is
            // expected here.
            set
            {
                UserInformation.CurrentUserModel.Color = value;
                _userModelService.SetColor((int)value, null);
                OnPropertyChanged("Color");
            }
        }

        public bool HasSubscribe
        {
            get
            {
                // False when no current plan is loaded, which lets ChangePlan treat a missing plan
                // as unsubscribed.
                return CurrentPlan != null && CurrentPlan.IsSubscribed;
            }
        }

        #endregion
        #region Commands

        public DelegateCommand<object> SaveChangesCommand
        {
            get
            {
                // Created on first access and then reused. CanSaveChanges always returns true, so
                // the command is never disabled.
                return _saveChangesCommand ?? (_saveChangesCommand = new DelegateCommand<object>(SaveChanges, CanSaveChanges));
            }
        }

        private bool CanSaveChanges(object arg)
        {
            return true;
        }

        /// <summary>
        /// The password branch runs only when an old password was typed, so a save with that box
        /// empty updates just the profile fields. A wrong old password or a rejected new one sets
        /// InvalidPasswordMessage, closes the loader and returns without saving anything. On
        /// success the new password is stored as a hash on the user model before SaveChangesToDB
        /// persists it.
        /// </summary>
        private async void SaveChanges(object a)
        {
            LoadersService.ShowTeldeRexLoader(false);
            if (!string.IsNullOrEmpty(OldPassword))
            {
                if (ValidateCurrentPassword(OldPassword))
                {
                    if (ValidateNewPassword(NewPassword, ConfirmNewPassword))
                    {
                        UserInformation.CurrentUserModel.Password = PasswordHash.CreateHash(NewPassword);
                    }
                    else
                    {
                        InvalidPasswordMessage = ErrorResources.InvalidNewPassword;
                        OnPropertyChanged("InvalidPasswordMessage");
                        LoadersService.CloseTeldeRexLoader(false);
                        return;
                    }
                }
                else
                {
                    InvalidPasswordMessage = ErrorResources.InvalidUserPassword;
                    OnPropertyChanged("InvalidPasswordMessage");
                    LoadersService.CloseTeldeRexLoader(false);
                    return;
                }
            }
            // Clearing the fields before the save keeps the typed passwords from staying in
            // memory. The setters raise no notification, so the view only sees the cleared boxes
            // once ApplySaveChangesResult runs.
            ResetDefaultState();
            var result = await _userModelService.SaveChangesToDB();
            ApplySaveChangesResult();
            LoadersService.CloseTeldeRexLoader(false);
            Logger.Debug(ResourceKeys.DebugChangePasswordInfo);
        }

        public DelegateCommand<object> ChangePlanCommand
        {
            get
            {
                return _changePlanCommand ?? (_changePlanCommand = new DelegateCommand<object>(ChangePlan, CanChangePlan));
            }
        }

        private bool CanChangePlan(object arg)
        {
            return true;
        }

        /// <summary>
        /// A subscribed user is sent to the page named by the "CarLinkUrl" app setting, and a blank
        /// setting does nothing. Anyone else gets the plan selection popup, which is given
        /// ApplySaveChangesResult so the bindings refresh after a choice.
        /// </summary>
        private async void ChangePlan(object a)
        {
            if (HasSubscribe)
            {
                var carLink = await _accountService.GetAppSettingByKey("CarLinkUrl");
                if (!string.IsNullOrWhiteSpace(carLink))
                {
                    System.Windows.Browser.HtmlPage.Window.Navigate(new Uri(carLink));
                }
            }
            else
            {
                PopupService.SelectPlanShow(ApplySaveChangesResult);
            }
        }

        public DelegateCommand<object> StartPlanNowCommand
        {
            get
            {
                return _startPlanNowCommand ??
                       (_startPlanNowCommand = new DelegateCommand<object>(StartPlanNow, CanStartPlanNow));
            }
        }

        private bool CanStartPlanNow(object arg)
        {
            return true;
        }

        private async void StartPlanNow(object o)
        {
            var result = await PopupService.ShowNotificationWindow("deleideleidelei",
                "deleideleidelei");
            // None means the window closed without a choice, and only Yes leads on to setting the
            // future plan.
            if (result != DialogResult.None)
            {
                SetFuturePlan(result == DialogResult.Yes);
            }
            
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises a change for every bound property, because the values live in the service and
        /// user model and the view must re-read them after a save or plan change.
        /// </summary>
        private void ApplySaveChangesResult()
        {
            OnPropertyChanged("UserName");
            OnPropertyChanged("NicName");
            OnPropertyChanged("Color");
            OnPropertyChanged("CurrentPlan");
            OnPropertyChanged("FuturePlan");
            OnPropertyChanged("ExpirationDate");
            OnPropertyChanged("OldPassword");
            OnPropertyChanged("NewPassword");
            OnPropertyChanged("ConfirmNewPassword");
            OnPropertyChanged("InvalidPasswordMessage");
            OnPropertyChanged("HaveFuturePlan");
            OnPropertyChanged("HaveCurrentPlan");
            OnPropertyChanged("HasSubscribe");
        }

        private void ResetDefaultState()
        {
            OldPassword = string.Empty;
            NewPassword = string.Empty;
            ConfirmNewPassword = string.Empty;
            InvalidPasswordMessage = string.Empty;
        }

        private bool ValidateCurrentPassword(string previousPassword)
        {
            // Checks the typed plaintext against the hash stored on the user model instead of
            // comparing the strings directly.
            return PasswordHash.ValidatePassword(previousPassword, UserInformation.CurrentUserModel.Password);
        }

        private bool ValidateNewPassword(string newPassword, string confirmNewPassword)
        {
            // Both entries must match exactly and have at least four characters: "abcd" and "abcd"
            // pass, "abc" and "abc" fail, "abcd" and "abce" fail.
            return newPassword == confirmNewPassword && newPassword.Length > 3;
        }
        
        /// <summary>
        /// A false argument, as from a No answer, leaves the plans unchanged. The plan properties
        /// are not re-raised here.
        /// </summary>
        private void SetFuturePlan(bool a)
        {
            if (a)
            {
                _pricingPlanService.SetFuturePlan(UserInformation.CurrentUserModel.UserId);
            }
            
        }

        #endregion
        
    }
}
