/*
 * Defines two client-side RIA Services entities, Subscription and Team, whose property setters
 * feed change tracking and validation through the Entity base class. Scalar setters skip equal
 * values, then raise changing, validate, store and raise changed, in that order. Each association
 * property lazily builds an EntityRef whose filter matches related entities by this entity's
 * foreign-key value. Assigning an association also rewrites the foreign key and moves this entity
 * between the related entities' back-reference collections, keeping both sides consistent.
 * GetIdentity exposes the database-generated integer key that identifies each instance.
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
    /// The 'Subscription' domain class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class Subscription : Entity {
        
        /// <summary>
        /// Nullable, so "no value" is distinct from zero; the lifted != in the setter treats null
        /// to null as no change but null to 0 as a change.
        /// </summary>
        private Nullable<int> _countScreens;
        
        private Nullable<DateTime> _creationDate;
        
        private Nullable<int> _maxScreens;
        
        private int _maxStorage;
        
        /// <summary>
        /// Created on first read of Module rather than in the constructor, so the field stays null
        /// until the association is touched.
        /// </summary>
        private EntityRef<Module> _module;
        
        private int _moduleID;
        
        private EntityRef<Project> _project;
        
        private int _projectID;
        
        private int _subscriptionID;
        
        #region Extensibility Method Definitions
        
        partial void OnCountScreensChanged();
        
        partial void OnCountScreensChanging(Nullable<int> value);
        
        partial void OnCreationDateChanged();
        
        partial void OnCreationDateChanging(Nullable<DateTime> value);
        
        partial void OnMaxScreensChanged();
        
        partial void OnMaxScreensChanging(Nullable<int> value);
        
        partial void OnMaxStorageChanged();
        
        partial void OnMaxStorageChanging(int value);
        
        partial void OnModuleIDChanged();
        
        partial void OnModuleIDChanging(int value);
        
        partial void OnProjectIDChanged();
        
        partial void OnProjectIDChanging(int value);
        
        partial void OnSubscriptionIDChanged();
        
        partial void OnSubscriptionIDChanging(int value);
        #endregion
        
        public Subscription() {
        }
        
        [DataMember()]
        public Nullable<int> CountScreens {
            get {
                return this._countScreens;
            }
            set {
                // Assigning the current value is a no-op with no events or validation: if
                // CountScreens is already 3, setting 3 again does nothing, while setting null or 4
                // runs the full sequence.
                if ((this._countScreens != value)) {
                    // Changing is raised before validation and storage so the base class sees the
                    // old value still in place when notified.
                    this.RaiseDataMemberChanging("CountScreens");
                    // Validation runs before the field is written, so a rejected value leaves the
                    // stored value unchanged.
                    this.ValidateProperty("CountScreens", value);
                    this._countScreens = value;
                    this.RaiseDataMemberChanged("CountScreens");
                }
            }
        }
        
        [DataMember()]
        public Nullable<DateTime> CreationDate {
            get {
                return this._creationDate;
            }
            set {
                // Nullable DateTime comparison is by value, so assigning an equal timestamp raises
                // nothing.
                if ((this._creationDate != value)) {
                    this.RaiseDataMemberChanging("CreationDate");
                    this.ValidateProperty("CreationDate", value);
                    this._creationDate = value;
                    this.RaiseDataMemberChanged("CreationDate");
                }
            }
        }
        
        [DataMember()]
        public Nullable<int> MaxScreens {
            get {
                return this._maxScreens;
            }
            set {
                if ((this._maxScreens != value)) {
                    this.RaiseDataMemberChanging("MaxScreens");
                    this.ValidateProperty("MaxScreens", value);
                    this._maxScreens = value;
                    this.RaiseDataMemberChanged("MaxScreens");
                }
            }
        }
        
        [DataMember()]
        public int MaxStorage {
            get {
                return this._maxStorage;
            }
            set {
                // MaxStorage is a plain int, so unlike the nullable members it cannot be cleared
                // and defaults to 0.
                if ((this._maxStorage != value)) {
                    this.RaiseDataMemberChanging("MaxStorage");
                    this.ValidateProperty("MaxStorage", value);
                    this._maxStorage = value;
                    this.RaiseDataMemberChanged("MaxStorage");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Module' value of the associated 'Module' object.
        /// </summary>
        [Association("Module_Subscription", "ModuleID", "ModuleID", IsForeignKey=true)]
        [XmlIgnore()]
        public Module Module {
            get {
                if ((this._module == null)) {
                    // The filter passed here reads ModuleID at call time, so it picks the Module
                    // whose ModuleID equals this entity's current ModuleID.
                    this._module = new EntityRef<Module>(this, "Module", this.FilterModule);
                }
                return this._module.Entity;
            }
            set {
                // Reading through the getter first guarantees _module has been created, so the
                // later _module.Entity writes cannot hit a null field.
                Module previousValue = this.Module;
                if ((previousValue != value)) {
                    this.ValidateProperty("Module", value);
                    // The old Module is detached on this side and this subscription is removed
                    // from its Subscription collection before the new one is attached.
                    if ((previousValue != null)) {
                        this._module.Entity = null;
                        previousValue.Subscription.Remove(this);
                    }
                    // Moving a subscription from a Module with ModuleID 4 to one with ModuleID 7
                    // sets ModuleID to 7 here, which fires the ModuleID hooks and data-member
                    // events; assigning null sets it to 0 instead.
                    if ((value != null)) {
                        this.ModuleID = value.ModuleID;
                    }
                    else {
                        this.ModuleID = default(int);
                    }
                    // The reference is stored only after the foreign key is updated, so the filter
                    // and the stored entity agree on ModuleID.
                    this._module.Entity = value;
                    if ((value != null)) {
                        // Adding to the new Module's collection completes the two-sided link, so
                        // navigating from either end finds the other.
                        value.Subscription.Add(this);
                    }
                    // Only a property change is raised for the navigation itself; the tracked data
                    // change is the ModuleID update above.
                    this.RaisePropertyChanged("Module");
                }
            }
        }
        
        /// <summary>
        /// RoundtripOriginal marks this foreign key so its original value travels with the entity
        /// when changes are submitted.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int ModuleID {
            get {
                return this._moduleID;
            }
            set {
                if ((this._moduleID != value)) {
                    // The partial Changing hook runs first, before any event or validation, and
                    // the Changed hook runs last, after the new value is stored.
                    this.OnModuleIDChanging(value);
                    this.RaiseDataMemberChanging("ModuleID");
                    this.ValidateProperty("ModuleID", value);
                    this._moduleID = value;
                    this.RaiseDataMemberChanged("ModuleID");
                    this.OnModuleIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Project' value of the associated 'Project' object.
        /// </summary>
        [Association("Project_Subscription", "ProjectID", "ProjectID", IsForeignKey=true)]
        [XmlIgnore()]
        public Project Project {
            get {
                if ((this._project == null)) {
                    // Same lazy construction as Module, keyed on ProjectID instead of ModuleID.
                    this._project = new EntityRef<Project>(this, "Project", this.FilterProject);
                }
                return this._project.Entity;
            }
            set {
                // Mirrors the Module setter: detach from the old Project's Subscription
                // collection, copy ProjectID, store, then attach to the new one.
                Project previousValue = this.Project;
                if ((previousValue != value)) {
                    this.ValidateProperty("Project", value);
                    if ((previousValue != null)) {
                        this._project.Entity = null;
                        previousValue.Subscription.Remove(this);
                    }
                    if ((value != null)) {
                        this.ProjectID = value.ProjectID;
                    }
                    else {
                        // Clearing the Project leaves ProjectID at 0 rather than a null value,
                        // since ProjectID is a non-nullable int.
                        this.ProjectID = default(int);
                    }
                    this._project.Entity = value;
                    if ((value != null)) {
                        value.Subscription.Add(this);
                    }
                    this.RaisePropertyChanged("Project");
                }
            }
        }
        
        [DataMember()]
        [RoundtripOriginal()]
        public int ProjectID {
            get {
                return this._projectID;
            }
            set {
                if ((this._projectID != value)) {
                    this.OnProjectIDChanging(value);
                    this.RaiseDataMemberChanging("ProjectID");
                    this.ValidateProperty("ProjectID", value);
                    this._projectID = value;
                    this.RaiseDataMemberChanged("ProjectID");
                    this.OnProjectIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Key marks the identity; Editable(false, AllowInitialValue=true) allows only the initial
        /// assignment, and DatabaseGenerated(Identity) means the database supplies the value on
        /// insert.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int SubscriptionID {
            get {
                return this._subscriptionID;
            }
            set {
                if ((this._subscriptionID != value)) {
                    // Unlike the other members, the key setter raises only RaisePropertyChanged,
                    // with no RaiseDataMemberChanging or RaiseDataMemberChanged pair around the
                    // write.
                    this.OnSubscriptionIDChanging(value);
                    this.ValidateProperty("SubscriptionID", value);
                    this._subscriptionID = value;
                    this.RaisePropertyChanged("SubscriptionID");
                    this.OnSubscriptionIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Predicate used by the Module EntityRef; it compares against the live ModuleID, so it
        /// tracks any later foreign-key change.
        /// </summary>
        private bool FilterModule(Module h) {
            return h.ModuleID == ModuleID;
        }
        
        private bool FilterProject(Project h) {
            return h.ProjectID == ProjectID;
        }
        
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        public override object GetIdentity() {
            // Returns the boxed key field; a new entity not yet given an ID reports 0.
            return this._subscriptionID;
        }
    }
    
    /// <summary>
    /// The 'Team' domain class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class Team : Entity {
        
        /// <summary>
        /// Team has three lazily built associations, each paired with a foreign-key field that its
        /// setter keeps in sync.
        /// </summary>
        private EntityRef<Project> _project;
        
        private int _projectID;
        
        private EntityRef<Role> _role;
        
        private int _roleId;
        
        private int _teamID;
        
        private EntityRef<User> _user;
        
        /// <summary>
        /// A Guid key, so clearing the User resets this to Guid.Empty rather than 0.
        /// </summary>
        private Guid _userID;
        
        #region Extensibility Method Definitions
        
        partial void OnProjectIDChanged();
        
        partial void OnProjectIDChanging(int value);
        
        partial void OnRoleIdChanged();
        
        partial void OnRoleIdChanging(int value);
        
        partial void OnTeamIDChanged();
        
        partial void OnTeamIDChanging(int value);
        
        partial void OnUserIDChanged();
        
        partial void OnUserIDChanging(Guid value);
        #endregion
        
        public Team() {
        }
        
        /// <summary>
        /// Gets or sets the 'Project' value of the associated 'Project' object.
        /// </summary>
        [Association("Project_Team", "ProjectID", "ProjectID", IsForeignKey=true)]
        [XmlIgnore()]
        public Project Project {
            get {
                if ((this._project == null)) {
                    // The filter matches the Project whose ProjectID equals this Team's ProjectID
                    // at the time the reference resolves.
                    this._project = new EntityRef<Project>(this, "Project", this.FilterProject);
                }
                return this._project.Entity;
            }
            set {
                // Same sequence as Subscription.Project, but the back-reference collection touched
                // is Project.Team.
                Project previousValue = this.Project;
                if ((previousValue != value)) {
                    this.ValidateProperty("Project", value);
                    if ((previousValue != null)) {
                        this._project.Entity = null;
                        previousValue.Team.Remove(this);
                    }
                    if ((value != null)) {
                        this.ProjectID = value.ProjectID;
                    }
                    else {
                        this.ProjectID = default(int);
                    }
                    this._project.Entity = value;
                    if ((value != null)) {
                        value.Team.Add(this);
                    }
                    this.RaisePropertyChanged("Project");
                }
            }
        }
        
        [DataMember()]
        [RoundtripOriginal()]
        public int ProjectID {
            get {
                return this._projectID;
            }
            set {
                if ((this._projectID != value)) {
                    this.OnProjectIDChanging(value);
                    this.RaiseDataMemberChanging("ProjectID");
                    this.ValidateProperty("ProjectID", value);
                    this._projectID = value;
                    this.RaiseDataMemberChanged("ProjectID");
                    this.OnProjectIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Role' value of the associated 'Role' object.
        /// </summary>
        [Association("Role_Team", "RoleId", "RoleID", IsForeignKey=true)]
        [XmlIgnore()]
        public Role Role {
            get {
                // The association maps this entity's RoleId to Role's RoleID, so the two names
                // differ only in casing.
                if ((this._role == null)) {
                    this._role = new EntityRef<Role>(this, "Role", this.FilterRole);
                }
                return this._role.Entity;
            }
            set {
                Role previousValue = this.Role;
                if ((previousValue != value)) {
                    this.ValidateProperty("Role", value);
                    if ((previousValue != null)) {
                        this._role.Entity = null;
                        // This team is removed from the old Role's Team collection before RoleId
                        // changes.
                        previousValue.Team.Remove(this);
                    }
                    if ((value != null)) {
                        // Copies the Role's RoleID into RoleId; assigning null resets RoleId to 0.
                        this.RoleId = value.RoleID;
                    }
                    else {
                        this.RoleId = default(int);
                    }
                    this._role.Entity = value;
                    if ((value != null)) {
                        value.Team.Add(this);
                    }
                    this.RaisePropertyChanged("Role");
                }
            }
        }
        
        [DataMember()]
        [RoundtripOriginal()]
        public int RoleId {
            get {
                return this._roleId;
            }
            set {
                // Skips equal values, so reassigning the same RoleId raises no hooks or events.
                if ((this._roleId != value)) {
                    this.OnRoleIdChanging(value);
                    this.RaiseDataMemberChanging("RoleId");
                    this.ValidateProperty("RoleId", value);
                    this._roleId = value;
                    this.RaiseDataMemberChanged("RoleId");
                    this.OnRoleIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Identity key with the same one-time, database-assigned rules as SubscriptionID.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int TeamID {
            get {
                return this._teamID;
            }
            set {
                if ((this._teamID != value)) {
                    this.OnTeamIDChanging(value);
                    this.ValidateProperty("TeamID", value);
                    this._teamID = value;
                    // Raises a plain property change, not a data-member change, around the key
                    // write.
                    this.RaisePropertyChanged("TeamID");
                    this.OnTeamIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'User' value of the associated 'User' object.
        /// </summary>
        [Association("User_Team", "UserID", "UserID", IsForeignKey=true)]
        [XmlIgnore()]
        public User User {
            get {
                if ((this._user == null)) {
                    this._user = new EntityRef<User>(this, "User", this.FilterUser);
                }
                return this._user.Entity;
            }
            set {
                // Reading User first ensures _user exists before the setter writes its Entity.
                User previousValue = this.User;
                if ((previousValue != value)) {
                    this.ValidateProperty("User", value);
                    if ((previousValue != null)) {
                        this._user.Entity = null;
                        previousValue.Team.Remove(this);
                    }
                    if ((value != null)) {
                        this.UserID = value.UserID;
                    }
                    else {
                        // Clearing the User sets UserID to Guid.Empty, the default Guid.
                        this.UserID = default(System.Guid);
                    }
                    this._user.Entity = value;
                    if ((value != null)) {
                        // Adding this team to the new User's Team collection keeps both directions
                        // of the link consistent.
                        value.Team.Add(this);
                    }
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        [DataMember()]
        [RoundtripOriginal()]
        public Guid UserID {
            get {
                return this._userID;
            }
            set {
                if ((this._userID != value)) {
                    // Guid equality is by value, so only a different Guid triggers the hook and
                    // event sequence.
                    this.OnUserIDChanging(value);
                    this.RaiseDataMemberChanging("UserID");
                    this.ValidateProperty("UserID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("UserID");
                    this.OnUserIDChanged();
                }
            }
        }
        
        private bool FilterProject(Project h) {
            return h.ProjectID == ProjectID;
        }
        
        /// <summary>
        /// Compares Role.RoleID with this Team's RoleId, bridging the differently cased key names.
        /// </summary>
        private bool FilterRole(Role h) {
            return h.RoleID == RoleId;
        }
        
        private bool FilterUser(User h) {
            return h.UserID == UserID;
        }
        
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        public override object GetIdentity() {
            // The boxed TeamID serves as this entity's identity; 0 until a value is assigned.
            return this._teamID;
        }
    }
}
