/*
 * Holds one backup setting as a RIA Services client entity: an automatic flag, an address, login
 * and password strings, a recurrence value, a last-backup time and an integer key. Projects is a
 * lazily built collection of Project entities whose FTPSetting foreign key equals SettingID.
 * Adding a project to the collection attaches it by pointing its FTPSetting1 reference at this
 * setting, and removing it clears that reference. Scalar setters skip equal values, then raise
 * changing, validate, store and raise changed, while the key setter raises only PropertyChanged.
 */
namespace TeldeRex.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;

    /// <summary>
    /// Project backup configuration
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class FTPSetting : Entity {
        /// <summary>
        /// As a nullable bool this has three states: true, false and null. The setter treats null
        /// and null as equal.
        /// </summary>
        private System.Nullable<bool> _automaticBackup;
        private string _fTPAdress;
        /// <summary>
        /// Stored as a nullable double, and no range is enforced here. Null means no value was set.
        /// </summary>
        private System.Nullable<double> _fTPBackUpRecurrence;
        private string _fTPLogin;
        /// <summary>
        /// Limited to 50 characters like FTPLogin, and not required. As a DataMember it is
        /// serialized with the other fields.
        /// </summary>
        private string _fTPPassword;
        private System.Nullable<System.DateTime> _lastBackup;
        /// <summary>
        /// This stays null until the Projects getter first runs.
        /// </summary>
        private EntityCollection<Project> _projects;
        private int _settingID;

        [DataMemberAttribute()]
        public System.Nullable<bool> AutomaticBackup {
            get {
                return this._automaticBackup;
            }
            set {
                if ((this._automaticBackup != value)) {
                    this.RaiseDataMemberChanging("AutomaticBackup");
                    this.ValidateProperty("AutomaticBackup", value);
                    this._automaticBackup = value;
                    this.RaiseDataMemberChanged("AutomaticBackup");
                }
            }
        }
        [DataMemberAttribute()]
        public string FTPAdress {
            get {
                return this._fTPAdress;
            }
            set {
                if ((this._fTPAdress != value)) {
                    this.RaiseDataMemberChanging("FTPAdress");
                    this.ValidateProperty("FTPAdress", value);
                    this._fTPAdress = value;
                    this.RaiseDataMemberChanged("FTPAdress");
                }
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<double> FTPBackUpRecurrence {
            get {
                return this._fTPBackUpRecurrence;
            }
            set {
                if ((this._fTPBackUpRecurrence != value)) {
                    this.RaiseDataMemberChanging("FTPBackUpRecurrence");
                    this.ValidateProperty("FTPBackUpRecurrence", value);
                    this._fTPBackUpRecurrence = value;
                    this.RaiseDataMemberChanged("FTPBackUpRecurrence");
                }
            }
        }
        [StringLengthAttribute(50)]
        [DataMemberAttribute()]
        public string FTPLogin {
            get {
                return this._fTPLogin;
            }
            set {
                if ((this._fTPLogin != value)) {
                    this.RaiseDataMemberChanging("FTPLogin");
                    this.ValidateProperty("FTPLogin", value);
                    this._fTPLogin = value;
                    this.RaiseDataMemberChanged("FTPLogin");
                }
            }
        }
        [StringLengthAttribute(50)]
        [DataMemberAttribute()]
        public string FTPPassword {
            get {
                return this._fTPPassword;
            }
            set {
                if ((this._fTPPassword != value)) {
                    this.RaiseDataMemberChanging("FTPPassword");
                    this.ValidateProperty("FTPPassword", value);
                    this._fTPPassword = value;
                    this.RaiseDataMemberChanged("FTPPassword");
                }
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastBackup {
            get {
                return this._lastBackup;
            }
            set {
                if ((this._lastBackup != value)) {
                    this.RaiseDataMemberChanging("LastBackup");
                    this.ValidateProperty("LastBackup", value);
                    this._lastBackup = value;
                    this.RaiseDataMemberChanged("LastBackup");
                }
            }
        }
        /// <summary>
        /// In the association, this side's SettingID is compared with each Project's FTPSetting
        /// value. There is no setter, so membership changes only through the collection.
        /// </summary>
        [AssociationAttribute("FTPSetting_Project", "SettingID", "FTPSetting")]
        [XmlIgnore()]
        public EntityCollection<Project> Projects {
            get {
                if ((this._projects == null)) {
                    // The filter decides which loaded projects belong here. The attach and detach
                    // callbacks run when projects are added or removed.
                    this._projects = new EntityCollection<Project>(this, "Projects", this.FilterProjects, this.AttachProjects, this.DetachProjects);
                }
                return this._projects;
            }
        }
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        public int SettingID {
            get {
                return this._settingID;
            }
            set {
                if ((this._settingID != value)) {
                    this.ValidateProperty("SettingID", value);
                    this._settingID = value;
                    this.RaisePropertyChanged("SettingID");
                }
            }
        }
        private void AttachProjects(Project entity) {
            // The link is recorded on the Project's side, through its FTPSetting1 reference.
            entity.FTPSetting1 = this;
        }
        private void DetachProjects(Project entity) {
            // Removing a project clears its FTPSetting1 reference but leaves the project in its
            // entity set.
            entity.FTPSetting1 = null;
        }
        private bool FilterProjects(Project entity) {
            // With SettingID 5, a project whose FTPSetting is 5 matches, one with 3 does not, and
            // one with null never matches.
            return ((((int?)(entity.FTPSetting)) == this.SettingID) 
                        && ((int?)(entity.FTPSetting)).HasValue);
        }
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // Identity is the boxed SettingID.
            return this._settingID;
        }
    }
}
