#pragma warning disable 1591

namespace TeldeRex.RIA.Services.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'Account' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class Account : Entity
    {
        /// <summary>
        /// Entity key. GetIdentity returns this field, and PaymentTransactionFilter compares
        /// transactions against it. It stays 0 until a value is assigned, because the constructor
        /// sets nothing.
        /// </summary>
        private int _accountId;
        
        private string _address;
        
        private string _billingName;
        
        private string _cardCVC;
        
        /// <summary>
        /// Nullable so an account can have no card expiry at all. The setter's lifted comparison
        /// treats two nulls as equal, so assigning null twice raises nothing the second time.
        /// </summary>
        private System.Nullable<System.DateTime> _cardExpiredDate;
        
        private string _cardName;
        
        private string _cardNumber;
        
        private string _cardType;
        
        private string _city;
        
        /// <summary>
        /// Plain nullable key with no reference property. Only RoundtripOriginal on its property
        /// sets it apart from the other plain scalars.
        /// </summary>
        private System.Nullable<int> _countryId;
        
        private System.Nullable<System.DateTime> _createdDate;
        
        private System.Nullable<System.DateTime> _expiredDate;
        
        /// <summary>
        /// Created lazily by the FuturePlan getter, not in the constructor. Code that uses this
        /// field directly must first read FuturePlan or check for null.
        /// </summary>
        private EntityRef<FuturePlan> _futurePlan;
        
        /// <summary>
        /// Foreign key behind the FuturePlan reference. FuturePlanFilter matches on it, and the
        /// FuturePlan setter overwrites it whenever the reference changes.
        /// </summary>
        private System.Nullable<int> _futurePlanId;
        
        private bool _isSubscribed;
        
        private System.Nullable<int> _paymentMethodId;
        
        /// <summary>
        /// Created lazily on first read of PaymentTransaction. It stays null until then, so a
        /// caller needs the property, not the field.
        /// </summary>
        private EntityCollection<PaymentTransaction> _paymentTransaction;
        
        private System.Nullable<int> _personalScreenCount;
        
        private string _phone;
        
        private System.Nullable<int> _pricingPeriod;
        
        /// <summary>
        /// Lazily created reference paired with _pricingPlanId. The PricingPlan setter keeps the
        /// two consistent.
        /// </summary>
        private EntityRef<PricingPlan> _pricingPlan;
        
        private System.Nullable<int> _pricingPlanId;
        
        private string _state;
        
        private System.Nullable<System.DateTime> _trialExpirationDate;
        
        /// <summary>
        /// Lazily created reference paired with _userId. UserFilter resolves it by comparing the
        /// User's UserID key with this account's UserId.
        /// </summary>
        private EntityRef<User> _user;
        
        private System.Nullable<System.Guid> _userId;
        
        private string _zipCode;
        
        /// <summary>
        /// These are partial method declarations. Under C# rules, any hook that no other part of
        /// this partial class implements is removed together with every call to it, so
        /// unimplemented hooks cost nothing. OnCreated runs once, at the end of construction.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// Changing hooks receive the proposed value while the field still holds the old one. They
        /// run before validation, so they see values that may later be rejected. Changed hooks run
        /// last, after notifications, and see the new value.
        /// </summary>
        partial void OnAccountIdChanging(int value);
        partial void OnAccountIdChanged();
        partial void OnAddressChanging(string value);
        partial void OnAddressChanged();
        partial void OnBillingNameChanging(string value);
        partial void OnBillingNameChanged();
        partial void OnCardCVCChanging(string value);
        partial void OnCardCVCChanged();
        partial void OnCardExpiredDateChanging(System.Nullable<System.DateTime> value);
        partial void OnCardExpiredDateChanged();
        partial void OnCardNameChanging(string value);
        partial void OnCardNameChanged();
        partial void OnCardNumberChanging(string value);
        partial void OnCardNumberChanged();
        partial void OnCardTypeChanging(string value);
        partial void OnCardTypeChanged();
        partial void OnCityChanging(string value);
        partial void OnCityChanged();
        partial void OnCountryIdChanging(System.Nullable<int> value);
        partial void OnCountryIdChanged();
        partial void OnCreatedDateChanging(System.Nullable<System.DateTime> value);
        partial void OnCreatedDateChanged();
        partial void OnExpiredDateChanging(System.Nullable<System.DateTime> value);
        partial void OnExpiredDateChanged();
        partial void OnFuturePlanIdChanging(System.Nullable<int> value);
        partial void OnFuturePlanIdChanged();
        partial void OnIsSubscribedChanging(bool value);
        partial void OnIsSubscribedChanged();
        partial void OnPaymentMethodIdChanging(System.Nullable<int> value);
        partial void OnPaymentMethodIdChanged();
        partial void OnPersonalScreenCountChanging(System.Nullable<int> value);
        partial void OnPersonalScreenCountChanged();
        partial void OnPhoneChanging(string value);
        partial void OnPhoneChanged();
        partial void OnPricingPeriodChanging(System.Nullable<int> value);
        partial void OnPricingPeriodChanged();
        partial void OnPricingPlanIdChanging(System.Nullable<int> value);
        partial void OnPricingPlanIdChanged();
        partial void OnStateChanging(string value);
        partial void OnStateChanged();
        partial void OnTrialExpirationDateChanging(System.Nullable<System.DateTime> value);
        partial void OnTrialExpirationDateChanged();
        partial void OnUserIdChanging(System.Nullable<System.Guid> value);
        partial void OnUserIdChanged();
        partial void OnZipCodeChanging(string value);
        partial void OnZipCodeChanged();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Account"/> class.
        /// </summary>
        public Account()
        {
            // Only the OnCreated hook runs here. Every field keeps its default (0, null or false),
            // and the three references and the transaction collection stay uncreated.
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets or sets the 'AccountId' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        public int AccountId
        {
            get
            {
                return this._accountId;
            }
            set
            {
                // Guard that makes re-assigning the current key a no-op. No hook, validation or
                // notification runs in that case.
                if ((this._accountId != value))
                {
                    // Unlike the other scalar setters, this one never calls
                    // RaiseDataMemberChanging or RaiseDataMemberChanged. A key change goes only
                    // through validation and RaisePropertyChanged.
                    this.OnAccountIdChanging(value);
                    // Runs against the attributes on AccountId, including Editable(false,
                    // AllowInitialValue=true), before the field is written. Whatever
                    // ValidateProperty does on a rejected value happens while the old key is still
                    // in place.
                    this.ValidateProperty("AccountId", value);
                    this._accountId = value;
                    this.RaisePropertyChanged("AccountId");
                    this.OnAccountIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Address' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string Address
        {
            get
            {
                return this._address;
            }
            set
            {
                // The string != operator compares contents, so assigning an equal string instance
                // does nothing. Null and the empty string count as different, so switching between
                // them does go through the full sequence.
                if ((this._address != value))
                {
                    this.OnAddressChanging(value);
                    // Raised before validation and the store. The entity is told a data member is
                    // about to change while the old value can still be read.
                    this.RaiseDataMemberChanging("Address");
                    // StringLength(250) is checked here. Any length up to 250 characters passes,
                    // while a 251-character address fails before _address is touched.
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    this.RaiseDataMemberChanged("Address");
                    this.OnAddressChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BillingName' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string BillingName
        {
            get
            {
                return this._billingName;
            }
            set
            {
                if ((this._billingName != value))
                {
                    this.OnBillingNameChanging(value);
                    this.RaiseDataMemberChanging("BillingName");
                    this.ValidateProperty("BillingName", value);
                    this._billingName = value;
                    this.RaiseDataMemberChanged("BillingName");
                    this.OnBillingNameChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CardCVC' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string CardCVC
        {
            get
            {
                return this._cardCVC;
            }
            set
            {
                if ((this._cardCVC != value))
                {
                    this.OnCardCVCChanging(value);
                    this.RaiseDataMemberChanging("CardCVC");
                    // The limit here is 50 characters, not 250, as for CardNumber, CardType, Phone
                    // and ZipCode.
                    this.ValidateProperty("CardCVC", value);
                    this._cardCVC = value;
                    this.RaiseDataMemberChanged("CardCVC");
                    this.OnCardCVCChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CardExpiredDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> CardExpiredDate
        {
            get
            {
                return this._cardExpiredDate;
            }
            set
            {
                // Lifted nullable comparison. Null to a date, or a date to null, counts as a
                // change, and null to null does not.
                if ((this._cardExpiredDate != value))
                {
                    this.OnCardExpiredDateChanging(value);
                    this.RaiseDataMemberChanging("CardExpiredDate");
                    this.ValidateProperty("CardExpiredDate", value);
                    this._cardExpiredDate = value;
                    this.RaiseDataMemberChanged("CardExpiredDate");
                    this.OnCardExpiredDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CardName' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string CardName
        {
            get
            {
                return this._cardName;
            }
            set
            {
                if ((this._cardName != value))
                {
                    this.OnCardNameChanging(value);
                    this.RaiseDataMemberChanging("CardName");
                    this.ValidateProperty("CardName", value);
                    this._cardName = value;
                    this.RaiseDataMemberChanged("CardName");
                    this.OnCardNameChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CardNumber' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string CardNumber
        {
            get
            {
                return this._cardNumber;
            }
            set
            {
                if ((this._cardNumber != value))
                {
                    this.OnCardNumberChanging(value);
                    this.RaiseDataMemberChanging("CardNumber");
                    this.ValidateProperty("CardNumber", value);
                    this._cardNumber = value;
                    this.RaiseDataMemberChanged("CardNumber");
                    this.OnCardNumberChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CardType' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string CardType
        {
            get
            {
                return this._cardType;
            }
            set
            {
                if ((this._cardType != value))
                {
                    this.OnCardTypeChanging(value);
                    this.RaiseDataMemberChanging("CardType");
                    this.ValidateProperty("CardType", value);
                    this._cardType = value;
                    this.RaiseDataMemberChanged("CardType");
                    this.OnCardTypeChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'City' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                if ((this._city != value))
                {
                    this.OnCityChanging(value);
                    this.RaiseDataMemberChanging("City");
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                    this.OnCityChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CountryId' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public System.Nullable<int> CountryId
        {
            get
            {
                return this._countryId;
            }
            set
            {
                // CountryId carries RoundtripOriginal, like AccountId, FuturePlanId,
                // PaymentMethodId, PricingPlanId and UserId. RIA Services sends its original value
                // back with the current one when changes are submitted.
                if ((this._countryId != value))
                {
                    this.OnCountryIdChanging(value);
                    this.RaiseDataMemberChanging("CountryId");
                    this.ValidateProperty("CountryId", value);
                    this._countryId = value;
                    this.RaiseDataMemberChanged("CountryId");
                    this.OnCountryIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CreatedDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if ((this._createdDate != value))
                {
                    this.OnCreatedDateChanging(value);
                    this.RaiseDataMemberChanging("CreatedDate");
                    this.ValidateProperty("CreatedDate", value);
                    this._createdDate = value;
                    this.RaiseDataMemberChanged("CreatedDate");
                    this.OnCreatedDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ExpiredDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> ExpiredDate
        {
            get
            {
                return this._expiredDate;
            }
            set
            {
                if ((this._expiredDate != value))
                {
                    this.OnExpiredDateChanging(value);
                    this.RaiseDataMemberChanging("ExpiredDate");
                    this.ValidateProperty("ExpiredDate", value);
                    this._expiredDate = value;
                    this.RaiseDataMemberChanged("ExpiredDate");
                    this.OnExpiredDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FuturePlan' value.
        /// </summary>
        [Association("FuturePlan_Account", "FuturePlanId", "FuturePlanId", IsForeignKey=true)]
        [XmlIgnore()]
        public FuturePlan FuturePlan
        {
            get
            {
                // The EntityRef is built on first read and given FuturePlanFilter. The related
                // plan is resolved by comparing FuturePlanId values, not by a stored object.
                if ((this._futurePlan == null))
                {
                    this._futurePlan = new System.ServiceModel.DomainServices.Client.EntityRef<FuturePlan>(this, "FuturePlan", this.FuturePlanFilter);
                }
                return this._futurePlan.Entity;
            }
            set
            {
                // Reading through the getter also creates _futurePlan if needed. That guarantees
                // the field is non-null when the code below assigns _futurePlan.Entity.
                FuturePlan previous = this.FuturePlan;
                if ((previous != value))
                {
                    this.ValidateProperty("FuturePlan", value);
                    // Detach from the old plan first. The reference is cleared before the Remove
                    // call, so a call back into this setter from the other side finds no current
                    // plan and stops at the equality check.
                    if ((previous != null))
                    {
                        this._futurePlan.Entity = null;
                        previous.Account.Remove(this);
                    }
                    if ((value != null))
                    {
                        // The foreign key is copied before the reference is stored, so the two
                        // agree by the time the reference is set. For example, a plan with
                        // FuturePlanId 7 sets this.FuturePlanId to 7 and raises that property's
                        // data-member change.
                        this.FuturePlanId = value.FuturePlanId;
                    }
                    else
                    {
                        // Assigning null clears the foreign key to null, so FuturePlanFilter no
                        // longer matches any plan with a key.
                        this.FuturePlanId = default(System.Nullable<int>);
                    }
                    this._futurePlan.Entity = value;
                    if ((value != null))
                    {
                        // The account joins the new plan's collection only after
                        // _futurePlan.Entity holds the value. A re-entrant set of this property
                        // then sees previous equal to value and does nothing.
                        value.Account.Add(this);
                    }
                    // Only a property notification is raised here. The tracked data-member change
                    // was already recorded through the FuturePlanId setter.
                    this.RaisePropertyChanged("FuturePlan");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FuturePlanId' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public System.Nullable<int> FuturePlanId
        {
            get
            {
                return this._futurePlanId;
            }
            set
            {
                if ((this._futurePlanId != value))
                {
                    this.OnFuturePlanIdChanging(value);
                    this.RaiseDataMemberChanging("FuturePlanId");
                    this.ValidateProperty("FuturePlanId", value);
                    this._futurePlanId = value;
                    this.RaiseDataMemberChanged("FuturePlanId");
                    this.OnFuturePlanIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'IsSubscribed' value.
        /// </summary>
        [DataMember()]
        public bool IsSubscribed
        {
            get
            {
                return this._isSubscribed;
            }
            set
            {
                if ((this._isSubscribed != value))
                {
                    this.OnIsSubscribedChanging(value);
                    this.RaiseDataMemberChanging("IsSubscribed");
                    this.ValidateProperty("IsSubscribed", value);
                    this._isSubscribed = value;
                    this.RaiseDataMemberChanged("IsSubscribed");
                    this.OnIsSubscribedChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PaymentMethodId' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public System.Nullable<int> PaymentMethodId
        {
            get
            {
                return this._paymentMethodId;
            }
            set
            {
                if ((this._paymentMethodId != value))
                {
                    this.OnPaymentMethodIdChanging(value);
                    this.RaiseDataMemberChanging("PaymentMethodId");
                    this.ValidateProperty("PaymentMethodId", value);
                    this._paymentMethodId = value;
                    this.RaiseDataMemberChanged("PaymentMethodId");
                    this.OnPaymentMethodIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets the collection of associated 'PaymentTransaction' entities.
        /// </summary>
        [Association("Account_PaymentTransaction", "AccountId", "AccountId")]
        [XmlIgnore()]
        public EntityCollection<PaymentTransaction> PaymentTransaction
        {
            get
            {
                if ((this._paymentTransaction == null))
                {
                    // The collection gets three callbacks from this class.
                    // PaymentTransactionFilter decides membership by AccountId,
                    // AssociatePaymentTransaction runs when an entity is added, and
                    // DissociatePaymentTransaction runs when one is removed.
                    this._paymentTransaction = new System.ServiceModel.DomainServices.Client.EntityCollection<PaymentTransaction>(this, "PaymentTransaction", this.PaymentTransactionFilter, this.AssociatePaymentTransaction, this.DissociatePaymentTransaction);
                }
                return this._paymentTransaction;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PersonalScreenCount' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> PersonalScreenCount
        {
            get
            {
                return this._personalScreenCount;
            }
            set
            {
                if ((this._personalScreenCount != value))
                {
                    this.OnPersonalScreenCountChanging(value);
                    this.RaiseDataMemberChanging("PersonalScreenCount");
                    this.ValidateProperty("PersonalScreenCount", value);
                    this._personalScreenCount = value;
                    this.RaiseDataMemberChanged("PersonalScreenCount");
                    this.OnPersonalScreenCountChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Phone' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string Phone
        {
            get
            {
                return this._phone;
            }
            set
            {
                if ((this._phone != value))
                {
                    this.OnPhoneChanging(value);
                    this.RaiseDataMemberChanging("Phone");
                    this.ValidateProperty("Phone", value);
                    this._phone = value;
                    this.RaiseDataMemberChanged("Phone");
                    this.OnPhoneChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PricingPeriod' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> PricingPeriod
        {
            get
            {
                return this._pricingPeriod;
            }
            set
            {
                if ((this._pricingPeriod != value))
                {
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
        /// Gets or sets the 'PricingPlan' value.
        /// </summary>
        [Association("PricingPlan_Account", "PricingPlanId", "PricingPlanId", IsForeignKey=true)]
        [XmlIgnore()]
        public PricingPlan PricingPlan
        {
            get
            {
                if ((this._pricingPlan == null))
                {
                    this._pricingPlan = new System.ServiceModel.DomainServices.Client.EntityRef<PricingPlan>(this, "PricingPlan", this.PricingPlanFilter);
                }
                return this._pricingPlan.Entity;
            }
            set
            {
                // Same order as the FuturePlan setter: read through the getter so the EntityRef
                // exists, detach from the old plan, copy or clear PricingPlanId, store the
                // reference, then join the new plan's Account collection.
                PricingPlan previous = this.PricingPlan;
                if ((previous != value))
                {
                    this.ValidateProperty("PricingPlan", value);
                    if ((previous != null))
                    {
                        this._pricingPlan.Entity = null;
                        previous.Account.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Keeps the PricingPlanId foreign key equal to the key of the plan being
                        // attached. PricingPlanFilter depends on this to find the plan again.
                        this.PricingPlanId = value.PricingPlanId;
                    }
                    else
                    {
                        this.PricingPlanId = default(System.Nullable<int>);
                    }
                    this._pricingPlan.Entity = value;
                    if ((value != null))
                    {
                        value.Account.Add(this);
                    }
                    this.RaisePropertyChanged("PricingPlan");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'PricingPlanId' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public System.Nullable<int> PricingPlanId
        {
            get
            {
                return this._pricingPlanId;
            }
            set
            {
                if ((this._pricingPlanId != value))
                {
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
        /// Gets or sets the 'State' value.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                if ((this._state != value))
                {
                    this.OnStateChanging(value);
                    this.RaiseDataMemberChanging("State");
                    this.ValidateProperty("State", value);
                    this._state = value;
                    this.RaiseDataMemberChanged("State");
                    this.OnStateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'TrialExpirationDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> TrialExpirationDate
        {
            get
            {
                return this._trialExpirationDate;
            }
            set
            {
                if ((this._trialExpirationDate != value))
                {
                    this.OnTrialExpirationDateChanging(value);
                    this.RaiseDataMemberChanging("TrialExpirationDate");
                    this.ValidateProperty("TrialExpirationDate", value);
                    this._trialExpirationDate = value;
                    this.RaiseDataMemberChanged("TrialExpirationDate");
                    this.OnTrialExpirationDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'User' value.
        /// </summary>
        [Association("User_Account", "UserId", "UserID", IsForeignKey=true)]
        [XmlIgnore()]
        public User User
        {
            get
            {
                if ((this._user == null))
                {
                    this._user = new System.ServiceModel.DomainServices.Client.EntityRef<User>(this, "User", this.UserFilter);
                }
                return this._user.Entity;
            }
            set
            {
                // Same detach, copy key, attach order as the plan setters. The key source is the
                // User's UserID, with a capital D, written into this account's UserId.
                User previous = this.User;
                if ((previous != value))
                {
                    this.ValidateProperty("User", value);
                    if ((previous != null))
                    {
                        this._user.Entity = null;
                        previous.Account.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.UserId = value.UserID;
                    }
                    else
                    {
                        // Clearing the user sets UserId to null, and UserFilter matches no user
                        // with a non-null key after that.
                        this.UserId = default(System.Nullable<System.Guid>);
                    }
                    this._user.Entity = value;
                    if ((value != null))
                    {
                        value.Account.Add(this);
                    }
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UserId' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public System.Nullable<System.Guid> UserId
        {
            get
            {
                return this._userId;
            }
            set
            {
                if ((this._userId != value))
                {
                    this.OnUserIdChanging(value);
                    this.RaiseDataMemberChanging("UserId");
                    this.ValidateProperty("UserId", value);
                    this._userId = value;
                    this.RaiseDataMemberChanged("UserId");
                    this.OnUserIdChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ZipCode' value.
        /// </summary>
        [DataMember()]
        [StringLength(50)]
        public string ZipCode
        {
            get
            {
                return this._zipCode;
            }
            set
            {
                if ((this._zipCode != value))
                {
                    this.OnZipCodeChanging(value);
                    this.RaiseDataMemberChanging("ZipCode");
                    this.ValidateProperty("ZipCode", value);
                    this._zipCode = value;
                    this.RaiseDataMemberChanged("ZipCode");
                    this.OnZipCodeChanged();
                }
            }
        }
        
        /// <summary>
        /// Used by the FuturePlan EntityRef to decide which loaded plan belongs to this account.
        /// When this account's FuturePlanId is null, no plan with a non-null key matches.
        /// </summary>
        private bool FuturePlanFilter(FuturePlan entity)
        {
            return (entity.FuturePlanId == this.FuturePlanId);
        }
        
        /// <summary>
        /// Called by the PaymentTransaction collection on add. It points the transaction's Account
        /// reference at this account, so the transaction side stays consistent with the collection.
        /// </summary>
        private void AssociatePaymentTransaction(PaymentTransaction entity)
        {
            entity.Account = this;
        }
        
        /// <summary>
        /// Called by the collection on remove. It clears the transaction's Account reference so the
        /// transaction no longer claims this account.
        /// </summary>
        private void DissociatePaymentTransaction(PaymentTransaction entity)
        {
            entity.Account = null;
        }
        
        /// <summary>
        /// Membership test for the PaymentTransaction collection. For example, this account with
        /// AccountId 12 includes exactly the loaded transactions whose AccountId is 12.
        /// </summary>
        private bool PaymentTransactionFilter(PaymentTransaction entity)
        {
            return (entity.AccountId == this.AccountId);
        }
        
        /// <summary>
        /// Resolves the PricingPlan reference by key. A null PricingPlanId on this account matches
        /// no plan with a non-null key.
        /// </summary>
        private bool PricingPlanFilter(PricingPlan entity)
        {
            return (entity.PricingPlanId == this.PricingPlanId);
        }
        
        /// <summary>
        /// Resolves the User reference by comparing the User's UserID with this account's nullable
        /// UserId.
        /// </summary>
        private bool UserFilter(User entity)
        {
            return (entity.UserID == this.UserId);
        }
        
        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An object instance that uniquely identifies this entity instance.</returns>
        public override object GetIdentity()
        {
            // The identity is the boxed AccountId alone. Two Account instances with the same
            // AccountId report equal identities.
            return this._accountId;
        }
    }
}
#pragma warning restore 1591
