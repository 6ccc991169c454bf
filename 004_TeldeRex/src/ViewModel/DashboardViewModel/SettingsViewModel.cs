/*
 * Backs a project settings screen by exposing the current Project's name, FTP backup settings,
 * public share link and local-save flag as bindable properties that read and write straight
 * through to the Project object. Commands drive the remote work: saving renames the project and,
 * when automatic backup is on, tests the FTP connection and saves the FTP settings from the test's
 * callback. Backup fetches the project data from the server before handing it to the FTP factory,
 * and restore saves what comes back from FTP into the database. All results arrive in callbacks or
 * async void handlers, so failures end in log entries or popups rather than exceptions to the
 * caller.
 */
using System;
using System.Windows;
using Common;
using Common.Assets.Resources;
using Common.Services;
using Common.IServices;
using Common.StaticInformation;
using static CommonWebService.ServiceFactory;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Helpers;
using TeldeRex.ObjectModel;
using TeldeRex.RIA.Services.Web.DTO;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    public class SettingsViewModel : ProjectBaseViewModel
    {
        /// <summary>
        /// Both services are resolved once in the constructor and shared by every command handler
        /// and callback below.
        /// </summary>
        readonly IUserProjectService _userProjectService;
        readonly IProjectSubscriptionService _projectSubscriptionService;
        private DelegateCommand _saveChangesCommand;
        private DelegateCommand _createBackupCommand;
        private DelegateCommand _restoreCommand;
        private DelegateCommand _sharePublicLinkCommand;
        private DelegateCommand _unSharePublicLinkCommand;
        private DelegateCommand _copyPublicLinkCommand;
        /// <summary>
        /// Kept only in this view model; unlike the other flags it is never written to the Project.
        /// </summary>
        private bool _enableFTP;

        public SettingsViewModel()
        {
            // Both services must be registered with the service locator before this view model is
            // constructed.
            _userProjectService = ServiceLocator.Current.GetInstance<IUserProjectService>();
            _projectSubscriptionService = ServiceLocator.Current.GetInstance<IProjectSubscriptionService>();

            TeldeRex.ObjectModel.Base.Model.Logger.Info("SettingsViewModel created");
        }

        #region properties

        /// <summary>
        /// The setter writes to the Project without raising a change notification.
        /// </summary>
        public string ProjectName
        {
            get { return Project.ProjectName; }
            set { Project.ProjectName = value; }
        }

        public string FTPUserLogin
        {
            get { return Project.Settings.FtpSettings.FTPUserLogin; }
            set
            {
                // The comparison uses the untrimmed value, so assigning "abc " when "abc" is
                // stored still writes "abc" and raises the notification. A null value throws at
                // Trim unless the stored value is already null.
                if (Project.Settings.FtpSettings.FTPUserLogin == value)
                    return;
                Project.Settings.FtpSettings.FTPUserLogin = value.Trim();
                OnPropertyChanged("FTPUserLogin");
            }
        }

        public string FTPUserPassword
        {
            get { return Project.Settings.FtpSettings.FTPUserPassword; } 
            set
            {
                if (Project.Settings.FtpSettings.FTPUserPassword == value)
                    return;
                Project.Settings.FtpSettings.FTPUserPassword = value.Trim();
                OnPropertyChanged("FTPUserPassword");
            }
        }

        public string FTPAdress
        {
            get { return Project.Settings.FtpSettings.FTPAdress; }
            set
            {
                if (Project.Settings.FtpSettings.FTPAdress == value)
                    return;
                Project.Settings.FtpSettings.FTPAdress = value.Trim();
                OnPropertyChanged("FTPAdress");
            }
        }

        public DateTime? FTPLastBackup
        {
            get { return Project.Settings.FtpSettings.LastBackup; }
            set
            {
                if (Project.Settings.FtpSettings.LastBackup == value)
                    return;

                Project.Settings.FtpSettings.LastBackup = value;
                OnPropertyChanged("FTPLastBackup");
            }
        }

        /// <summary>
        /// Packs two values into one number: whole days in the integer part and hours in the first
        /// decimal digit, so 3.2 means 3 days and 2 hours.
        /// </summary>
        public double? FTPBackupRecurrence
        {
            get { return Project.Settings.FtpSettings.BackupRecurrence; }
            set
            {
                if (Project.Settings.FtpSettings.BackupRecurrence == value)
                    return;
                Project.Settings.FtpSettings.BackupRecurrence = value;
                OnPropertyChanged("FTPBackupRecurrence");
            }
        }

        public int FTPBackupRecurrenceDays
        {
            get
            {
                // Truncates toward zero, so 3.2 gives 3 and null gives 0.
                return (int) (FTPBackupRecurrence ?? 0);
            }
            set
            {
                // Rebuilds the packed value from the new days and the current hours, e.g. days 5
                // with hours 2 gives 5.2. Only this property and FTPBackupRecurrence raise
                // notifications.
                FTPBackupRecurrence = value + (double)FTPBackupRecurrenceHours/10;
                OnPropertyChanged("FTPBackupRecurrenceDays");
            }
        }

        public int FTPBackupRecurrenceHours
        {
            get
            {
                // Shifts the first decimal digit into the units place and keeps it, e.g. 3.2 gives
                // 32 and then 2.
                return (int)((FTPBackupRecurrence ?? 0) * 10)%10;
            }
            set
            {
                // Hours above 9 carry into the days: setting 12 on 3 days stores 4.2, which reads
                // back as 4 days and 2 hours.
                FTPBackupRecurrence = FTPBackupRecurrenceDays + (double)value/10;
                OnPropertyChanged("FTPBackupRecurrenceHours");
            }
        }

        public bool AutomaticBackup
        {
            // A null setting reads as false. The setter compares against the nullable value, so
            // assigning false over null still stores false and notifies.
            get { return Project.Settings.FtpSettings.AutomaticBackup ?? false; }
            set
            {
                if (Project.Settings.FtpSettings.AutomaticBackup != value)
                {
                    Project.Settings.FtpSettings.AutomaticBackup = value;
                    OnPropertyChanged("AutomaticBackup");
                }
            }
        }

        public bool EnableFTP
        {
            get { return _enableFTP; }
            set
            {
                if (_enableFTP == value)
                    return;
                _enableFTP = value;
                OnPropertyChanged("EnableFTP");
            }
        }

        public bool CanCreateFTP
        {
            // Read-only and never notified, so it reflects the user model at the time the binding
            // reads it.
            get { return UserInformation.CurrentUserModel.AllowFtpBackup; }
        }

        /// <summary>
        /// All three fields must be non-blank. Save checks this only when automatic backup is on,
        /// while backup and restore check it every time.
        /// </summary>
        private bool AreFtpSettingsValid()
        {
            return !String.IsNullOrWhiteSpace(FTPAdress) &&
                   !String.IsNullOrWhiteSpace(FTPUserLogin) &&
                   !String.IsNullOrWhiteSpace(FTPUserPassword);
        }

        public string PublicProjectLink
        {
            get { return Project.PublicLink; }
            set
            {
                // Notifies on every assignment, even when the link is unchanged.
                Project.PublicLink = value; 
                OnPropertyChanged("PublicProjectLink");
            }
        }

        public bool IsShared
        {
            get { return Project.IsPublic; }
            set
            {
                Project.IsPublic = value;
                OnPropertyChanged("IsShared");
            }
        }

        public bool AllowLocalSave
        {
            get { return Project.Settings.AllowLocalSave; }
            set
            {
                Project.Settings.AllowLocalSave = value;
                OnPropertyChanged("AllowLocalSave");
            }
        }


        #endregion

        #region commands

        public DelegateCommand SaveChangesCommand
        {
            get
            {
                // Each command is created on first access and the same instance is returned
                // afterwards.
                return _saveChangesCommand ??
                       (_saveChangesCommand = new DelegateCommand(InternalSave));
            }
        }

        private async void InternalSave()
        {
            // Blank FTP fields block the whole save, including the rename, only when automatic
            // backup is enabled.
            if (AutomaticBackup && !AreFtpSettingsValid())
            {
                await PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowProhectSettingFeildFild, DialogMessageResources.NotificationChildWindowTitle);
                return;
            }

            // The FTP settings are persisted only in ChangeMethod after a successful test, so with
            // automatic backup off they are not saved here.
            if (AutomaticBackup)
                FtpServiceFactory.TestFTP(FTPUserLogin, FTPUserPassword, FTPAdress, this, ChangeMethod);

            // The rename runs without waiting for the FTP test, and its result is not checked.
            var result = await _userProjectService.RenameProject(Project.ProjectID, Project.ProjectName);
        }

        public DelegateCommand CreateBackupCommand
        {
            get
            {
                return _createBackupCommand ??
                       (_createBackupCommand = new DelegateCommand(CreateBackup, CanCreateBackup));
            }
        }

        private bool CanCreateBackup()
        {
            // Always true, so the backup command is always enabled and validation happens inside
            // CreateBackup.
            return true;
        }

        async void CreateBackup()
        {
            if (AreFtpSettingsValid())
            {
                Logger.Info("Backing up...");
                // The backup is built from the server's stored project data, not from the
                // in-memory Project.
                RequestResult<ProjectDataDTO> proj = await _userProjectService.GetProjectData(Project.ProjectID);
                // If the fetch fails or returns no result, nothing is uploaded and no message is
                // shown.
                if (proj.Successful && proj.Result != null)
                FtpServiceFactory.SaveBackupOnFTP(Project.ProjectID, 
                    proj.Result.ProjectData, 
                    Project.ProjectName, 
                    FTPUserLogin, 
                    FTPUserPassword, 
                    FTPAdress,
                    this, 
                    OnBackupCompleated);
            }
            else
                await PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowProhectSettingFeildFild, DialogMessageResources.NotificationChildWindowTitle);
        }

        public DelegateCommand RestoreCommand
        {
            get
            {
                return _restoreCommand ??
                       (_restoreCommand = new DelegateCommand(RestoreBackup));
            }
        }

        async void RestoreBackup()
        {
            if (AreFtpSettingsValid())
            {
                Logger.Info("Restoring...");
                // Nothing is loaded here; the downloaded content is handled in
                // OnRestoreCompleated.
                FtpServiceFactory.LoadBackupFromFTP(Project.ProjectID,
                    Project.ProjectName,
                    FTPUserLogin,
                    FTPUserPassword,
                    FTPAdress,
                    this,
                    OnRestoreCompleated);
            }
            else
                await PopupService.ShowNotificationWindow(DialogMessageResources.NotificationChildWindowProhectSettingFeildFild, DialogMessageResources.NotificationChildWindowTitle);
        }


        public DelegateCommand SharePublicLinkCommand
        {
            get
            {
                return _sharePublicLinkCommand ??
                       (_sharePublicLinkCommand = new DelegateCommand(SharePublicLink));
            }
        }

         async void SharePublicLink(){
            var result = await _projectSubscriptionService.ShareMockup(Project.ProjectID);
            // Failure or a null link leaves the current link and shared state unchanged, without a
            // message.
            if (!result.Successful || result.Result == null) 
                return;
            PublicProjectLink = result.Result;
            IsShared = true;
        }

        public DelegateCommand UnSharePublicLinkCommand
        {
            get
            {
                return _unSharePublicLinkCommand ??
                       (_unSharePublicLinkCommand = new DelegateCommand(UnSharePublicLink));
            }
        }

         async void UnSharePublicLink(){
                RequestResult<bool> result = await _projectSubscriptionService.RetainMockup(Project.ProjectID);
                // The link is cleared only when the call succeeds and the service returns true.
                if (!result.Successful || !result.Result) 
                    return;
                PublicProjectLink = string.Empty;
                IsShared = false;
        }

        public DelegateCommand CopyPublicLinkCommand
        {
            get
            {
                return _copyPublicLinkCommand ??
                       (_copyPublicLinkCommand = new DelegateCommand(CopyPublicLink));
            }
        }

        private void CopyPublicLink()
        {
            // A blank link is ignored, so copying before sharing does nothing.
            if (string.IsNullOrWhiteSpace(PublicProjectLink)) return;

            try
            {
                Clipboard.SetText(PublicProjectLink);
            }
            catch (Exception exc)
            {
                // Clipboard failures are logged at info level and not rethrown, so the command
                // never throws from here.
                Logger.InfoException("Can't set text to clipboard", exc);
            }
        }

        #endregion

        #region methods
        private async void OnRestoreCompleated(string result)
        {
            // Deserialization only checks that the downloaded text parses as a Project. The raw
            // text, encoded as UTF-8, is what gets saved, and the in-memory Project is not
            // replaced. If it does not parse, nothing is saved or logged.
            var project = Serializer.DeSerialize<Project>(result);

            if (project != null)
            {
                RequestResult<ProjectItemDTO> requestResult = await _userProjectService.SaveToDB(Project.ProjectID, 
                System.Text.Encoding.UTF8.GetBytes(result), null);
                // Success requires both a successful request and a non-null item. Otherwise only
                // an error is logged, with no popup.
                if (requestResult.Result != null && requestResult.Successful)
                {
                    Logger.Info("FTP restoration compleated succesfully");
                    await PopupService.ShowNotificationWindow( DialogMessageResources.NotificationChildWindowProhectSettingRestoredSuccesfully, DialogMessageResources.NotificationChildWindowTitle);
                }
                else
                {
                    Logger.Error( "FTP restoration error");
                }
            }
        }
        private async void OnBackupCompleated(string result)
        {
            // Any result starting with "Error" counts as a failed backup; every other string
            // counts as success.
            if (result.StartsWith("Error"))
            {
                Logger.Error("FTP backup error");
            }
            else
            {
                // Stores local time in the project's FTP settings through the property, which also
                // raises its notification.
                FTPLastBackup = DateTime.Now;
                Logger.Info("FTP backup compleated succesfully");
                await PopupService.ShowNotificationWindow( DialogMessageResources.NotificationChildWindowProhectSettingBeckupSuccesfully, DialogMessageResources.NotificationChildWindowTitle);
            }
        }
        /// <summary>
        /// Called back by the FTP connection test started in InternalSave, with true when the
        /// connection works.
        /// </summary>
        private async void ChangeMethod(bool result)
        {
            if (result)
            {
                Logger.Info("FTP connection test compleated succesfully");
                // Sends the whole FTP settings object, including the trimmed login, password and
                // address and the recurrence value.
                var ftpresult = await _userProjectService.SaveFtpSettings(Project.ProjectID, Project.Settings.FtpSettings.ToFtpSettingsDTO());
                if (ftpresult.Successful && ftpresult.Result)
                    await PopupService.ShowNotificationWindow( DialogMessageResources.ProfileSettingsSavedSuccessfully, DialogMessageResources.SaveNotificationTitle);
                else
                    Logger.Error("FTP settings save error");
            }
            else
            {
                // A failed test is only logged at debug level, so the user sees no message and the
                // settings stay unsaved.
                Logger.Debug( "FTP connection test error");
            }
        }
        #endregion

    }
}
