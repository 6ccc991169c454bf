/*
 * Holds one user account on the client as a RIA Services Entity, with scalar properties and five
 * lazily built child collections. Scalar setters share one sequence: ignore unchanged values,
 * raise the changing notification, validate against the annotations, store, then raise the changed
 * notification. Each collection is an EntityCollection wired to three private callbacks. A filter
 * picks entities whose foreign key equals this UserID, and attach/detach callbacks set or clear
 * the child's User back-reference. Because every filter reads UserID when it runs, collection
 * contents depend on the key value at that moment.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'User' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class User : Entity {
        
        /// <summary>
        /// Null until the Account getter first runs; the same lazy pattern holds for the other four
        /// collection fields.
        /// </summary>
        private EntityCollection<Account> _account;
        
        private Nullable<int> _color;
        
        private string _email;
        
        private string _friendlyName;
        
        private bool _isActive;
        
        private Nullable<bool> _isAdmin;
        
        private Nullable<bool> _isDeleted;
        
        private Nullable<bool> _isExternal;
        
        private bool _isInformed;
        
        private Nullable<bool> _isSubscribed;
        
        private Nullable<System.DateTime> _lastActivityDate;
        
        private string _password;
        
        private EntityCollection<Project> _project;
        
        private EntityCollection<Team> _team;
        
        private EntityCollection<Template> _template;
        
        private Nullable<System.Guid> _tempPassword;
        
        private System.Guid _userID;
        
        private string _username;
        
        private EntityCollection<UserSubscription> _userSubscription;
        
        /// <summary>
        /// Partial hook that another part of the class may implement; the constructor calls it, and
        /// the call is dropped when no part supplies a body.
        /// </summary>
        partial void OnCreated();
        
        public User() {
            this.OnCreated();
        }
        
        /// <summary>
        /// Association User_Account pairs this side's UserID with Account.UserId, the same pairing
        /// FilterAccount tests; XmlIgnore and the missing DataMember attribute keep the collection
        /// out of serialized output.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Account", "UserID", "UserId")]
        [XmlIgnore()]
        public EntityCollection<Account> Account {
            get {
                // Built on first read and then reused, so every read returns the same collection
                // instance; the delegates passed in decide membership and keep the child's
                // back-reference in step.
                if ((this._account == null)) {
                    this._account = new EntityCollection<Account>(this, "Account", this.FilterAccount, this.AttachAccount, this.DetachAccount);
                }
                return this._account;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> Color {
            get {
                return this._color;
            }
            set {
                // Nullable comparison: changing 3 to null counts as a change and fires both
                // notifications, while null to null does not.
                if ((this._color != value)) {
                    this.RaiseDataMemberChanging("Color");
                    this.ValidateProperty("Color", value);
                    this._color = value;
                    this.RaiseDataMemberChanged("Color");
                }
            }
        }
        
        /// <summary>
        /// Required and capped at 60 characters; null, an empty string or a 61-character value
        /// fails validation in the setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Required()]
        [StringLength(60)]
        public string Email {
            get {
                return this._email;
            }
            set {
                if ((this._email != value)) {
                    this.RaiseDataMemberChanging("Email");
                    this.ValidateProperty("Email", value);
                    this._email = value;
                    this.RaiseDataMemberChanged("Email");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(60)]
        public string FriendlyName {
            get {
                return this._friendlyName;
            }
            set {
                if ((this._friendlyName != value)) {
                    this.RaiseDataMemberChanging("FriendlyName");
                    this.ValidateProperty("FriendlyName", value);
                    this._friendlyName = value;
                    this.RaiseDataMemberChanged("FriendlyName");
                }
            }
        }
        
        /// <summary>
        /// A non-nullable bool starts as false on a new instance, and only a real flip between true
        /// and false passes the equality guard.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this._isActive;
            }
            set {
                if ((this._isActive != value)) {
                    this.RaiseDataMemberChanging("IsActive");
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// Nullable bool, so null is a third state distinct from false; moving between null and
        /// false counts as a change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> IsAdmin {
            get {
                return this._isAdmin;
            }
            set {
                if ((this._isAdmin != value)) {
                    this.RaiseDataMemberChanging("IsAdmin");
                    this.ValidateProperty("IsAdmin", value);
                    this._isAdmin = value;
                    this.RaiseDataMemberChanged("IsAdmin");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> IsDeleted {
            get {
                return this._isDeleted;
            }
            set {
                if ((this._isDeleted != value)) {
                    this.RaiseDataMemberChanging("IsDeleted");
                    this.ValidateProperty("IsDeleted", value);
                    this._isDeleted = value;
                    this.RaiseDataMemberChanged("IsDeleted");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> IsExternal {
            get {
                return this._isExternal;
            }
            set {
                if ((this._isExternal != value)) {
                    this.RaiseDataMemberChanging("IsExternal");
                    this.ValidateProperty("IsExternal", value);
                    this._isExternal = value;
                    this.RaiseDataMemberChanged("IsExternal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsInformed {
            get {
                return this._isInformed;
            }
            set {
                if ((this._isInformed != value)) {
                    this.RaiseDataMemberChanging("IsInformed");
                    this.ValidateProperty("IsInformed", value);
                    this._isInformed = value;
                    this.RaiseDataMemberChanged("IsInformed");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<bool> IsSubscribed {
            get {
                return this._isSubscribed;
            }
            set {
                if ((this._isSubscribed != value)) {
                    this.RaiseDataMemberChanging("IsSubscribed");
                    this.ValidateProperty("IsSubscribed", value);
                    this._isSubscribed = value;
                    this.RaiseDataMemberChanged("IsSubscribed");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> LastActivityDate {
            get {
                return this._lastActivityDate;
            }
            set {
                if ((this._lastActivityDate != value)) {
                    this.RaiseDataMemberChanging("LastActivityDate");
                    this.ValidateProperty("LastActivityDate", value);
                    this._lastActivityDate = value;
                    this.RaiseDataMemberChanged("LastActivityDate");
                }
            }
        }
        
        /// <summary>
        /// Required but, unlike Email and Username, carries no length cap, so only null or empty
        /// values fail the annotation checks.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Required()]
        public string Password {
            get {
                return this._password;
            }
            set {
                if ((this._password != value)) {
                    this.RaiseDataMemberChanging("Password");
                    this.ValidateProperty("Password", value);
                    this._password = value;
                    this.RaiseDataMemberChanged("Password");
                }
            }
        }
        
        /// <summary>
        /// Project.UserID pairs with this UserID, matching the comparison in FilterProject.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Project", "UserID", "UserID")]
        [XmlIgnore()]
        public EntityCollection<Project> Project {
            get {
                if ((this._project == null)) {
                    this._project = new EntityCollection<Project>(this, "Project", this.FilterProject, this.AttachProject, this.DetachProject);
                }
                return this._project;
            }
        }
        
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Team", "UserID", "UserID")]
        [XmlIgnore()]
        public EntityCollection<Team> Team {
            get {
                if ((this._team == null)) {
                    this._team = new EntityCollection<Team>(this, "Team", this.FilterTeam, this.AttachTeam, this.DetachTeam);
                }
                return this._team;
            }
        }
        
        /// <summary>
        /// On the child side the key is OwnerId rather than a UserID field, and FilterTemplate
        /// compares that member.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Template", "UserID", "OwnerId")]
        [XmlIgnore()]
        public EntityCollection<Template> Template {
            get {
                if ((this._template == null)) {
                    this._template = new EntityCollection<Template>(this, "Template", this.FilterTemplate, this.AttachTemplate, this.DetachTemplate);
                }
                return this._template;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.Guid> TempPassword {
            get {
                return this._tempPassword;
            }
            set {
                if ((this._tempPassword != value)) {
                    this.RaiseDataMemberChanging("TempPassword");
                    this.ValidateProperty("TempPassword", value);
                    this._tempPassword = value;
                    this.RaiseDataMemberChanged("TempPassword");
                }
            }
        }
        
        /// <summary>
        /// Key member: Editable(false) with AllowInitialValue permits only the first assignment,
        /// and RoundtripOriginal returns the original value with updates.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Key()]
        [RoundtripOriginal()]
        [Editable(false, AllowInitialValue=true)]
        public System.Guid UserID {
            get {
                return this._userID;
            }
            set {
                // Raises only RaisePropertyChanged, bypassing the data-member changing/changed
                // pair the other setters use; a new key also changes which children every filter
                // below admits.
                if ((this._userID != value)) {
                    this.ValidateProperty("UserID", value);
                    this._userID = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Required()]
        [StringLength(60)]
        public string Username {
            get {
                return this._username;
            }
            set {
                if ((this._username != value)) {
                    this.RaiseDataMemberChanging("Username");
                    this.ValidateProperty("Username", value);
                    this._username = value;
                    this.RaiseDataMemberChanged("Username");
                }
            }
        }
        
        /// <summary>
        /// The child key is spelled userID here, and FilterUserSubscription reads that exact
        /// member.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_UserSubscription", "UserID", "userID")]
        [XmlIgnore()]
        public EntityCollection<UserSubscription> UserSubscription {
            get {
                if ((this._userSubscription == null)) {
                    this._userSubscription = new EntityCollection<UserSubscription>(this, "UserSubscription", this.FilterUserSubscription, this.AttachUserSubscription, this.DetachUserSubscription);
                }
                return this._userSubscription;
            }
        }
        
        /// <summary>
        /// The collection calls this when an Account is added; pointing the child's User at this
        /// instance ties the two ends together.
        /// </summary>
        private void AttachAccount(Account entity) {
            entity.User = this;
        }
        
        /// <summary>
        /// The collection calls this on removal; clearing the back-reference unlinks the child from
        /// this user.
        /// </summary>
        private void DetachAccount(Account entity) {
            entity.User = null;
        }
        
        /// <summary>
        /// The collection runs this membership test over candidate Account entities: with UserID
        /// equal to G, only accounts whose UserId is G are admitted.
        /// </summary>
        private bool FilterAccount(Account entity) {
            return (entity.UserId == this.UserID);
        }
        
        private void AttachProject(Project entity) {
            entity.User = this;
        }
        
        private void DetachProject(Project entity) {
            entity.User = null;
        }
        
        private bool FilterProject(Project entity) {
            return (entity.UserID == this.UserID);
        }
        
        private void AttachTeam(Team entity) {
            entity.User = this;
        }
        
        private void DetachTeam(Team entity) {
            entity.User = null;
        }
        
        private bool FilterTeam(Team entity) {
            return (entity.UserID == this.UserID);
        }
        
        private void AttachTemplate(Template entity) {
            entity.User = this;
        }
        
        private void DetachTemplate(Template entity) {
            entity.User = null;
        }
        
        /// <summary>
        /// Template membership is decided by OwnerId, in line with the User_Template association's
        /// other key.
        /// </summary>
        private bool FilterTemplate(Template entity) {
            return (entity.OwnerId == this.UserID);
        }
        
        private void AttachUserSubscription(UserSubscription entity) {
            entity.User = this;
        }
        
        private void DetachUserSubscription(UserSubscription entity) {
            entity.User = null;
        }
        
        /// <summary>
        /// Compares the lower-camel userID member with this key, as named in the
        /// User_UserSubscription association.
        /// </summary>
        private bool FilterUserSubscription(UserSubscription entity) {
            return (entity.userID == this.UserID);
        }
        
        /// <summary>
        /// Returns the boxed UserID field, so instances with equal keys count as the same entity in
        /// the framework's identity lookups.
        /// </summary>
        public override object GetIdentity() {
            return this._userID;
        }
    }
}
