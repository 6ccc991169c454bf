/*
 * Holds one subscription's data as a serializable RIA Services complex object. This covers save
 * permissions, the change log, creation date, storage limit and usage, identifiers, a settings
 * byte array, FTP settings, and the nested version and team-user sequences. Each setter uses the
 * same guard: skip when the new value equals the current one, raise the changing notification,
 * validate, store, then raise the changed notification. Equality is what the C# != operator gives
 * for each type, so strings compare by content while arrays and sequences compare by reference.
 * The three nested members are hidden from automatic UI field generation but are still serialized
 * as data members.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;


    /// <summary>
    /// The 'SubscriptionDTO' data transfer class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class SubscriptionDTO : ComplexObject
    {
        #region Extensibility Method Definitions
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();

        #endregion
        /// <summary>
        /// After construction both save flags are false, the numeric members are 0, and
        /// CreationDate, ChangeLog, Settings, FtpSettings, SubVersions and TeamUsers are null, so
        /// readers must handle null collections rather than expect empty ones.
        /// </summary>
        public SubscriptionDTO()
        {
            this.OnCreated();
        }
        private bool _allowLocalSave;

        /// <summary>
        /// Local save is allowed or not. false by default.
        /// </summary>
        [DataMember()]
        public bool AllowLocalSave
        {
            get
            {
                return this._allowLocalSave;
            }

            set
            {
                // Because unchanged values return early, setting false on a fresh instance raises
                // nothing.
                if ((this._allowLocalSave != value))
                {
                    this.RaiseDataMemberChanging("AllowLocalSave");
                    this.ValidateProperty("AllowLocalSave", value);
                    this._allowLocalSave = value;
                    this.RaiseDataMemberChanged("AllowLocalSave");
                }
            }
        }

        private bool _allowWebSave;

        /// <summary>
        /// Web save is supported or not.
        /// </summary>
        [DataMember()]
        public bool AllowWebSave
        {
            get
            {
                return this._allowWebSave;
            }

            set
            {
                if ((this._allowWebSave != value))
                {
                    this.RaiseDataMemberChanging("AllowWebSave");
                    this.ValidateProperty("AllowWebSave", value);
                    this._allowWebSave = value;
                    this.RaiseDataMemberChanged("AllowWebSave");
                }
            }
        }

        private string _changeLog;

        /// <summary>
        /// Changes done to this subscription.
        /// </summary>
        [DataMember()]
        public string ChangeLog
        {
            get
            {
                return this._changeLog;
            }

            set
            {
                // String inequality compares content, so an equal string built elsewhere is
                // treated as no change; null and the empty string are different values and do
                // trigger the full sequence.
                if ((this._changeLog != value))
                {
                    this.RaiseDataMemberChanging("ChangeLog");
                    this.ValidateProperty("ChangeLog", value);
                    this._changeLog = value;
                    this.RaiseDataMemberChanged("ChangeLog");
                }
            }
        }

        private Nullable<DateTime> _creationDate;

        /// <summary>
        /// The date that this subscription is created
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> CreationDate
        {
            get
            {
                return this._creationDate;
            }

            set
            {
                // Lifted comparison: null to null is no change, while null to a date or between
                // different dates runs the full sequence.
                if ((this._creationDate != value))
                {
                    this.RaiseDataMemberChanging("CreationDate");
                    this.ValidateProperty("CreationDate", value);
                    this._creationDate = value;
                    this.RaiseDataMemberChanged("CreationDate");
                }
            }
        }

        private FtpSettingsDTO _ftpSettings;

        /// <summary>
        /// FTP settings of this subscription.
        /// </summary>
        [Display(AutoGenerateField=false)]
        [DataMember()]
        public FtpSettingsDTO FtpSettings
        {
            get
            {
                return this._ftpSettings;
            }

            set
            {
                // Edits made inside the current FtpSettingsDTO object do not pass through this
                // setter, so they raise nothing here; only assigning a different object to
                // FtpSettings does.
                if ((this._ftpSettings != value))
                {
                    this.RaiseDataMemberChanging("FtpSettings");
                    this.ValidateProperty("FtpSettings", value);
                    this._ftpSettings = value;
                    this.RaiseDataMemberChanged("FtpSettings");
                }
            }
        }

        private int _maxStorage;

        /// <summary>
        /// Maximum storage allowed for this subscription.
        /// </summary>
        [DataMember()]
        public int MaxStorage
        {
            get
            {
                return this._maxStorage;
            }

            set
            {
                if ((this._maxStorage != value))
                {
                    this.RaiseDataMemberChanging("MaxStorage");
                    this.ValidateProperty("MaxStorage", value);
                    this._maxStorage = value;
                    this.RaiseDataMemberChanged("MaxStorage");
                }
            }
        }

        /// <summary>
        /// The serialized member name is taken from the property name, so this goes on the wire as
        /// ProjectId while SubVersionDTO uses ProjectID; renaming either property changes the data
        /// contract.
        /// </summary>
        private int _projectId;

        /// <summary>
        /// Id of the project of this subscription.
        /// </summary>
        [DataMember()]
        public int ProjectId
        {
            get
            {
                return this._projectId;
            }

            set
            {
                if ((this._projectId != value))
                {
                    this.RaiseDataMemberChanging("ProjectId");
                    this.ValidateProperty("ProjectId", value);
                    this._projectId = value;
                    this.RaiseDataMemberChanged("ProjectId");
                }
            }
        }

        private double _projectStor;

        /// <summary>
        /// Current storage this subscription is used
        /// </summary>
        [DataMember()]
        public double ProjectStor
        {
            get
            {
                return this._projectStor;
            }

            set
            {
                // Double comparison is exact. A recomputed usage that differs only in the last bit
                // counts as a change, and NaN never equals itself, so assigning NaN while the
                // field already holds NaN still runs the whole notify sequence.
                if ((this._projectStor != value))
                {
                    this.RaiseDataMemberChanging("ProjectStor");
                    this.ValidateProperty("ProjectStor", value);
                    this._projectStor = value;
                    this.RaiseDataMemberChanged("ProjectStor");
                }
            }
        }

        private byte[] _settings;

        /// <summary>
        /// Subscription settings.
        /// </summary>
        [DataMember()]
        public byte[] Settings
        {
            get
            {
                return this._settings;
            }

            set
            {
                // Arrays compare by reference. A new array with the same bytes raises both
                // notifications, while writing into the current array in place bypasses the setter
                // and raises none.
                if ((this._settings != value))
                {
                    this.RaiseDataMemberChanging("Settings");
                    this.ValidateProperty("Settings", value);
                    this._settings = value;
                    this.RaiseDataMemberChanged("Settings");
                }
            }
        }

        private int _subscriptionId;

        /// <summary>
        /// Subscription id
        /// </summary>
        [DataMember()]
        public int SubscriptionId
        {
            get
            {
                return this._subscriptionId;
            }

            set
            {
                if ((this._subscriptionId != value))
                {
                    // Notifications use the literal property name, which must match the property
                    // exactly or listeners bound to SubscriptionId will not be told of the change.
                    this.RaiseDataMemberChanging("SubscriptionId");
                    this.ValidateProperty("SubscriptionId", value);
                    this._subscriptionId = value;
                    this.RaiseDataMemberChanged("SubscriptionId");
                }
            }
        }

        private IEnumerable<SubVersionDTO> _subVersions;

        /// <summary>
        /// Versions of this subscription.
        /// </summary>
        [Display(AutoGenerateField=false)]
        [DataMember()]
        public IEnumerable<SubVersionDTO> SubVersions
        {
            get
            {
                return this._subVersions;
            }

            set
            {
                // The sequence is stored as given and compared by reference. Adding to or removing
                // from the underlying collection after assignment raises no notification from this
                // object.
                if ((this._subVersions != value))
                {
                    this.RaiseDataMemberChanging("SubVersions");
                    this.ValidateProperty("SubVersions", value);
                    this._subVersions = value;
                    this.RaiseDataMemberChanged("SubVersions");
                }
            }
        }

        private IEnumerable<TeamUserDTO> _teamUsers;

        /// <summary>
        /// Team users of this subscription.
        /// </summary>
        [Display(AutoGenerateField=false)]
        [DataMember()]
        public IEnumerable<TeamUserDTO> TeamUsers
        {
            get
            {
                return this._teamUsers;
            }

            set
            {
                // As with SubVersions, only a different sequence reference triggers notifications,
                // and a null assignment is accepted and stored.
                if ((this._teamUsers != value))
                {
                    this.RaiseDataMemberChanging("TeamUsers");
                    this.ValidateProperty("TeamUsers", value);
                    this._teamUsers = value;
                    this.RaiseDataMemberChanged("TeamUsers");
                }
            }
        }
    }
}
