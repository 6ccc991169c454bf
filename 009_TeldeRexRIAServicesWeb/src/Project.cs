/*
 * Client-side entity for a project record that the RIA Services client loads, tracks and sends
 * back to the server. Every scalar setter follows one sequence: return early if the value is
 * unchanged, announce the pending change, validate against the attributes, store, then announce
 * completion. Navigation members are built lazily. The collaboration-session, subscription and
 * team collections select items by ProjectID. The FTP setting and owning user are single
 * references resolved from the FTPSetting and UserID foreign keys. Each reference setter updates
 * the foreign key, the cached reference and the other side's Project collection together.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The data contract namespace ties serialized project records to this type; identity comes
    /// from GetIdentity at the end of the class.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class Project : Entity {
        
        private Nullable<bool> _allowLocalSave;
        
        private Nullable<bool> _allowWebSave;
        
        /// <summary>
        /// Stays null until the CollaborationSession getter first runs and builds the collection.
        /// </summary>
        private EntityCollection<CollaborationSession> _collaborationSession;
        
        private Nullable<System.DateTime> _created;
        
        private byte[] _data;
        
        /// <summary>
        /// Foreign key to the FTP setting; when it is null, FilterFTPSetting1 matches no setting.
        /// </summary>
        private Nullable<int> _ftpSetting;
        
        /// <summary>
        /// Cached reference paired with _ftpSetting; the FTPSetting1 setter updates both together.
        /// </summary>
        private EntityRef<FTPSetting> _ftpSetting1;
        
        private bool _isArchive;
        
        private Nullable<bool> _isLocked;
        
        private bool _isPublic;
        
        private Nullable<System.DateTime> _lastChanged;
        
        private Nullable<System.Guid> _lockedBy;
        
        private string _path;
        
        private byte[] _projecdTypeSettings;
        
        private string _projectData;
        
        private int _projectID;
        
        private string _projectName;
        
        private int _projectType;
        
        private string _publicLink;
        
        private EntityCollection<Subscription> _subscription;
        
        private EntityCollection<Team> _team;
        
        private EntityRef<User> _user;
        
        /// <summary>
        /// Foreign key to the owning user; the User setter copies it from the assigned user or
        /// resets it to default(Guid).
        /// </summary>
        private System.Guid _userID;
        
        public Project() {
        }
        
        [DataMemberAttribute()]
        public Nullable<bool> AllowLocalSave {
            get {
                return this._allowLocalSave;
            }
            set {
                // Lifted comparison on Nullable<bool>: assigning false over null counts as a
                // change, while assigning null over null returns early and raises no events.
                if ((this._allowLocalSave != value)) {
                    this.RaiseDataMemberChanging("AllowLocalSave");
                    this.ValidateProperty("AllowLocalSave", value);
                    this._allowLocalSave = value;
                    this.RaiseDataMemberChanged("AllowLocalSave");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<bool> AllowWebSave {
            get {
                return this._allowWebSave;
            }
            set {
                if ((this._allowWebSave != value)) {
                    this.RaiseDataMemberChanging("AllowWebSave");
                    this.ValidateProperty("AllowWebSave", value);
                    this._allowWebSave = value;
                    this.RaiseDataMemberChanged("AllowWebSave");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [AssociationAttribute("Project_CollaborationSession", "ProjectID", "ProjectID")]
        public EntityCollection<CollaborationSession> CollaborationSession {
            get {
                if ((this._collaborationSession == null)) {
                    // The collection receives the filter that selects sessions by ProjectID, plus
                    // callbacks that set or clear each session's Project when it is added or
                    // removed.
                    this._collaborationSession = new EntityCollection<CollaborationSession>(this, "CollaborationSession", this.FilterCollaborationSession, this.AttachCollaborationSession, this.DetachCollaborationSession);
                }
                return this._collaborationSession;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.DateTime> Created {
            get {
                return this._created;
            }
            set {
                if ((this._created != value)) {
                    this.RaiseDataMemberChanging("Created");
                    this.ValidateProperty("Created", value);
                    this._created = value;
                    this.RaiseDataMemberChanged("Created");
                }
            }
        }
        
        [DataMemberAttribute()]
        public byte[] Data {
            get {
                return this._data;
            }
            set {
                // Arrays compare by reference here. Assigning a new array with the same bytes
                // still raises change events, while changing bytes inside the stored array raises
                // none.
                if ((this._data != value)) {
                    this.RaiseDataMemberChanging("Data");
                    this.ValidateProperty("Data", value);
                    this._data = value;
                    this.RaiseDataMemberChanged("Data");
                }
            }
        }
        
        /// <summary>
        /// RoundtripOriginal keeps the loaded value of this foreign key so it is sent back with
        /// updates alongside the current value.
        /// </summary>
        [RoundtripOriginalAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> FTPSetting {
            get {
                return this._ftpSetting;
            }
            set {
                if ((this._ftpSetting != value)) {
                    this.RaiseDataMemberChanging("FTPSetting");
                    this.ValidateProperty("FTPSetting", value);
                    this._ftpSetting = value;
                    this.RaiseDataMemberChanged("FTPSetting");
                }
            }
        }
        
        [AssociationAttribute("FTPSetting_Project", "FTPSetting", "SettingID", IsForeignKey=true)]
        [XmlIgnoreAttribute()]
        public FTPSetting FTPSetting1 {
            get {
                if ((this._ftpSetting1 == null)) {
                    // Created on first read with FilterFTPSetting1, which finds the setting whose
                    // SettingID equals the FTPSetting key.
                    this._ftpSetting1 = new EntityRef<FTPSetting>(this, "FTPSetting1", this.FilterFTPSetting1);
                }
                return this._ftpSetting1.Entity;
            }
            set {
                // Reading through the getter creates _ftpSetting1 if needed, so the assignment to
                // its Entity further down cannot meet a null field.
                FTPSetting previousValue = this.FTPSetting1;
                if ((previousValue != value)) {
                    this.ValidateProperty("FTPSetting1", value);
                    if ((previousValue != null)) {
                        // The reference is cleared before leaving the old setting's Project
                        // collection. If that removal sets FTPSetting1 back to null, the getter
                        // already returns null and the equality check stops the recursion.
                        this._ftpSetting1.Entity = null;
                        previousValue.Project.Remove(this);
                    }
                    // The key is written before the reference is stored and before joining the new
                    // collection, so key comparisons already see the new value. A setting with
                    // SettingID 7 sets FTPSetting to 7; null clears it to null.
                    if ((value != null)) {
                        this.FTPSetting = value.SettingID;
                    }
                    else {
                        this.FTPSetting = default(Nullable<int>);
                    }
                    this._ftpSetting1.Entity = value;
                    if ((value != null)) {
                        value.Project.Add(this);
                    }
                    // Only PropertyChanged is raised for the reference itself; the data-member
                    // change notifications come from the FTPSetting key setter called above.
                    this.RaisePropertyChanged("FTPSetting1");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsArchive {
            get {
                return this._isArchive;
            }
            set {
                if ((this._isArchive != value)) {
                    this.RaiseDataMemberChanging("IsArchive");
                    this.ValidateProperty("IsArchive", value);
                    this._isArchive = value;
                    this.RaiseDataMemberChanged("IsArchive");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<bool> IsLocked {
            get {
                return this._isLocked;
            }
            set {
                if ((this._isLocked != value)) {
                    this.RaiseDataMemberChanging("IsLocked");
                    this.ValidateProperty("IsLocked", value);
                    this._isLocked = value;
                    this.RaiseDataMemberChanged("IsLocked");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsPublic {
            get {
                return this._isPublic;
            }
            set {
                if ((this._isPublic != value)) {
                    this.RaiseDataMemberChanging("IsPublic");
                    this.ValidateProperty("IsPublic", value);
                    this._isPublic = value;
                    this.RaiseDataMemberChanged("IsPublic");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastChanged {
            get {
                return this._lastChanged;
            }
            set {
                if ((this._lastChanged != value)) {
                    this.RaiseDataMemberChanging("LastChanged");
                    this.ValidateProperty("LastChanged", value);
                    this._lastChanged = value;
                    this.RaiseDataMemberChanged("LastChanged");
                }
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.Guid> LockedBy {
            get {
                return this._lockedBy;
            }
            set {
                if ((this._lockedBy != value)) {
                    this.RaiseDataMemberChanging("LockedBy");
                    this.ValidateProperty("LockedBy", value);
                    this._lockedBy = value;
                    this.RaiseDataMemberChanged("LockedBy");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Path {
            get {
                return this._path;
            }
            set {
                // String inequality is ordinal, so a change only in letter case still counts as a
                // change.
                if ((this._path != value)) {
                    this.RaiseDataMemberChanging("Path");
                    this.ValidateProperty("Path", value);
                    this._path = value;
                    this.RaiseDataMemberChanged("Path");
                }
            }
        }
        
        [DataMemberAttribute()]
        public byte[] ProjecdTypeSettings {
            get {
                return this._projecdTypeSettings;
            }
            set {
                if ((this._projecdTypeSettings != value)) {
                    this.RaiseDataMemberChanging("ProjecdTypeSettings");
                    this.ValidateProperty("ProjecdTypeSettings", value);
                    this._projecdTypeSettings = value;
                    this.RaiseDataMemberChanged("ProjecdTypeSettings");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string projectData {
            get {
                return this._projectData;
            }
            set {
                if ((this._projectData != value)) {
                    this.RaiseDataMemberChanging("projectData");
                    this.ValidateProperty("projectData", value);
                    this._projectData = value;
                    this.RaiseDataMemberChanged("projectData");
                }
            }
        }
        
        /// <summary>
        /// Database-assigned key. Editable(false, AllowInitialValue=true) allows an initial value
        /// but no later edits.
        /// </summary>
        [KeyAttribute()]
        [RoundtripOriginalAttribute()]
        [DataMemberAttribute()]
        [EditableAttribute(false, AllowInitialValue=true)]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public int ProjectID {
            get {
                return this._projectID;
            }
            set {
                // Unlike the other scalar setters, this one raises only PropertyChanged, without
                // the data-member changing and changed calls.
                if ((this._projectID != value)) {
                    this.ValidateProperty("ProjectID", value);
                    this._projectID = value;
                    this.RaisePropertyChanged("ProjectID");
                }
            }
        }
        
        /// <summary>
        /// Required and at most 50 characters; ValidateProperty in the setter checks the new value
        /// against these attributes before it is stored.
        /// </summary>
        [RequiredAttribute()]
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
        
        [DataMemberAttribute()]
        public int ProjectType {
            get {
                return this._projectType;
            }
            set {
                if ((this._projectType != value)) {
                    this.RaiseDataMemberChanging("ProjectType");
                    this.ValidateProperty("ProjectType", value);
                    this._projectType = value;
                    this.RaiseDataMemberChanged("ProjectType");
                }
            }
        }
        
        /// <summary>
        /// At most 50 characters, checked through ValidateProperty; without a Required attribute,
        /// null passes.
        /// </summary>
        [DataMemberAttribute()]
        [StringLengthAttribute(50)]
        public string PublicLink {
            get {
                return this._publicLink;
            }
            set {
                if ((this._publicLink != value)) {
                    this.RaiseDataMemberChanging("PublicLink");
                    this.ValidateProperty("PublicLink", value);
                    this._publicLink = value;
                    this.RaiseDataMemberChanged("PublicLink");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [AssociationAttribute("Project_Subscription", "ProjectID", "ProjectID")]
        public EntityCollection<Subscription> Subscription {
            get {
                if ((this._subscription == null)) {
                    // Same lazy pattern: the filter selects subscriptions by ProjectID, and the
                    // attach and detach callbacks keep each subscription's Project in step.
                    this._subscription = new EntityCollection<Subscription>(this, "Subscription", this.FilterSubscription, this.AttachSubscription, this.DetachSubscription);
                }
                return this._subscription;
            }
        }
        
        /// <summary>
        /// The association pairs this entity's ProjectID with the ProjectID of each team.
        /// </summary>
        [AssociationAttribute("Project_Team", "ProjectID", "ProjectID")]
        [XmlIgnoreAttribute()]
        public EntityCollection<Team> Team {
            get {
                if ((this._team == null)) {
                    this._team = new EntityCollection<Team>(this, "Team", this.FilterTeam, this.AttachTeam, this.DetachTeam);
                }
                return this._team;
            }
        }
        
        [AssociationAttribute("User_Project", "UserID", "UserID", IsForeignKey=true)]
        [XmlIgnoreAttribute()]
        public User User {
            get {
                if ((this._user == null)) {
                    this._user = new EntityRef<User>(this, "User", this.FilterUser);
                }
                return this._user.Entity;
            }
            set {
                // Same order as FTPSetting1. The getter ensures the EntityRef exists, the old
                // user's Project collection drops this project, the key is copied, the reference
                // is stored, and the new user's collection gains it.
                User previousValue = this.User;
                if ((previousValue != value)) {
                    this.ValidateProperty("User", value);
                    if ((previousValue != null)) {
                        this._user.Entity = null;
                        previousValue.Project.Remove(this);
                    }
                    if ((value != null)) {
                        this.UserID = value.UserID;
                    }
                    else {
                        // UserID is a non-nullable Guid, so clearing the user sets it to
                        // default(Guid) rather than null.
                        this.UserID = default(System.Guid);
                    }
                    this._user.Entity = value;
                    if ((value != null)) {
                        value.Project.Add(this);
                    }
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        [DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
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
        /// Called by the CollaborationSession collection when a session is added, pointing that
        /// session back at this project.
        /// </summary>
        private void AttachCollaborationSession(CollaborationSession entity) {
            entity.Project = this;
        }
        
        private void DetachCollaborationSession(CollaborationSession entity) {
            entity.Project = null;
        }
        
        /// <summary>
        /// Decides membership in the CollaborationSession collection by comparing the session's
        /// foreign key with this project's key.
        /// </summary>
        private bool FilterCollaborationSession(CollaborationSession entity) {
            return (entity.ProjectID == this.ProjectID);
        }
        
        private bool FilterFTPSetting1(FTPSetting entity) {
            // Lifted comparison of int with int?. When FTPSetting is null the result is false, so
            // no setting matches; with FTPSetting 3, only SettingID 3 matches.
            return (entity.SettingID == this.FTPSetting);
        }
        
        /// <summary>
        /// Attach and detach callbacks for the Subscription collection set or clear each
        /// subscription's Project as it joins or leaves.
        /// </summary>
        private void AttachSubscription(Subscription entity) {
            entity.Project = this;
        }
        
        private void DetachSubscription(Subscription entity) {
            entity.Project = null;
        }
        
        private bool FilterSubscription(Subscription entity) {
            return (entity.ProjectID == this.ProjectID);
        }
        
        /// <summary>
        /// Team callbacks work the same way, setting or clearing each team's Project reference as
        /// membership changes.
        /// </summary>
        private void AttachTeam(Team entity) {
            entity.Project = this;
        }
        
        private void DetachTeam(Team entity) {
            entity.Project = null;
        }
        
        private bool FilterTeam(Team entity) {
            return (entity.ProjectID == this.ProjectID);
        }
        
        /// <summary>
        /// Resolves the User reference by matching the user's UserID with this project's UserID
        /// key.
        /// </summary>
        private bool FilterUser(User entity) {
            return (entity.UserID == this.UserID);
        }
        
        /// <summary>
        /// Returns the boxed ProjectID as this entity's identity, which the client entity sets use
        /// to tell projects apart.
        /// </summary>
        public override object GetIdentity() {
            return this._projectID;
        }
    }
}
