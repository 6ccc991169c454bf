/*
 * Holds per-user settings as a serializable complex object: seven boolean Allow flags,
 * MaxScreensCount, two optional dates and UserPricePlanName. It is nested inside UserDTO through
 * that class's UserDetailsDTO property and, like it, gets change notification and validation from
 * ComplexObject. Each setter returns early when the value is unchanged; otherwise it raises a
 * changing notification, validates, writes the backing field and raises a changed notification, in
 * that order. Nothing in the class computes or cross-checks values between properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Client;

namespace TeldeRex.RIA.Services.Web.DTO
{
    /// <summary>
    /// Uses the same contract namespace as UserDTO, so both types serialize into one XML namespace.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class UserDetailsDTO : ComplexObject
    {
        /// <summary>
        /// Leaves all seven flags false, MaxScreensCount at zero, and both dates and the plan name
        /// null until they are set.
        /// </summary>
        public UserDetailsDTO()
        {
        }
        
        /// <summary>
        /// Each Allow flag is a plain bool, so it cannot be unset: a value never assigned reads as
        /// false, the same as an explicit false.
        /// </summary>
        private bool _allowArchivationValue;

        
        [DataMember()]
        public bool AllowArchivation
        {
            get
            {
                return this._allowArchivationValue;
            }
            set
            {
                // Assigning a flag its current value raises no notifications and skips validation;
                // only a real change between true and false goes through RaiseDataMemberChanging,
                // ValidateProperty and RaiseDataMemberChanged.
                if ((this._allowArchivationValue != value))
                {
                    this.RaiseDataMemberChanging("AllowArchivation");
                    // Validation runs on the new value before the field is written, so if it
                    // throws, the flag keeps its previous state even though the changing
                    // notification has already been raised.
                    this.ValidateProperty("AllowArchivation", value);
                    this._allowArchivationValue = value;
                    this.RaiseDataMemberChanged("AllowArchivation");
                }
            }
        }
        
        private bool _allowCollaborationValue;

        
        [DataMember()]
        public bool AllowCollaboration
        {
            get
            {
                return this._allowCollaborationValue;
            }
            set
            {
                if ((this._allowCollaborationValue != value))
                {
                    this.RaiseDataMemberChanging("AllowCollaboration");
                    this.ValidateProperty("AllowCollaboration", value);
                    this._allowCollaborationValue = value;
                    this.RaiseDataMemberChanged("AllowCollaboration");
                }
            }
        }

        private bool _allowExportValue;

        
        [DataMember()]
        public bool AllowExport
        {
            get
            {
                return this._allowExportValue;
            }
            set
            {
                if ((this._allowExportValue != value))
                {
                    this.RaiseDataMemberChanging("AllowExport");
                    this.ValidateProperty("AllowExport", value);
                    this._allowExportValue = value;
                    this.RaiseDataMemberChanged("AllowExport");
                }
            }
        }

        private bool _allowFtpBackupValue;

        
        [DataMember()]
        public bool AllowFtpBackup
        {
            get
            {
                return this._allowFtpBackupValue;
            }
            set
            {
                if ((this._allowFtpBackupValue != value))
                {
                    this.RaiseDataMemberChanging("AllowFtpBackup");
                    this.ValidateProperty("AllowFtpBackup", value);
                    this._allowFtpBackupValue = value;
                    this.RaiseDataMemberChanged("AllowFtpBackup");
                }
            }
        }

        private bool _allowLoadValue;

        
        [DataMember()]
        public bool AllowLoad
        {
            get
            {
                return this._allowLoadValue;
            }
            set
            {
                if ((this._allowLoadValue != value))
                {
                    this.RaiseDataMemberChanging("AllowLoad");
                    this.ValidateProperty("AllowLoad", value);
                    this._allowLoadValue = value;
                    this.RaiseDataMemberChanged("AllowLoad");
                }
            }
        }

        private bool _allowSaveAsValue;

        
        [DataMember()]
        public bool AllowSaveAs
        {
            get
            {
                return this._allowSaveAsValue;
            }
            set
            {
                if ((this._allowSaveAsValue != value))
                {
                    this.RaiseDataMemberChanging("AllowSaveAs");
                    this.ValidateProperty("AllowSaveAs", value);
                    this._allowSaveAsValue = value;
                    this.RaiseDataMemberChanged("AllowSaveAs");
                }
            }
        }

        private bool _allowSubversionValue;

        
        [DataMember()]
        public bool AllowSubversion
        {
            get
            {
                return this._allowSubversionValue;
            }
            set
            {
                if ((this._allowSubversionValue != value))
                {
                    this.RaiseDataMemberChanging("AllowSubversion");
                    this.ValidateProperty("AllowSubversion", value);
                    this._allowSubversionValue = value;
                    this.RaiseDataMemberChanged("AllowSubversion");
                }
            }
        }

        /// <summary>
        /// Nullable, so null stands for no recorded date, distinct from any DateTime value.
        /// </summary>
        private System.Nullable<System.DateTime> _lastActivityDateValue;

        
        [DataMember()]
        public System.Nullable<System.DateTime> LastActivityDate
        {
            get
            {
                return this._lastActivityDateValue;
            }
            set
            {
                // Lifted comparison on DateTime?: null against null counts as equal, and null
                // against a date differs. Two dates compare by ticks only, so the same ticks with
                // a different DateTimeKind count as equal, and the new Kind is not stored.
                if ((this._lastActivityDateValue != value))
                {
                    this.RaiseDataMemberChanging("LastActivityDate");
                    this.ValidateProperty("LastActivityDate", value);
                    this._lastActivityDateValue = value;
                    this.RaiseDataMemberChanged("LastActivityDate");
                }
            }
        }

        /// <summary>
        /// A non-nullable int, so zero is both the default and a value a caller can set; this class
        /// puts no bound on it, negative values included, beyond what ValidateProperty enforces.
        /// </summary>
        private int _maxScreensCountValue;

        
        [DataMember()]
        public int MaxScreensCount
        {
            get
            {
                return this._maxScreensCountValue;
            }
            set
            {
                if ((this._maxScreensCountValue != value))
                {
                    this.RaiseDataMemberChanging("MaxScreensCount");
                    this.ValidateProperty("MaxScreensCount", value);
                    this._maxScreensCountValue = value;
                    this.RaiseDataMemberChanged("MaxScreensCount");
                }
            }
        }

        /// <summary>
        /// The serialized member name is RegistrationnDate exactly as written, so renaming the
        /// property here alone changes the contract and breaks the string arguments in its setter.
        /// </summary>
        private System.Nullable<System.DateTime> _registrationnDateValue;

        
        [DataMember()]
        public System.Nullable<System.DateTime> RegistrationnDate
        {
            get
            {
                return this._registrationnDateValue;
            }
            set
            {
                if ((this._registrationnDateValue != value))
                {
                    this.RaiseDataMemberChanging("RegistrationnDate");
                    this.ValidateProperty("RegistrationnDate", value);
                    this._registrationnDateValue = value;
                    this.RaiseDataMemberChanged("RegistrationnDate");
                }
            }
        }

        private string _userPricePlanNameValue;

        
        [DataMember()]
        public string UserPricePlanName
        {
            get
            {
                return this._userPricePlanNameValue;
            }
            set
            {
                // String inequality compares content, so assigning an equal plan name raises
                // nothing; null and an empty string count as different values.
                if ((this._userPricePlanNameValue != value))
                {
                    this.RaiseDataMemberChanging("UserPricePlanName");
                    this.ValidateProperty("UserPricePlanName", value);
                    this._userPricePlanNameValue = value;
                    this.RaiseDataMemberChanged("UserPricePlanName");
                }
            }
        }
    }
}
