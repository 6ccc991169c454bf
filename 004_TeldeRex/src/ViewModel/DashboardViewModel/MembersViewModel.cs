/*
 * Drives a project's members tab, which shows team users and reviewers taken from the base class.
 * Members can be added by e-mail through a dialog, removed, or switched between the editor and
 * reviewer roles. Adding a member or changing a role first asks the payment validator whether the
 * signed-in user's plan allows one more editor or reviewer, and shows a validation popup if it
 * does not. Only after the subscription service succeeds does the code change Project.Settings.
 * UpdateLists then raises change notifications so the bound lists and their visibility flags
 * refresh. The constructor resolves every service from the service locator, so they must be
 * registered before this view model is created.
 */
using Common;
using Common.Communication;
using Common.Constants;
using Common.IServices;
using Common.Services;
using TeldeRex.Dialogs.ProjectSubscriptionsPopup;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.ProjectEventArgs;
using TeldeRex.RIA.Services.Web.Enum;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Linq;
using System.Windows;
using TeldeRex.RIA.Services.Web.DTO;
using System.Security;
using StaticInformation = Common.StaticInformation;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    ///<summary>
    ///ViewModel for members
    ///</summary>
    public class MembersViewModel : ProjectBaseViewModel
    {
        /// <summary>
        /// Resolved once in the constructor and used by every command; none of these services is
        /// replaced later.
        /// </summary>
        private readonly IProjectSubscriptionService _projectSubscriptionService;
        private readonly IUserModelService _userModelService;
        private readonly IPaymentValidator _paymentValidator;
        private readonly IPopupService _popupService;
        /// <summary>
        /// Holds the most recently opened add-member dialog; each new open replaces it and
        /// subscribes the handler to the new instance only.
        /// </summary>
        private AddNewUserToTeam _addNewUserToTeam;
        private DelegateCommand _addNewMemberCommand;
        private DelegateCommand<object> _removeUser;
        private DelegateCommand<object> _removeReviewer;
        private DelegateCommand<object> _changeUserRoleToEditors;
        private DelegateCommand<object> _changeUserRoleToReviewers;

        ///<summary>
        /// MembersViewModel class constructor 
        ///</summary>
        public MembersViewModel()
        {
            _projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();
            _userModelService = ServiceLocator.Current.GetInstance<IUserModelService>();
            _paymentValidator = ServiceLocator.Current.GetInstance<IPaymentValidator>();
            _popupService = ServiceLocator.Current.GetInstance<IPopupService>();
            // The log messages are in Russian and are kept as written.
            Logger.Info("Создание модели представлений для вкладки участники");
        }

        ///<summary>
        /// Visibility of the team users line
        ///</summary>
        public Visibility IsUserLineVisible
        {
            get
            {
                // Collapsed when the list is null or empty, so an empty team hides its line
                // instead of showing an empty header.
                if (ProjectTeamUsers != null && ProjectTeamUsers.Count != 0)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        public Visibility IsReviewerLineVisible
        {
            get
            {
                // The same rule as IsUserLineVisible, applied to the reviewers list.
                if (ProjectTeamReviewers != null && ProjectTeamReviewers.Count != 0)
                    return Visibility.Visible;
                return Visibility.Collapsed;
            }
        }

        ///<summary>
        ///Add new user to the team command
        ///</summary>
        public DelegateCommand AddNewMemberCommand
        {
            // Created on first access and cached, so every binding shares one command instance.
            get { return _addNewMemberCommand ?? (_addNewMemberCommand = new DelegateCommand(AddNewMemberOperation)); }
        }

        private void AddNewMemberOperation()
        {
            // The dialog gets the current team list, and its bindings resolve against this view
            // model.
            _addNewUserToTeam = new AddNewUserToTeam(ProjectTeamUsers) { DataContext = this };
            // The handler is attached to each new dialog instance, so only the dialog that raises
            // AddUser triggers the invitation flow.
            _addNewUserToTeam.AddUser += OnAddNewTeactUser;
            _addNewUserToTeam.Show();
            Logger.Debug("Открыто диалоговое окно для добавления нового участника в команду");
        }

        ///<summary>
        ///Remove user from the team command
        ///</summary>
        public DelegateCommand<object> RemoveUserCommand
        {
            get
            {
                // The can-execute predicate disables the command for a null parameter.
                return _removeUser ?? (_removeUser = new DelegateCommand<object>(RemoveUserOperation,
                                                                                          a => a != null));
            }
        }

        ///<summary>
        ///Remove user method
        ///</summary>
        private void RemoveUserOperation(object a)
        {
            // The parameter is expected to be a boxed Guid; any other type gives a null id,
            // nothing matches, and the method returns without changes.
            var id = a as Guid?;
            var user = ProjectTeamUsers.FirstOrDefault(c => id!=null && c.UserID == id);
            if (user == null)
                return;
            // The local settings change before the server call; RemoveUserFromTeamList then
            // deletes on the server and refreshes the lists in its callback.
            Project.Settings.RemoveTeamUser(user);
            RemoveUserFromTeamList(user);
            Logger.Debug("Из списка пользователей команды удален пользователь");
        }

        ///<summary>
        ///Remove user from the guest list command
        ///</summary>
        public DelegateCommand<object> RemoveReviewerCommand
        {
            get { return _removeReviewer ?? (_removeReviewer = new DelegateCommand<object>(RemoveReviewerOperation,
                                                                                          a => a != null)); }
        }

        private void RemoveReviewerOperation(object a)
        {
            var id = a as Guid?;
            var user = ProjectTeamReviewers.FirstOrDefault(c => id != null && c.UserID == id);
            if (user == null)
                return;
            // Reviewers are removed through the same RemoveTeamUser and server path as editors.
            Project.Settings.RemoveTeamUser(user);
            RemoveUserFromTeamList(user);
            Logger.Debug("Из списка пользователей наблюдателей удален пользователь");
        }

        ///<summary>
        ///Move user to the user list from guest list command
        ///</summary>
        public DelegateCommand<object> MoveToUsersCommand
        {
            get { return _changeUserRoleToEditors ?? (_changeUserRoleToEditors = new DelegateCommand<object>
                (
                async a =>
                {
                    try
                    {
                        // Unlike the remove commands, this parameter is the UserModel itself, not
                        // its id; a non-UserModel argument ends the command silently.
                        var user = a as UserModel;
                        if (user == null)
                            return;
                        // The limit is checked against the signed-in user's plan, not against the
                        // member being moved.
                        var result = await _paymentValidator.ValidateEditorsCount(StaticInformation.UserInformation.CurrentUserModel.UserId);
                        if (result == false)
                        {
                            // Moving to editors reports LimitExceeded_77, while the reviewer paths
                            // report FunctionalityRestricted_60.
                            _popupService.ShowValidationmessage(PaymentValidationResult.LimitExceeded_77);
                            return;
                        }
                        var result2 = await _projectSubscriptionService.ChangeUserRole(user.UserID,UserRoleConstants.EDITOR_ID, Project.ProjectID);
                        // Both flags must be true; otherwise the command ends with no popup and
                        // the local role stays as it was.
                        if (result2.Result == false || result2.Successful == false)
                            return;
                        // The local role changes only after the server confirms, which keeps the
                        // lists in step with the server.
                        Project.Settings.ChangeRole(user, UserRoleConstants.EDITOR_ID);
                        UpdateLists();
                        Logger.Debug("Пользователю измененил роль на редактора, команде подкинули кнопку");
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the validator or the service are logged here and not
                        // rethrown, so a failed call leaves the lists unchanged.
                        Logger.ErrorException("Не удалось изменить роль учасника. Exception:", e);
                    }
                }
                , a => a != null)); }
        }

        ///<summary>
        ///Move user to the guest list from the user list
        ///</summary>
        public DelegateCommand<object> MoveToReviewersCommand
        {
            get { return _changeUserRoleToReviewers ?? (_changeUserRoleToReviewers = new DelegateCommand<object>
                (
                async a =>
                {
                    try
                    {
                        var user = a as UserModel;
                        if (user == null)
                            return;
                        // The reviewer quota is checked the same way as the editor quota in
                        // MoveToUsersCommand.
                        var result = await _paymentValidator.ValidateReviewersCount(StaticInformation.UserInformation.CurrentUserModel.UserId);
                        if (result == false)
                        {
                            _popupService.ShowValidationmessage(PaymentValidationResult.FunctionalityRestricted_60);
                            return;
                        }
                        // The role change is requested for the current project only.
                        var result2 = await _projectSubscriptionService.ChangeUserRole(user.UserID, UserRoleConstants.REVIEWER_ID, Project.ProjectID);
                        if (result2.Result == false || result2.Successful == false)
                            return;
                        Project.Settings.ChangeRole(user, UserRoleConstants.REVIEWER_ID);
                        UpdateLists();
                        Logger.Debug("Пользователь изменил роль на наблюдателя");
                    }
                    catch (Exception e)
                    {
                        Logger.ErrorException("Роли участника не были измееены. Exception", e);
                    }
                }
                , a => a != null)); }
        }

        ///<summary>
        ///Send invitation to user after added to the team
        ///</summary>
        private async void OnAddNewTeactUser(object a, AddUserEventArgs addUser)
        {
            // Quota validation runs before any server call; for example, adding a reviewer when
            // ValidateReviewersCount returns false shows FunctionalityRestricted_60 and sends
            // nothing.
            var validationresult = await ValidatePaymentForTeamUsers(addUser);
            if (validationresult != PaymentValidationResult.OK_000_Дополнительные_условия_отсутствуют)
            {
                _popupService.ShowValidationmessage(validationresult);
                return;
            }
            try
            {
                var result = await _projectSubscriptionService.AddUserToTeamByEmail(addUser.Email, addUser.Role, Project.ProjectID);
                // A null result or a failed call ends the handler silently, with no message to the
                // user.
                if (result.Result == null || result.Successful == false)
                    return;
                // When IsTempUser is true, only a notification is shown and the member is not
                // added to the local team list; otherwise the member is added locally.
                if (result.Result.IsTempUser)
                {
                    InviteExistedUser(result.Result);
                    
                }
                else {
                    NewCreatedUser(result.Result);
                }
            }
            catch (Exception e)
            {
                Logger.ErrorException("Не удалось отправить приглашение. Exception:", e);
            }
        }

        /// <summary>
        /// Role code 4 checks the reviewer quota and code 3 the editor quota; any other code skips
        /// validation and returns OK. For example, role 3 with ValidateEditorsCount false yields
        /// FunctionalityRestricted_60.
        /// </summary>
        private async System.Threading.Tasks.Task<PaymentValidationResult> ValidatePaymentForTeamUsers(AddUserEventArgs addUser)
        {
            var validationresult = PaymentValidationResult.OK_000_Дополнительные_условия_отсутствуют;
            switch (addUser.Role)
            {
                case 4:
                    var result = await _paymentValidator.ValidateReviewersCount(StaticInformation.UserInformation.CurrentUserModel.UserId);
                    if (!result)
                        validationresult = PaymentValidationResult.FunctionalityRestricted_60;
                    break;
                case 3:
                    var result2 = await _paymentValidator.ValidateEditorsCount(StaticInformation.UserInformation.CurrentUserModel.UserId);
                    if (!result2)
                        validationresult = PaymentValidationResult.FunctionalityRestricted_60;
                    break;
            }
            return validationresult;
        }

        /// <summary>
        /// Called without await from OnAddNewTeactUser, so exceptions thrown here are not caught by
        /// that handler's try block.
        /// </summary>
        private async void NewCreatedUser(TeamUserDTO newUser)
        {
            // A null UserId from the server becomes Guid.Empty, so removing that member later
            // would search for Guid.Empty.
            var user = new UserModel
                           {UserID = newUser.UserId ?? Guid.Empty, 
                            UserName = newUser.UserName,
                            UserEmailAddress = newUser.Email,
                            FriendlyName = newUser.FriendlyName,
                            UserRoleID = newUser.UserRoleId};
            // The member is added to the settings and the lists refresh before the notification
            // window opens.
            Project.Settings.AddTeamUser(user);
            UpdateLists();
            await _popupService.ShowNotificationWindow("Новые участники команды", "На указанный Вами e-mail отправлено имя пользователя для доступа к TeldeRex с инструкцией, как активировать учетную запись.");
            Logger.Debug("Новому пользователю отправлено приглашение по E-mail с предложением активировать учетную запись");
        }

        /// <summary>
        /// The DTO argument is not read; the method only tells the user an invitation was e-mailed.
        /// </summary>
        private async void InviteExistedUser(TeamUserDTO newUser)
        {
            await _popupService.ShowNotificationWindow("Соавтор проекта", "Пользователю отправлено приглашение по E-mail");
        }

        /// <summary>
        /// The visibility properties are raised together with the lists because their getters are
        /// computed from the list counts.
        /// </summary>
        private void UpdateLists()
        {
            OnPropertyChanged("ProjectTeamUsers");
            OnPropertyChanged("ProjectTeamReviewers");
            OnPropertyChanged("IsUserLineVisible");
            OnPropertyChanged("IsReviewerLineVisible");
        }

        private void RemoveUserFromTeamList(UserModel user)
        {
            // The refresh runs in the service callback once the server delete finishes; re-raising
            // CanExecuteChanged makes controls bound to the add command query it again.
            _projectSubscriptionService.DeleteUserFromTeamList(user.UserID, Project.ProjectID, e =>
                {
                    UpdateLists();
                    AddNewMemberCommand.RaiseCanExecuteChanged();
                });
        }
    }
}
