/*
 * Holds one archived private project as a WCF RIA Services client entity with an integer key, a
 * user Guid, a name, an optional archive time and three required byte arrays. Each non-key setter
 * does nothing when the new value equals the old one. Otherwise it raises the data-member changing
 * notification, validates the value against the property's attributes, stores it, then raises the
 * changed notification. The key setter only validates, stores and raises PropertyChanged.
 * GetIdentity returns the stored key.
 */
namespace TeldeRex.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// Archive for private projects.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class ArchivePrivateProject : Entity {
        /// <summary>
        /// GetIdentity returns this field directly, so the identity always matches what the
        /// ArchivedProjectID setter last stored.
        /// </summary>
        private int _archivedProjectID;
        private byte[] _projectData;
        private string _projectName;
        private byte[] _projectSubscrepteon;
        private byte[] _teamsData;
        private System.Nullable<System.DateTime> _timeArchived;
        private System.Guid _userID;

        /// <summary>
        /// The attribute lets the key be given a value when the entity is first set up, and
        /// ValidateProperty refuses later edits. RoundtripOriginal sends the original key back with
        /// updates.
        /// </summary>
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        public int ArchivedProjectID {
            get {
                return this._archivedProjectID;
            }
            set {
                // The key setter skips the data-member changing and changed pair and raises only
                // PropertyChanged.
                if ((this._archivedProjectID != value)) {
                    this.ValidateProperty("ArchivedProjectID", value);
                    this._archivedProjectID = value;
                    this.RaisePropertyChanged("ArchivedProjectID");
                }
            }
        }
        /// <summary>
        /// With Required, ValidateProperty rejects a null array before the field is assigned.
        /// </summary>
        [RequiredAttribute()]
        [DataMemberAttribute()]
        public byte[] ProjectData {
            get {
                return this._projectData;
            }
            set {
                // On byte arrays, != compares references. A new array with identical bytes still
                // counts as a change, but editing the stored array's bytes in place raises
                // nothing.
                if ((this._projectData != value)) {
                    // Changing fires before validation and assignment, and changed fires after. A
                    // value that fails ValidateProperty throws and leaves the old array stored.
                    this.RaiseDataMemberChanging("ProjectData");
                    this.ValidateProperty("ProjectData", value);
                    this._projectData = value;
                    this.RaiseDataMemberChanged("ProjectData");
                }
            }
        }
        /// <summary>
        /// Names longer than 50 characters fail validation. With no Required attribute, null is
        /// accepted.
        /// </summary>
        [StringLengthAttribute(50)]
        [DataMemberAttribute()]
        public string ProjectName {
            get {
                return this._projectName;
            }
            set {
                if ((this._projectName != value)) {
                    this.RaiseDataMemberChanging("ProjectName");
                    this.ValidateProperty("ProjectName", value);
                    this._projectName = value;
                    this.RaiseDataMemberChanged("ProjectName");
                }
            }
        }
        [RequiredAttribute()]
        [DataMemberAttribute()]
        public byte[] ProjectSubscrepteon {
            get {
                return this._projectSubscrepteon;
            }
            set {
                if ((this._projectSubscrepteon != value)) {
                    this.RaiseDataMemberChanging("ProjectSubscrepteon");
                    this.ValidateProperty("ProjectSubscrepteon", value);
                    this._projectSubscrepteon = value;
                    this.RaiseDataMemberChanged("ProjectSubscrepteon");
                }
            }
        }
        [RequiredAttribute()]
        [DataMemberAttribute()]
        public byte[] TeamsData {
            get {
                return this._teamsData;
            }
            set {
                if ((this._teamsData != value)) {
                    this.RaiseDataMemberChanging("TeamsData");
                    this.ValidateProperty("TeamsData", value);
                    this._teamsData = value;
                    this.RaiseDataMemberChanged("TeamsData");
                }
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> TimeArchived {
            get {
                return this._timeArchived;
            }
            set {
                // The lifted nullable comparison treats null and null as equal, so clearing an
                // already empty time raises no events.
                if ((this._timeArchived != value)) {
                    this.RaiseDataMemberChanging("TimeArchived");
                    this.ValidateProperty("TimeArchived", value);
                    this._timeArchived = value;
                    this.RaiseDataMemberChanged("TimeArchived");
                }
            }
        }
        [DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this._userID;
            }
            set {
                if ((this._userID != value)) {
                    this.RaiseDataMemberChanging("UserID");
                    this.ValidateProperty("UserID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("UserID");
                }
            }
        }
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // The value is the boxed int key, so two instances with the same ArchivedProjectID
            // report the same identity.
            return this._archivedProjectID;
        }
    }
}
