/*
 * Carries backup and FTP connection settings as a ComplexObject data contract: a nullable flag, a
 * nullable double, three strings and a nullable timestamp, each serialized because it is marked
 * DataMember. Each property keeps a private backing field, and every real change goes through the
 * same steps in the same order: partial changing hook, RaiseDataMemberChanging, ValidateProperty,
 * field write, RaiseDataMemberChanged, partial changed hook. The constructor only calls OnCreated,
 * so any further setup lives in another part of the partial class.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows;
    
    
    /// <summary>
    /// The 'FtpSettingsDTO' DomainService Query method return type class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class FtpSettingsDTO : ComplexObject
    {
        /// <summary>
        /// Backing fields start at their type defaults, null for every field here, so a fresh
        /// instance holds no values until a setter assigns them.
        /// </summary>
        private System.Nullable<bool> _AutomaticBackup;
        private System.Nullable<double> _BackupRecurrence;
        private string _FTPAdress;
        private string _FTPUserLogin;
        private string _FTPUserPassword;
        private System.Nullable<System.DateTime> _LastBackup;
        
        #region Extensibility Method Definitions
        
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// Each property has a Changing hook that receives the proposed value before any
        /// notification and a Changed hook that runs after the write; if no other part of the class
        /// implements them, these calls do nothing.
        /// </summary>
        partial void OnAutomaticBackupChanging(System.Nullable<bool> value);
        partial void OnAutomaticBackupChanged();
        partial void OnBackupRecurrenceChanging(System.Nullable<double> value);
        partial void OnBackupRecurrenceChanged();
        partial void OnFTPAdressChanging(string value);
        partial void OnFTPAdressChanged();
        partial void OnFTPUserLoginChanging(string value);
        partial void OnFTPUserLoginChanged();
        partial void OnFTPUserPasswordChanging(string value);
        partial void OnFTPUserPasswordChanged();
        partial void OnLastBackupChanging(System.Nullable<System.DateTime> value);
        partial void OnLastBackupChanged();
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FtpSettingsDTO"/> class.
        /// </summary>
        public FtpSettingsDTO()
        {
            // OnCreated runs after the field defaults are in place, so an implementation that
            // assigns properties here goes through the normal setters and raises their
            // notifications.
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets or sets the 'AutomaticBackup' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<bool> AutomaticBackup
        {
            get
            {
                return this._AutomaticBackup;
            }
            set
            {
                // Lifted nullable comparison: null equals null, and null differs from false, so
                // going from null to false runs the full sequence while assigning false a second
                // time raises nothing and skips validation.
                if ((this._AutomaticBackup != value))
                {
                    this.OnAutomaticBackupChanging(value);
                    this.RaiseDataMemberChanging("AutomaticBackup");
                    // Validation runs while the old value is still in the field, so anything that
                    // reads AutomaticBackup during validation sees the previous value.
                    this.ValidateProperty("AutomaticBackup", value);
                    this._AutomaticBackup = value;
                    this.RaiseDataMemberChanged("AutomaticBackup");
                    this.OnAutomaticBackupChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BackupRecurrence' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<double> BackupRecurrence
        {
            get
            {
                return this._BackupRecurrence;
            }
            set
            {
                // Double comparison follows IEEE rules: NaN never equals itself, so assigning NaN
                // while NaN is stored still counts as a change and raises the notifications each
                // time.
                if ((this._BackupRecurrence != value))
                {
                    this.OnBackupRecurrenceChanging(value);
                    this.RaiseDataMemberChanging("BackupRecurrence");
                    this.ValidateProperty("BackupRecurrence", value);
                    this._BackupRecurrence = value;
                    this.RaiseDataMemberChanged("BackupRecurrence");
                    this.OnBackupRecurrenceChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FTPAdress' value.
        /// </summary>
        [DataMember()]
        public string FTPAdress
        {
            get
            {
                return this._FTPAdress;
            }
            set
            {
                // String inequality compares contents, not references, so assigning an equal
                // string from another source is ignored; null and the empty string count as
                // different values.
                if ((this._FTPAdress != value))
                {
                    this.OnFTPAdressChanging(value);
                    this.RaiseDataMemberChanging("FTPAdress");
                    this.ValidateProperty("FTPAdress", value);
                    this._FTPAdress = value;
                    this.RaiseDataMemberChanged("FTPAdress");
                    this.OnFTPAdressChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FTPUserLogin' value.
        /// </summary>
        [DataMember()]
        public string FTPUserLogin
        {
            get
            {
                return this._FTPUserLogin;
            }
            set
            {
                if ((this._FTPUserLogin != value))
                {
                    this.OnFTPUserLoginChanging(value);
                    this.RaiseDataMemberChanging("FTPUserLogin");
                    this.ValidateProperty("FTPUserLogin", value);
                    this._FTPUserLogin = value;
                    this.RaiseDataMemberChanged("FTPUserLogin");
                    this.OnFTPUserLoginChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FTPUserPassword' value.
        /// </summary>
        [DataMember()]
        public string FTPUserPassword
        {
            get
            {
                return this._FTPUserPassword;
            }
            set
            {
                if ((this._FTPUserPassword != value))
                {
                    this.OnFTPUserPasswordChanging(value);
                    this.RaiseDataMemberChanging("FTPUserPassword");
                    this.ValidateProperty("FTPUserPassword", value);
                    this._FTPUserPassword = value;
                    this.RaiseDataMemberChanged("FTPUserPassword");
                    this.OnFTPUserPasswordChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LastBackup' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> LastBackup
        {
            get
            {
                return this._LastBackup;
            }
            set
            {
                // DateTime equality compares ticks only, so a value that differs from the stored
                // one just in its Kind (local versus UTC) counts as unchanged and is not stored.
                if ((this._LastBackup != value))
                {
                    this.OnLastBackupChanging(value);
                    this.RaiseDataMemberChanging("LastBackup");
                    this.ValidateProperty("LastBackup", value);
                    this._LastBackup = value;
                    this.RaiseDataMemberChanged("LastBackup");
                    this.OnLastBackupChanged();
                }
            }
        }
    }
}
