/*
 * Drives an upgrade prompt whose button text and message follow the sign-in state. The constructor
 * sets the signed-out texts and subscribes to the static UserInformation login and
 * logout-completed events, and their handlers swap the resource strings and raise
 * ShowUpgradeNowPart again. The command opens plan selection for an authorized user and otherwise
 * publishes a sign-in request. ShowUpgradeNowPart is recomputed from the current user model on
 * each read, so bindings refresh it only when a handler raises its change.
 */
using System;
using Microsoft.Practices.Prism.Commands;
using TeldeRex.ViewModel.Base;


namespace TeldeRex.ViewModel.EditorViewModel
{
    public class FreePlanUpgradeNowViewModel : BaseViewModel
    {
        public FreePlanUpgradeNowViewModel()
        {
            // The signed-out texts are set even if a user is already logged in, and they switch
            // only once UserLogged fires.
            ButtonContent = global::Common.Assets.Resources.DialogMessageResources.UpgrateNow_Login_ButtonContent;
            Message = global::Common.Assets.Resources.DialogMessageResources.UpgrateNow_Login_Message;
            global::Common.StaticInformation.UserInformation.UserLogged += UserInformation_UserLogged;

            global::Common.StaticInformation.UserInformation.UserLoggedOutCompleted += UserInformation_UserLoggedOutCompleted;
           
        }

        void UserInformation_UserLoggedOutCompleted(object sender, EventArgs e)
        {
            ButtonContent = global::Common.Assets.Resources.DialogMessageResources.UpgrateNow_Login_ButtonContent;
            Message = global::Common.Assets.Resources.DialogMessageResources.UpgrateNow_Login_Message;
            // Only ShowUpgradeNowPart needs an explicit notice here, because the ButtonContent and
            // Message setters already raise their own changes.
            OnAllPropertiesChanged();
        }

        void UserInformation_UserLogged(object sender, EventArgs e)
        {
            ButtonContent = global::Common.Assets.Resources.DialogMessageResources.UpgrateNow_ButtonContent;
            Message = global::Common.Assets.Resources.DialogMessageResources.UpgrateNow_Message;
            OnAllPropertiesChanged();
        }

        private DelegateCommand _upgradeNowCommand;
        public DelegateCommand UpgradeNowCommand
        {
            get
            {
                // The command is built on first read and reused after that, so every binding
                // shares one instance.
                return _upgradeNowCommand ??
                       (_upgradeNowCommand = new DelegateCommand(OnCommandUpgradeNowExecute));
            }
        }

        public bool ShowUpgradeNowPart
        {
            // Shown for signed-out users, for unauthorized users and for users on the "Free Plan",
            // compared ignoring case as PopupService compares it.
            get { return global::Common.StaticInformation.UserInformation.CurrentUserModel == null || !global::Common.StaticInformation.UserInformation.CurrentUserModel.IsAuthorized || string.Equals(global::Common.StaticInformation.UserInformation.CurrentUserModel.UserpricePlan, "Free Plan", StringComparison.OrdinalIgnoreCase); }
            
        }

        private string _buttonContent;
        public string ButtonContent
        {
            get { return _buttonContent; }
            set
            {
                _buttonContent = value;
                OnPropertyChanged("ButtonContent");
            }
        }

        private string _message;
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                OnPropertyChanged("Message");
            }
        }





        private void OnCommandUpgradeNowExecute()
        {
           
            // An authorized user reaches plan selection whatever plan they hold. A null user model
            // or an unauthorized user is sent to sign in, with an empty string as the event
            // payload.
            if (global::Common.StaticInformation.UserInformation.CurrentUserModel != null && global::Common.StaticInformation.UserInformation.CurrentUserModel.IsAuthorized)
            {
                PopupService.SelectPlanShow();
            }
            else
            {
                global::Common.Communication.Messenger.Current.GetEvent<global::Common.Communication.MessegeEvent.ShowSignInWindowEvent>().Publish(string.Empty);
            }
        }

        private void OnAllPropertiesChanged()
        {
            OnPropertyChanged("ShowUpgradeNowPart");
        }
    }
}
