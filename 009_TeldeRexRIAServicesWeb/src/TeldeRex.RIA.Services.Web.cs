/*
 * Defines client-side WCF RIA Services entities that derive from Entity, plus one complex object
 * that derives from ComplexObject, each exposing typed properties backed by private fields. Every
 * property setter follows one sequence: it returns at once when the value is unchanged, calls a
 * partial Changing hook with the new value, validates that value against the property's
 * attributes, stores it, raises change notification and then calls a partial Changed hook. Key
 * properties raise only PropertyChanged, while the other members are wrapped in
 * RaiseDataMemberChanging and RaiseDataMemberChanged. Relations are held in lazily created
 * EntityRef and EntityCollection objects whose filter methods match related entities by key value.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The 'AnalyticByDate' entity class.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class AnalyticByDate : global::System.ServiceModel.DomainServices.Client.Entity {
        
        /// <summary>
        /// Backing field for the key; GetIdentity returns it as is, and the attributes on Date make
        /// it required and at most 8 characters long.
        /// </summary>
        private string _date;
        
        /// <summary>
        /// The counter fields below are plain ints with no Range attribute, so validation in their
        /// setters has no bounds to check and a negative count is stored like any other value.
        /// </summary>
        private int _immediatelyPurchaseCount;
        
        private int _paymentCount;
        
        private int _projectsCount;
        
        private int _registeredCount;
        
        private int _startedTrialsCount;

        #region Extensibility Method Definitions

        /// <summary>
        /// Each pair of partial hooks is called by the matching setter, Changing before validation
        /// with the incoming value and Changed after the field is written; if no part of the
        /// partial class gives a body, the calls have no effect.
        /// </summary>
        partial void OnDateChanged();

        /// <summary>
        /// Because the setter calls this first, an implementation sees the new value as its
        /// argument while _date still holds the old one.
        /// </summary>
        partial void OnDateChanging(string value);

        partial void OnImmediatelyPurchaseCountChanged();

        partial void OnImmediatelyPurchaseCountChanging(int value);

        partial void OnPaymentCountChanged();

        partial void OnPaymentCountChanging(int value);

        partial void OnProjectsCountChanged();

        partial void OnProjectsCountChanging(int value);

        partial void OnRegisteredCountChanged();

        partial void OnRegisteredCountChanging(int value);

        partial void OnStartedTrialsCountChanged();

        partial void OnStartedTrialsCountChanging(int value);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="AnalyticByDate"/> class.
        /// </summary>
        public AnalyticByDate() {
        }
        
        /// <summary>
        /// Gets or sets the 'Date' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        [Required()]
        [StringLength(8)]
        public string Date {
            get {
                return this._date;
            }
            set {
                // String inequality compares contents, so assigning an equal string, even a
                // different instance, skips the hooks, validation and notification entirely.
                if ((this._date != value)) {
                    this.OnDateChanging(value);
                    // Runs before the field is written, so the Required and StringLength(8) rules
                    // are checked against the incoming value rather than the stored one; a null
                    // value is checked here against Required.
                    this.ValidateProperty("Date", value);
                    this._date = value;
                    // Unlike the counter setters, this key write is not wrapped in
                    // RaiseDataMemberChanging and RaiseDataMemberChanged; only PropertyChanged is
                    // raised.
                    this.RaisePropertyChanged("Date");
                    this.OnDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ImmediatelyPurchaseCount' value.
        /// </summary>
        [DataMember()]
        public int ImmediatelyPurchaseCount {
            get {
                return this._immediatelyPurchaseCount;
            }
            set {
                if ((this._immediatelyPurchaseCount != value)) {
                    this.OnImmediatelyPurchaseCountChanging(value);
                    // Raised before validation and assignment, so the entity is told the member is
                    // changing while the old count is still in the field.
                    this.RaiseDataMemberChanging("ImmediatelyPurchaseCount");
                    this.ValidateProperty("ImmediatelyPurchaseCount", value);
                    this._immediatelyPurchaseCount = value;
                    // Paired with the Changing call above; both run only when the value really
                    // differs, so an unchanged assignment leaves no trace.
                    this.RaiseDataMemberChanged("ImmediatelyPurchaseCount");
                    this.OnImmediatelyPurchaseCountChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PaymentCount' value.
        /// </summary>
        [DataMember()]
        public int PaymentCount {
            get {
                return this._paymentCount;
            }
            set {
                if ((this._paymentCount != value)) {
                    this.OnPaymentCountChanging(value);
                    this.RaiseDataMemberChanging("PaymentCount");
                    this.ValidateProperty("PaymentCount", value);
                    this._paymentCount = value;
                    this.RaiseDataMemberChanged("PaymentCount");
                    this.OnPaymentCountChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ProjectsCount' value.
        /// </summary>
        [DataMember()]
        public int ProjectsCount {
            get {
                return this._projectsCount;
            }
            set {
                if ((this._projectsCount != value)) {
                    this.OnProjectsCountChanging(value);
                    this.RaiseDataMemberChanging("ProjectsCount");
                    this.ValidateProperty("ProjectsCount", value);
                    this._projectsCount = value;
                    this.RaiseDataMemberChanged("ProjectsCount");
                    this.OnProjectsCountChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'RegisteredCount' value.
        /// </summary>
        [DataMember()]
        public int RegisteredCount {
            get {
                return this._registeredCount;
            }
            set {
                if ((this._registeredCount != value)) {
                    this.OnRegisteredCountChanging(value);
                    this.RaiseDataMemberChanging("RegisteredCount");
                    this.ValidateProperty("RegisteredCount", value);
                    this._registeredCount = value;
                    this.RaiseDataMemberChanged("RegisteredCount");
                    this.OnRegisteredCountChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'StartedTrialsCount' value.
        /// </summary>
        [DataMember()]
        public int StartedTrialsCount {
            get {
                return this._startedTrialsCount;
            }
            set {
                if ((this._startedTrialsCount != value)) {
                    this.OnStartedTrialsCountChanging(value);
                    this.RaiseDataMemberChanging("StartedTrialsCount");
                    this.ValidateProperty("StartedTrialsCount", value);
                    this._startedTrialsCount = value;
                    this.RaiseDataMemberChanged("StartedTrialsCount");
                    this.OnStartedTrialsCountChanged();
                }
            }
        }
        
        /// <summary>
        /// Computes the value of the entity's key properties.
        /// </summary>
        /// <returns>The value of the entity's key properties.</returns>
        public override object GetIdentity() {
            // Returns the key string itself, so an instance whose Date was never set reports null
            // as its identity.
            return this._date;
        }
    }
    
    /// <summary>
    /// The 'CollaborationSession' entity class.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class CollaborationSession : global::System.ServiceModel.DomainServices.Client.Entity {
        
        private int _order;
        
        /// <summary>
        /// Created on first read by the Project getter; it resolves the single related Project
        /// through FilterProject rather than storing it by value at construction.
        /// </summary>
        private global::System.ServiceModel.DomainServices.Client.EntityRef<Project> _project;
        
        /// <summary>
        /// Required payload; the setter compares array references, so its change detection does not
        /// look at the bytes.
        /// </summary>
        private byte[] _projectData;
        
        /// <summary>
        /// Foreign key to the related Project; the Project setter keeps it in step with the
        /// navigation property, and RoundtripOriginal keeps its original value alongside updates.
        /// </summary>
        private int _projectID;
        
        /// <summary>
        /// Store-generated identity key; it stays 0 on an instance until a value is assigned to
        /// SessionID.
        /// </summary>
        private int _sessionID;
        
        /// <summary>
        /// Nullable, so an unset time is null rather than DateTime.MinValue.
        /// </summary>
        private global::System.Nullable<System.DateTime> _time;

        #region Extensibility Method Definitions

        partial void OnOrderChanged();

        partial void OnOrderChanging(int value);

        partial void OnProjectDataChanged();

        partial void OnProjectDataChanging(byte[] value);

        partial void OnProjectIDChanged();

        partial void OnProjectIDChanging(int value);

        partial void OnSessionIDChanged();

        partial void OnSessionIDChanging(int value);

        partial void OnTimeChanged();

        partial void OnTimeChanging(global::System.Nullable<System.DateTime> value);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CollaborationSession"/> class.
        /// </summary>
        public CollaborationSession() {
        }
        
        /// <summary>
        /// Gets or sets the 'Order' value.
        /// </summary>
        [DataMember()]
        public int Order {
            get {
                return this._order;
            }
            set {
                if ((this._order != value)) {
                    this.OnOrderChanging(value);
                    this.RaiseDataMemberChanging("Order");
                    this.ValidateProperty("Order", value);
                    this._order = value;
                    this.RaiseDataMemberChanged("Order");
                    this.OnOrderChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Project' value.
        /// </summary>
        [Association("Project_CollaborationSession", "ProjectID", "ProjectID", IsForeignKey=true)]
        [System.Xml.Serialization.XmlIgnore()]
        public Project Project {
            get {
                // Built on first read with this entity, the member name and FilterProject; since
                // the setter reads this.Project first, _project always exists before the setter
                // writes _project.Entity.
                if ((this._project == null)) {
                    this._project = new global::System.ServiceModel.DomainServices.Client.EntityRef<Project>(this, "Project", this.FilterProject);
                }
                // The EntityRef supplies the related entity; with the shown filter that is the
                // Project whose ProjectID equals this session's ProjectID.
                return this._project.Entity;
            }
            set {
                // Reading through the getter both initializes _project and captures the currently
                // related Project for the comparison below.
                Project current = this.Project;
                // Reference comparison: reassigning the same Project instance does nothing, and no
                // events are raised.
                if ((current != value)) {
                    this.ValidateProperty("Project", value);
                    // Unlinks the old project first: the reference is cleared and this session is
                    // removed from that project's CollaborationSession collection, so neither side
                    // still points at the other.
                    if ((current != null)) {
                        this._project.Entity = null;
                        current.CollaborationSession.Remove(this);
                    }
                    if ((value != null)) {
                        // The foreign key is written before _project.Entity so FilterProject
                        // already matches the new project; assigning a Project with ProjectID 7
                        // sets ProjectID to 7, and that setter raises its own data-member events.
                        this.ProjectID = value.ProjectID;
                    }
                    else {
                        // Clearing the relation resets the key to 0, the int default, rather than
                        // leaving the previous project's id behind.
                        this.ProjectID = default(int);
                    }
                    // Set only after ProjectID so the EntityRef's value and the key agree when
                    // other code reads either one.
                    this._project.Entity = value;
                    if ((value != null)) {
                        // Adds this session to the new project's collection so the reverse side of
                        // the relation reflects the assignment.
                        value.CollaborationSession.Add(this);
                    }
                    // Only PropertyChanged is raised for the navigation property itself; the
                    // stored key's data-member events were already raised by the ProjectID setter.
                    this.RaisePropertyChanged("Project");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ProjectData' value.
        /// </summary>
        [DataMember()]
        [Required()]
        public byte[] ProjectData {
            get {
                return this._projectData;
            }
            set {
                // Array inequality compares references: a new array with identical bytes still
                // counts as a change, while editing the stored array in place runs none of the
                // steps below.
                if ((this._projectData != value)) {
                    this.OnProjectDataChanging(value);
                    this.RaiseDataMemberChanging("ProjectData");
                    this.ValidateProperty("ProjectData", value);
                    this._projectData = value;
                    this.RaiseDataMemberChanged("ProjectData");
                    this.OnProjectDataChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ProjectID' value.
        /// </summary>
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
                    // Written after validation, like every non-navigation setter here; the Project
                    // setter relies on this setter to carry the key change.
                    this._projectID = value;
                    this.RaiseDataMemberChanged("ProjectID");
                    this.OnProjectIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'SessionID' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int SessionID {
            get {
                return this._sessionID;
            }
            set {
                // Identity keys share the Date pattern: no data-member change pair, only
                // PropertyChanged after the field is written.
                if ((this._sessionID != value)) {
                    this.OnSessionIDChanging(value);
                    this.ValidateProperty("SessionID", value);
                    this._sessionID = value;
                    this.RaisePropertyChanged("SessionID");
                    this.OnSessionIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Time' value.
        /// </summary>
        [DataMember()]
        public global::System.Nullable<System.DateTime> Time {
            get {
                return this._time;
            }
            set {
                // Lifted nullable comparison: null to null counts as equal and is skipped, while
                // null to a value or a value to null counts as a change.
                if ((this._time != value)) {
                    this.OnTimeChanging(value);
                    this.RaiseDataMemberChanging("Time");
                    this.ValidateProperty("Time", value);
                    this._time = value;
                    this.RaiseDataMemberChanged("Time");
                    this.OnTimeChanged();
                }
            }
        }
        
        /// <summary>
        /// Predicate the Project EntityRef uses to choose the related entity; because it reads the
        /// current ProjectID, the Project setter must write ProjectID before setting the reference.
        /// </summary>
        private bool FilterProject(Project entity) {
            return (entity.ProjectID == this.ProjectID);
        }
        
        /// <summary>
        /// Computes the value of the entity's key properties.
        /// </summary>
        /// <returns>The value of the entity's key properties.</returns>
        public override object GetIdentity() {
            // Boxes the int key; an instance whose SessionID was never assigned reports 0.
            return this._sessionID;
        }
    }
    
    /// <summary>
    /// The 'FTPSetting' entity class.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class FTPSetting : global::System.ServiceModel.DomainServices.Client.Entity {
        
        /// <summary>
        /// Nullable, so null stays distinct from false; the setter's lifted comparison treats null
        /// and false as different values.
        /// </summary>
        private global::System.Nullable<bool> _automaticBackup;
        
        private string _fTPAdress;
        
        /// <summary>
        /// Nullable double with no Range attribute, so validation in its setter sets no bounds on
        /// the stored number.
        /// </summary>
        private global::System.Nullable<double> _fTPBackUpRecurrence;
        
        private string _fTPLogin;
        
        /// <summary>
        /// Serialized as a plain data member; its attribute limits it to 50 characters, the same as
        /// FTPLogin.
        /// </summary>
        private string _fTPPassword;
        
        private global::System.Nullable<System.DateTime> _lastBackup;
        
        /// <summary>
        /// Created on first read by the Project getter with a filter plus attach and detach
        /// callbacks; there is no setter for it.
        /// </summary>
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<Project> _project;
        
        /// <summary>
        /// Store-generated identity key; the collection filter compares related projects against
        /// this value.
        /// </summary>
        private int _settingID;

        #region Extensibility Method Definitions

        partial void OnAutomaticBackupChanged();

        partial void OnAutomaticBackupChanging(global::System.Nullable<bool> value);

        partial void OnFTPAdressChanged();

        partial void OnFTPAdressChanging(string value);

        partial void OnFTPBackUpRecurrenceChanged();

        partial void OnFTPBackUpRecurrenceChanging(global::System.Nullable<double> value);

        partial void OnFTPLoginChanged();

        partial void OnFTPLoginChanging(string value);

        partial void OnFTPPasswordChanged();

        partial void OnFTPPasswordChanging(string value);

        partial void OnLastBackupChanged();

        partial void OnLastBackupChanging(global::System.Nullable<System.DateTime> value);

        partial void OnSettingIDChanged();

        partial void OnSettingIDChanging(int value);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FTPSetting"/> class.
        /// </summary>
        public FTPSetting() {
        }
        
        /// <summary>
        /// Gets or sets the 'AutomaticBackup' value.
        /// </summary>
        [DataMember()]
        public global::System.Nullable<bool> AutomaticBackup {
            get {
                return this._automaticBackup;
            }
            set {
                // Lifted comparison: assigning null when null is stored does nothing, but
                // switching between null, true and false each count as a change.
                if ((this._automaticBackup != value)) {
                    this.OnAutomaticBackupChanging(value);
                    this.RaiseDataMemberChanging("AutomaticBackup");
                    this.ValidateProperty("AutomaticBackup", value);
                    this._automaticBackup = value;
                    this.RaiseDataMemberChanged("AutomaticBackup");
                    this.OnAutomaticBackupChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FTPAdress' value.
        /// </summary>
        [DataMember()]
        public string FTPAdress {
            get {
                return this._fTPAdress;
            }
            set {
                // String inequality compares contents, so only a different text or a switch to or
                // from null runs the hooks and events.
                if ((this._fTPAdress != value)) {
                    this.OnFTPAdressChanging(value);
                    this.RaiseDataMemberChanging("FTPAdress");
                    this.ValidateProperty("FTPAdress", value);
                    this._fTPAdress = value;
                    this.RaiseDataMemberChanged("FTPAdress");
                    this.OnFTPAdressChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FTPBackUpRecurrence' value.
        /// </summary>
        [DataMember()]
        public global::System.Nullable<double> FTPBackUpRecurrence {
            get {
                return this._fTPBackUpRecurrence;
            }
            set {
                // Lifted double comparison: null equals null, but NaN is unequal to itself, so
                // assigning NaN while NaN is stored runs the whole setter again.
                if ((this._fTPBackUpRecurrence != value)) {
                    this.OnFTPBackUpRecurrenceChanging(value);
                    this.RaiseDataMemberChanging("FTPBackUpRecurrence");
                    this.ValidateProperty("FTPBackUpRecurrence", value);
                    this._fTPBackUpRecurrence = value;
                    this.RaiseDataMemberChanged("FTPBackUpRecurrence");
                    this.OnFTPBackUpRecurrenceChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FTPLogin' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string FTPLogin {
            get {
                return this._fTPLogin;
            }
            set {
                if ((this._fTPLogin != value)) {
                    this.OnFTPLoginChanging(value);
                    this.RaiseDataMemberChanging("FTPLogin");
                    // The StringLength(50) rule is checked here against the incoming login before
                    // it is stored.
                    this.ValidateProperty("FTPLogin", value);
                    this._fTPLogin = value;
                    this.RaiseDataMemberChanged("FTPLogin");
                    this.OnFTPLoginChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FTPPassword' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string FTPPassword {
            get {
                return this._fTPPassword;
            }
            set {
                if ((this._fTPPassword != value)) {
                    this.OnFTPPasswordChanging(value);
                    this.RaiseDataMemberChanging("FTPPassword");
                    // Checked against the 50-character limit before the field below is
                    // overwritten.
                    this.ValidateProperty("FTPPassword", value);
                    this._fTPPassword = value;
                    this.RaiseDataMemberChanged("FTPPassword");
                    this.OnFTPPasswordChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LastBackup' value.
        /// </summary>
        [DataMember()]
        public global::System.Nullable<System.DateTime> LastBackup {
            get {
                return this._lastBackup;
            }
            set {
                // Lifted comparison on the nullable date; assigning the same instant when it is
                // already stored does nothing.
                if ((this._lastBackup != value)) {
                    this.OnLastBackupChanging(value);
                    this.RaiseDataMemberChanging("LastBackup");
                    this.ValidateProperty("LastBackup", value);
                    this._lastBackup = value;
                    this.RaiseDataMemberChanged("LastBackup");
                    this.OnLastBackupChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Project' value.
        /// </summary>
        [Association("FTPSetting_Project", "SettingID", "FTPSetting")]
        [System.Xml.Serialization.XmlIgnore()]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<Project> Project {
            get {
                if ((this._project == null)) {
                    // Passes FilterProject to decide which loaded projects belong to this setting,
                    // and AttachProject and DetachProject to run when a project is added to or
                    // removed from the collection.
                    this._project = new global::System.ServiceModel.DomainServices.Client.EntityCollection<Project>(this, "Project", this.FilterProject, this.AttachProject, this.DetachProject);
                }
                // Later reads return the same instance; with no setter, membership changes only
                // through the collection itself.
                return this._project;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'SettingID' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int SettingID {
            get {
                return this._settingID;
            }
            set {
                if ((this._settingID != value)) {
                    this.OnSettingIDChanging(value);
                    this.ValidateProperty("SettingID", value);
                    this._settingID = value;
                    this.RaisePropertyChanged("SettingID");
                    this.OnSettingIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Run for a Project added to the collection: points that project's FTPSetting1 at this
        /// setting so the reverse reference matches.
        /// </summary>
        private void AttachProject(Project entity) {
            entity.FTPSetting1 = this;
        }
        
        /// <summary>
        /// Run for a Project removed from the collection: clears its FTPSetting1 so it no longer
        /// refers to this setting.
        /// </summary>
        private void DetachProject(Project entity) {
            entity.FTPSetting1 = null;
        }
        
        /// <summary>
        /// Nullable.Equals treats a null against a value as unequal, and SettingID is a non-null
        /// int, so a project whose FTPSetting is null is never a member; for SettingID 3 only
        /// projects with FTPSetting 3 match.
        /// </summary>
        private bool FilterProject(Project entity) {
            return Nullable.Equals(entity.FTPSetting, this.SettingID);
        }
        
        /// <summary>
        /// Computes the value of the entity's key properties.
        /// </summary>
        /// <returns>The value of the entity's key properties.</returns>
        public override object GetIdentity() {
            // Boxes the int key; an instance whose SettingID was never assigned reports 0.
            return this._settingID;
        }
    }
    
    /// <summary>
    /// The 'FuturePlan' entity class.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class FuturePlan : global::System.ServiceModel.DomainServices.Client.Entity {
        
        /// <summary>
        /// Created on first read by the Account getter with filter, attach and detach callbacks; no
        /// setter exists for it.
        /// </summary>
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<Account> _account;
        
        private int _futurePlanId;
        
        /// <summary>
        /// A plain int data member with no association attribute, so no related entity is resolved
        /// from it here.
        /// </summary>
        private int _paymentTransactionId;
        
        /// <summary>
        /// Nullable, so an unset period is null rather than 0.
        /// </summary>
        private global::System.Nullable<int> _pricingPeriod;
        
        private int _pricingPlanId;

        #region Extensibility Method Definitions

        partial void OnFuturePlanIdChanged();

        partial void OnFuturePlanIdChanging(int value);

        partial void OnPaymentTransactionIdChanged();

        partial void OnPaymentTransactionIdChanging(int value);

        partial void OnPricingPeriodChanged();

        partial void OnPricingPeriodChanging(global::System.Nullable<int> value);

        partial void OnPricingPlanIdChanged();

        partial void OnPricingPlanIdChanging(int value);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="FuturePlan"/> class.
        /// </summary>
        public FuturePlan() {
        }
        
        /// <summary>
        /// Gets or sets the 'Account' value.
        /// </summary>
        [Association("FuturePlan_Account", "FuturePlanId", "FuturePlanId")]
        [System.Xml.Serialization.XmlIgnore()]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<Account> Account {
            get {
                if ((this._account == null)) {
                    // FilterAccount decides membership, AttachAccount sets an added account's
                    // FuturePlan, and DetachAccount clears it on removal.
                    this._account = new global::System.ServiceModel.DomainServices.Client.EntityCollection<Account>(this, "Account", this.FilterAccount, this.AttachAccount, this.DetachAccount);
                }
                // Later reads return the same collection instance, so callers may hold on to it.
                return this._account;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FuturePlanId' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int FuturePlanId {
            get {
                return this._futurePlanId;
            }
            set {
                // Key setter: only PropertyChanged is raised, and the Account filter compares
                // against this value.
                if ((this._futurePlanId != value)) {
                    this.OnFuturePlanIdChanging(value);
                    this.ValidateProperty("FuturePlanId", value);
                    this._futurePlanId = value;
                    this.RaisePropertyChanged("FuturePlanId");
                    this.OnFuturePlanIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PaymentTransactionId' value.
        /// </summary>
        [DataMember()]
        public int PaymentTransactionId {
            get {
                return this._paymentTransactionId;
            }
            set {
                if ((this._paymentTransactionId != value)) {
                    this.OnPaymentTransactionIdChanging(value);
                    this.RaiseDataMemberChanging("PaymentTransactionId");
                    this.ValidateProperty("PaymentTransactionId", value);
                    this._paymentTransactionId = value;
                    this.RaiseDataMemberChanged("PaymentTransactionId");
                    this.OnPaymentTransactionIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PricingPeriod' value.
        /// </summary>
        [DataMember()]
        public global::System.Nullable<int> PricingPeriod {
            get {
                return this._pricingPeriod;
            }
            set {
                // Lifted comparison: null to null is skipped, and any switch between null and a
                // number counts as a change.
                if ((this._pricingPeriod != value)) {
                    this.OnPricingPeriodChanging(value);
                    this.RaiseDataMemberChanging("PricingPeriod");
                    this.ValidateProperty("PricingPeriod", value);
                    this._pricingPeriod = value;
                    this.RaiseDataMemberChanged("PricingPeriod");
                    this.OnPricingPeriodChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PricingPlanId' value.
        /// </summary>
        [DataMember()]
        public int PricingPlanId {
            get {
                return this._pricingPlanId;
            }
            set {
                if ((this._pricingPlanId != value)) {
                    this.OnPricingPlanIdChanging(value);
                    this.RaiseDataMemberChanging("PricingPlanId");
                    this.ValidateProperty("PricingPlanId", value);
                    this._pricingPlanId = value;
                    this.RaiseDataMemberChanged("PricingPlanId");
                    this.OnPricingPlanIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Run for an Account added to the collection: sets its FuturePlan to this plan so the
        /// account side agrees.
        /// </summary>
        private void AttachAccount(Account entity) {
            entity.FuturePlan = this;
        }
        
        /// <summary>
        /// Run for an Account removed from the collection: clears its FuturePlan reference.
        /// </summary>
        private void DetachAccount(Account entity) {
            entity.FuturePlan = null;
        }
        
        /// <summary>
        /// Matches accounts by key value: a plan with FuturePlanId 12 collects accounts whose
        /// FuturePlanId is 12, and an account whose FuturePlanId is null never matches.
        /// </summary>
        private bool FilterAccount(Account entity) {
            return Nullable.Equals(entity.FuturePlanId, this.FuturePlanId);
        }
        
        /// <summary>
        ///   <p>Computes the value of the entity's key properties.</p>
        /// </summary>
        /// <returns>The value of the entity's key properties.</returns>
        public override object GetIdentity() {
            // Boxes the int key; an instance whose FuturePlanId was never assigned reports 0.
            return this._futurePlanId;
        }
    }
    
    /// <summary>
    /// The 'MetaTag' entity class.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class MetaTag : global::System.ServiceModel.DomainServices.Client.Entity {
        
        /// <summary>
        /// The three text fields of this entity each carry a 250-character limit on their property.
        /// </summary>
        private string _description;
        
        private string _keywords;
        
        /// <summary>
        /// Store-generated identity key returned by GetIdentity.
        /// </summary>
        private int _metaTagId;
        
        private string _pageName;

        #region Extensibility Method Definitions

        partial void OnDescriptionChanged();

        partial void OnDescriptionChanging(string value);

        partial void OnKeywordsChanged();

        partial void OnKeywordsChanging(string value);

        partial void OnMetaTagIdChanged();

        partial void OnMetaTagIdChanging(int value);

        partial void OnPageNameChanged();

        partial void OnPageNameChanging(string value);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MetaTag"/> class.
        /// </summary>
        public MetaTag() {
        }
        
        /// <summary>
        /// Gets or sets the 'Description' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string Description {
            get {
                return this._description;
            }
            set {
                if ((this._description != value)) {
                    this.OnDescriptionChanging(value);
                    this.RaiseDataMemberChanging("Description");
                    // Runs before the field is written, so the incoming text is checked against
                    // the 250-character limit; a 250-character value is within it.
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                    this.OnDescriptionChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Keywords' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string Keywords {
            get {
                return this._keywords;
            }
            set {
                if ((this._keywords != value)) {
                    this.OnKeywordsChanging(value);
                    this.RaiseDataMemberChanging("Keywords");
                    // Same 250-character check as Description, applied before the field is
                    // written.
                    this.ValidateProperty("Keywords", value);
                    this._keywords = value;
                    this.RaiseDataMemberChanged("Keywords");
                    this.OnKeywordsChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MetaTagId' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int MetaTagId {
            get {
                return this._metaTagId;
            }
            set {
                // Key setter: skips the data-member change pair and raises only PropertyChanged.
                if ((this._metaTagId != value)) {
                    this.OnMetaTagIdChanging(value);
                    this.ValidateProperty("MetaTagId", value);
                    this._metaTagId = value;
                    this.RaisePropertyChanged("MetaTagId");
                    this.OnMetaTagIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PageName' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string PageName {
            get {
                return this._pageName;
            }
            set {
                if ((this._pageName != value)) {
                    this.OnPageNameChanging(value);
                    this.RaiseDataMemberChanging("PageName");
                    // Checked against its 250-character limit before being stored, like the other
                    // text members.
                    this.ValidateProperty("PageName", value);
                    this._pageName = value;
                    this.RaiseDataMemberChanged("PageName");
                    this.OnPageNameChanged();
                }
            }
        }
        
        /// <summary>
        /// Computes the value of the entity's key properties.
        /// </summary>
        /// <returns>The value of the entity's key properties.</returns>
        public override object GetIdentity() {
            // Boxes the int key; an instance whose MetaTagId was never assigned reports 0.
            return this._metaTagId;
        }
    }
    
    /// <summary>
    /// The 'MetaTagDTO' complex object class.
    /// </summary>
    [DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class MetaTagDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        
        /// <summary>
        /// Carries only Description and Keywords; unlike the MetaTag entity, its properties have no
        /// StringLength attribute, so validation here checks no length.
        /// </summary>
        private string _description;
        
        private string _keywords;

        #region Extensibility Method Definitions

        /// <summary>
        /// Hooks follow the entity pattern: Changing receives the new value before validation,
        /// Changed runs after the store.
        /// </summary>
        partial void OnDescriptionChanged();

        partial void OnDescriptionChanging(string value);

        partial void OnKeywordsChanged();

        partial void OnKeywordsChanging(string value);

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MetaTagDTO"/> class.
        /// </summary>
        public MetaTagDTO() {
        }
        
        /// <summary>
        /// Gets or sets the 'Description' value.
        /// </summary>
        [DataMember()]
        public string Description {
            get {
                return this._description;
            }
            set {
                if ((this._description != value)) {
                    this.OnDescriptionChanging(value);
                    // As a complex object it has no key or GetIdentity, yet its setters still wrap
                    // each write in RaiseDataMemberChanging and RaiseDataMemberChanged.
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                    this.OnDescriptionChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Keywords' value.
        /// </summary>
        [DataMember()]
        public string Keywords {
            get {
                return this._keywords;
            }
            set {
                if ((this._keywords != value)) {
                    this.OnKeywordsChanging(value);
                    // Raised before validation and assignment, while the old keywords are still in
                    // the field.
                    this.RaiseDataMemberChanging("Keywords");
                    this.ValidateProperty("Keywords", value);
                    // Stored only after validation, and only when the text actually differs from
                    // the current value.
                    this._keywords = value;
                    this.RaiseDataMemberChanged("Keywords");
                    this.OnKeywordsChanged();
                }
            }
        }
    }
}
