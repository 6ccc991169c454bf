/*
 * Holds FTP connection values and backup-schedule values for a project's settings as plain get/set
 * properties over private fields. Unlike ProjectModel and SettingsModel, none of its setters calls
 * OnPropertyChanged, so bound views are not told when a value changes. SettingsModel creates one
 * instance in its constructor.
 */
using System;
using Common.baseModel;


namespace Common.Models
{
    public class FtpSettingsModel:BaseModel
    {
        private string login;

        private string password;

        private string adress;
         

        /// <summary>
        /// Nullable, so a new instance starts with no recurrence, last backup or automatic flag
        /// rather than 0, DateTime.MinValue or false.
        /// </summary>
        private double? backupRecurrence;

        private DateTime? lastBackup;

        private bool? automaticBackup;


        public string FTPUserLogin
        {
            get { return login; }
            set { login = value; }
        }
        public string FTPUserPassword
        {
            get { return password; }
            set { password = value; }
        }
        public string FTPAdress
        {
            get { return adress; }
            set { adress = value; }
        }
        public double? BackupRecurrence
        {
            get { return backupRecurrence; }
            set { backupRecurrence = value; }
        }
        public DateTime? LastBackup
        {
            get { return lastBackup; }
            set { lastBackup = value; }
        }
        public bool? AutomaticBackup
        {
            get { return automaticBackup; }
            set { automaticBackup = value; }
        }
    }
}
