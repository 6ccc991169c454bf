namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class OldUser : Entity {
        
        private string _email;
        
        private string _friendlyName;
        
        private bool _isActive;
        
        private Nullable<bool> _isExternal;
        
        private Nullable<bool> _isSubscribed;
        
        private Nullable<DateTime> _lastActivityDate;
        
        private string _password;
        
        private Guid _userID;
        
        private string _username;
        
        public OldUser() {
        }
        
        [DataMember()]
        [Required()]
        [StringLength(60)]
        public string Email {
            get {
                return this._email;
            }
            set {
                if ((this._email != value)) {
                    this.RaiseDataMemberChanging(nameof(Email));
                    this.ValidateProperty(nameof(Email), value);
                    this._email = value;
                    this.RaiseDataMemberChanged(nameof(Email));
                }
            }
        }
        
        [DataMember()]
        [StringLength(60)]
        public string FriendlyName {
            get {
                return this._friendlyName;
            }
            set {
                if ((this._friendlyName != value)) {
                    this.RaiseDataMemberChanging(nameof(FriendlyName));
                    this.ValidateProperty(nameof(FriendlyName), value);
                    this._friendlyName = value;
                    this.RaiseDataMemberChanged(nameof(FriendlyName));
                }
            }
        }
        
        [DataMember()]
        public bool IsActive {
            get {
                return this._isActive;
            }
            set {
                if ((this._isActive != value)) {
                    this.RaiseDataMemberChanging(nameof(IsActive));
                    this.ValidateProperty(nameof(IsActive), value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged(nameof(IsActive));
                }
            }
        }
        
        [DataMember()]
        public Nullable<bool> IsExternal {
            get {
                return this._isExternal;
            }
            set {
                if ((this._isExternal != value)) {
                    this.RaiseDataMemberChanging(nameof(IsExternal));
                    this.ValidateProperty(nameof(IsExternal), value);
                    this._isExternal = value;
                    this.RaiseDataMemberChanged(nameof(IsExternal));
                }
            }
        }
        
        [DataMember()]
        public Nullable<bool> IsSubscribed {
            get {
                return this._isSubscribed;
            }
            set {
                if ((this._isSubscribed != value)) {
                    this.RaiseDataMemberChanging(nameof(IsSubscribed));
                    this.ValidateProperty(nameof(IsSubscribed), value);
                    this._isSubscribed = value;
                    this.RaiseDataMemberChanged(nameof(IsSubscribed));
                }
            }
        }
        
        [DataMember()]
        public Nullable<DateTime> LastActivityDate {
            get {
                return this._lastActivityDate;
            }
            set {
                if ((this._lastActivityDate != value)) {
                    this.RaiseDataMemberChanging(nameof(LastActivityDate));
                    this.ValidateProperty(nameof(LastActivityDate), value);
                    this._lastActivityDate = value;
                    this.RaiseDataMemberChanged(nameof(LastActivityDate));
                }
            }
        }
        
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string Password {
            get {
                return this._password;
            }
            set {
                if ((this._password != value)) {
                    this.RaiseDataMemberChanging(nameof(Password));
                    this.ValidateProperty(nameof(Password), value);
                    this._password = value;
                    this.RaiseDataMemberChanged(nameof(Password));
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public Guid UserID {
            get {
                return this._userID;
            }
            set {
                if ((this._userID != value)) {
                    this.ValidateProperty(nameof(UserID), value);
                    this._userID = value;
                    this.RaisePropertyChanged(nameof(UserID));
                }
            }
        }
        
        [DataMember()]
        [Required()]
        [StringLength(60)]
        public string Username {
            get {
                return this._username;
            }
            set {
                if ((this._username != value)) {
                    this.RaiseDataMemberChanging(nameof(Username));
                    this.ValidateProperty(nameof(Username), value);
                    this._username = value;
                    this.RaiseDataMemberChanged(nameof(Username));
                }
            }
        }
        
        public override object GetIdentity() {
            return this._userID;
        }
    }
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class PaymentTransaction : Entity {
        
        private EntityRef<Account> _account;
        
        private Nullable<int> _accountId;
        
        private Nullable<decimal> _amount;
        
        private int _paymentTransactionId;
        
        private string _payPalTransactionId;
        
        private Nullable<DateTime> _transactionDate;
        
        public PaymentTransaction() {
        }
        
        [Association("Account_PaymentTransaction", "AccountId", "AccountId", IsForeignKey=true)]
        [XmlIgnore()]
        public Account Account {
            get {
                if ((this._account == null)) {
                    this._account = new EntityRef<Account>(this, nameof(Account), this.FilterAccount);
                }
                return this._account.Entity;
            }
            set {
                Account previous = this.Account;
                if ((previous != value)) {
                    this.ValidateProperty(nameof(Account), value);
                    if ((previous != null)) {
                        this._account.Entity = null;
                        previous.PaymentTransaction.Remove(this);
                    }
                    if ((value != null)) {
                        this.AccountId = value.AccountId;
                    }
                    else {
                        this.AccountId = default(Nullable<int>);
                    }
                    this._account.Entity = value;
                    if ((value != null)) {
                        value.PaymentTransaction.Add(this);
                    }
                    this.RaisePropertyChanged(nameof(Account));
                }
            }
        }
        
        [DataMember()]
        [RoundtripOriginal()]
        public Nullable<int> AccountId {
            get {
                return this._accountId;
            }
            set {
                if ((this._accountId != value)) {
                    this.RaiseDataMemberChanging(nameof(AccountId));
                    this.ValidateProperty(nameof(AccountId), value);
                    this._accountId = value;
                    this.RaiseDataMemberChanged(nameof(AccountId));
                }
            }
        }
        
        [DataMember()]
        public Nullable<decimal> Amount {
            get {
                return this._amount;
            }
            set {
                if ((this._amount != value)) {
                    this.RaiseDataMemberChanging(nameof(Amount));
                    this.ValidateProperty(nameof(Amount), value);
                    this._amount = value;
                    this.RaiseDataMemberChanged(nameof(Amount));
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        public int PaymentTransactionId {
            get {
                return this._paymentTransactionId;
            }
            set {
                if ((this._paymentTransactionId != value)) {
                    this.ValidateProperty(nameof(PaymentTransactionId), value);
                    this._paymentTransactionId = value;
                    this.RaisePropertyChanged(nameof(PaymentTransactionId));
                }
            }
        }
        
        [DataMember()]
        [StringLength(50)]
        public string PayPalTransactionId {
            get {
                return this._payPalTransactionId;
            }
            set {
                if ((this._payPalTransactionId != value)) {
                    this.RaiseDataMemberChanging(nameof(PayPalTransactionId));
                    this.ValidateProperty(nameof(PayPalTransactionId), value);
                    this._payPalTransactionId = value;
                    this.RaiseDataMemberChanged(nameof(PayPalTransactionId));
                }
            }
        }
        
        [DataMember()]
        public Nullable<DateTime> TransactionDate {
            get {
                return this._transactionDate;
            }
            set {
                if ((this._transactionDate != value)) {
                    this.RaiseDataMemberChanging(nameof(TransactionDate));
                    this.ValidateProperty(nameof(TransactionDate), value);
                    this._transactionDate = value;
                    this.RaiseDataMemberChanged(nameof(TransactionDate));
                }
            }
        }
        
        private bool FilterAccount(Account entity) {
            return (entity.AccountId == this.AccountId);
        }
        
        public override object GetIdentity() {
            return this._paymentTransactionId;
        }
    }
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class PayPalTransaction : Entity {
        
        private int _accountId;
        
        private int _id;
        
        private int _status;
        
        private string _trackId;
        
        public PayPalTransaction() {
        }
        
        [DataMember()]
        public int AccountId {
            get {
                return this._accountId;
            }
            set {
                if ((this._accountId != value)) {
                    this.RaiseDataMemberChanging(nameof(AccountId));
                    this.ValidateProperty(nameof(AccountId), value);
                    this._accountId = value;
                    this.RaiseDataMemberChanged(nameof(AccountId));
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        public int Id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    this.ValidateProperty(nameof(Id), value);
                    this._id = value;
                    this.RaisePropertyChanged(nameof(Id));
                }
            }
        }
        
        [DataMember()]
        public int Status {
            get {
                return this._status;
            }
            set {
                if ((this._status != value)) {
                    this.RaiseDataMemberChanging(nameof(Status));
                    this.ValidateProperty(nameof(Status), value);
                    this._status = value;
                    this.RaiseDataMemberChanged(nameof(Status));
                }
            }
        }
        
        [DataMember()]
        [StringLength(50)]
        public string TrackId {
            get {
                return this._trackId;
            }
            set {
                if ((this._trackId != value)) {
                    this.RaiseDataMemberChanging(nameof(TrackId));
                    this.ValidateProperty(nameof(TrackId), value);
                    this._trackId = value;
                    this.RaiseDataMemberChanged(nameof(TrackId));
                }
            }
        }
        
        public override object GetIdentity() {
            return this._id;
        }
    }
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class PricingFeature : Entity {
        
        private string _featureName;
        
        private int _pricingFeatureId;
        
        private EntityCollection<PricingPlanFeature> _pricingPlanFeature;
        
        public PricingFeature() {
        }
        
        [DataMember()]
        [StringLength(250)]
        public string FeatureName {
            get {
                return this._featureName;
            }
            set {
                if ((this._featureName != value)) {
                    this.RaiseDataMemberChanging(nameof(FeatureName));
                    this.ValidateProperty(nameof(FeatureName), value);
                    this._featureName = value;
                    this.RaiseDataMemberChanged(nameof(FeatureName));
                }
            }
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        public int PricingFeatureId {
            get {
                return this._pricingFeatureId;
            }
            set {
                if ((this._pricingFeatureId != value)) {
                    this.ValidateProperty(nameof(PricingFeatureId), value);
                    this._pricingFeatureId = value;
                    this.RaisePropertyChanged(nameof(PricingFeatureId));
                }
            }
        }
        
        [Association("PricingFeature_PricingPlanFeature", "PricingFeatureId", "FeatureId")]
        [XmlIgnore()]
        public EntityCollection<PricingPlanFeature> PricingPlanFeature {
            get {
                if ((this._pricingPlanFeature == null)) {
                    this._pricingPlanFeature = new EntityCollection<PricingPlanFeature>(this, nameof(PricingPlanFeature), this.FilterPricingPlanFeature, this.AttachPricingPlanFeature, this.DetachPricingPlanFeature);
                }
                return this._pricingPlanFeature;
            }
        }
        
        private void AttachPricingPlanFeature(PricingPlanFeature entity) {
            entity.PricingFeature = this;
        }
        
        private void DetachPricingPlanFeature(PricingPlanFeature entity) {
            entity.PricingFeature = null;
        }
        
        private bool FilterPricingPlanFeature(PricingPlanFeature entity) {
            return (entity.FeatureId == this.PricingFeatureId);
        }
        
        public override object GetIdentity() {
            return this._pricingFeatureId;
        }
    }
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class Module : Entity {
        
        private int _moduleID;
        
        private string _moduleName;
        
        private EntityCollection<Subscription> _subscription;
        
        public Module() {
        }
        
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        public int ModuleID {
            get {
                return this._moduleID;
            }
            set {
                if ((this._moduleID != value)) {
                    this.ValidateProperty(nameof(ModuleID), value);
                    this._moduleID = value;
                    this.RaisePropertyChanged(nameof(ModuleID));
                }
            }
        }
        
        [DataMember()]
        [Required()]
        [StringLength(50)]
        public string ModuleName {
            get {
                return this._moduleName;
            }
            set {
                if ((this._moduleName != value)) {
                    this.RaiseDataMemberChanging(nameof(ModuleName));
                    this.ValidateProperty(nameof(ModuleName), value);
                    this._moduleName = value;
                    this.RaiseDataMemberChanged(nameof(ModuleName));
                }
            }
        }
        
        [Association("Module_Subscription", "ModuleID", "ModuleID")]
        [XmlIgnore()]
        public EntityCollection<Subscription> Subscription {
            get {
                if ((this._subscription == null)) {
                    this._subscription = new EntityCollection<Subscription>(this, nameof(Subscription), this.FilterSubscription, this.AttachSubscription, this.DetachSubscription);
                }
                return this._subscription;
            }
        }
        
        private void AttachSubscription(Subscription entity) {
            entity.Module = this;
        }
        
        private void DetachSubscription(Subscription entity) {
            entity.Module = null;
        }
        
        private bool FilterSubscription(Subscription entity) {
            return (entity.ModuleID == this.ModuleID);
        }
        
        public override object GetIdentity() {
            return this._moduleID;
        }
    }
}
