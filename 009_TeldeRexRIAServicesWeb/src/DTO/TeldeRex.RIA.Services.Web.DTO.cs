#pragma warning disable 1591

namespace TeldeRex.RIA.Services.Web.DTO {
    using System;
    using System.ServiceModel.DomainServices.Client;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// The data contract namespace is fixed so the serializer matches this type's members with the
    /// same-named contract on the other side of the wire. Changing the namespace here alone would
    /// stop incoming payloads from binding to this class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class InvoiceDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        /// <summary>
        /// These backing fields are written only by the property setters in this class, so every
        /// change passes through validation and notification.
        /// </summary>
        private int _accountId;
        private string _description;
        private global::System.DateTime _invoiceDate;
        private global::System.Guid _invoiceId;
        private string _invoiceName;
        private bool _isPaid;
        private string _periodPrice;
        private int _quantity;
        
        #region Properties
        [DataMemberAttribute()]
        public int AccountId {
            get {
                return this._accountId;
            }
            // The inequality test makes assigning the current value a no-op, so neither validation
            // nor notification runs. Otherwise the order matters. RaiseDataMemberChanging lets the
            // base class note the member before it changes. ValidateProperty checks the new value
            // against the property's validation attributes; if it throws, the field keeps its old
            // value. RaiseDataMemberChanged comes only after the store, so listeners read the new
            // value.
            set {
                if ((this._accountId != value)) {
                    this.RaiseDataMemberChanging("AccountId");
                    this.ValidateProperty("AccountId", value);
                    this._accountId = value;
                    this.RaiseDataMemberChanged("AccountId");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Description {
            get {
                return this._description;
            }
            set {
                // For strings the != operator compares contents, so an equal copy built from the
                // same characters raises nothing. Going from null to an empty string does count as
                // a change.
                if ((this._description != value)) {
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }
        
        [DataMemberAttribute()]
        public global::System.DateTime InvoiceDate {
            get {
                return this._invoiceDate;
            }
            set {
                // DateTime equality compares ticks and ignores Kind. A value with the same ticks
                // but a different Kind, such as Utc instead of Local, is treated as unchanged, and
                // the stored Kind stays as it was.
                if ((this._invoiceDate != value)) {
                    this.RaiseDataMemberChanging("InvoiceDate");
                    this.ValidateProperty("InvoiceDate", value);
                    this._invoiceDate = value;
                    this.RaiseDataMemberChanged("InvoiceDate");
                }
            }
        }
        
        [DataMemberAttribute()]
        public global::System.Guid InvoiceId {
            get {
                return this._invoiceId;
            }
            set {
                // Guid compares by value. A new instance starts at Guid.Empty, so assigning
                // Guid.Empty to a fresh object raises no notices.
                if ((this._invoiceId != value)) {
                    this.RaiseDataMemberChanging("InvoiceId");
                    this.ValidateProperty("InvoiceId", value);
                    this._invoiceId = value;
                    this.RaiseDataMemberChanged("InvoiceId");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string InvoiceName {
            get {
                return this._invoiceName;
            }
            set {
                if ((this._invoiceName != value)) {
                    this.RaiseDataMemberChanging("InvoiceName");
                    this.ValidateProperty("InvoiceName", value);
                    this._invoiceName = value;
                    this.RaiseDataMemberChanged("InvoiceName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public bool IsPaid {
            get {
                return this._isPaid;
            }
            set {
                // The field starts false, so setting IsPaid to false on a new instance is skipped
                // entirely, and only a real flip to true passes through validation and
                // notification.
                if ((this._isPaid != value)) {
                    this.RaiseDataMemberChanging("IsPaid");
                    this.ValidateProperty("IsPaid", value);
                    this._isPaid = value;
                    this.RaiseDataMemberChanged("IsPaid");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string PeriodPrice {
            get {
                return this._periodPrice;
            }
            set {
                // The price is held as text, unlike PricingPlanDTO.Price, which is a decimal. No
                // parsing or formatting happens here, so "5" and "5.00" are different values and
                // switching between them raises notices.
                if ((this._periodPrice != value)) {
                    this.RaiseDataMemberChanging("PeriodPrice");
                    this.ValidateProperty("PeriodPrice", value);
                    this._periodPrice = value;
                    this.RaiseDataMemberChanged("PeriodPrice");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int Quantity {
            get {
                return this._quantity;
            }
            set {
                // No range attribute is declared, so zero and negative quantities pass validation
                // and are stored as given.
                if ((this._quantity != value)) {
                    this.RaiseDataMemberChanging("Quantity");
                    this.ValidateProperty("Quantity", value);
                    this._quantity = value;
                    this.RaiseDataMemberChanged("Quantity");
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Carries the inputs for a new project, including two raw byte payloads and an owner
    /// identifier, using the same notifying setter pattern as the other types.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class NewProjectDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        private byte[] _data;
        private string _name;
        private global::System.Guid _ownerId;
        private int _projectType;
        private byte[] _settings;
        
        #region Properties
        [DataMemberAttribute()]
        public byte[] Data {
            get {
                return this._data;
            }
            set {
                // For byte arrays != compares references, not contents. Mutating the stored array
                // in place raises nothing, while assigning a different array with identical bytes
                // raises both notices and validation.
                if ((this._data != value)) {
                    this.RaiseDataMemberChanging("Data");
                    this.ValidateProperty("Data", value);
                    this._data = value;
                    this.RaiseDataMemberChanged("Data");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                if ((this._name != value)) {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        [DataMemberAttribute()]
        public global::System.Guid OwnerId {
            get {
                return this._ownerId;
            }
            set {
                // Compared by value like InvoiceId. An unset owner reads as Guid.Empty, and
                // nothing here rejects that value.
                if ((this._ownerId != value)) {
                    this.RaiseDataMemberChanging("OwnerId");
                    this.ValidateProperty("OwnerId", value);
                    this._ownerId = value;
                    this.RaiseDataMemberChanged("OwnerId");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int ProjectType {
            get {
                return this._projectType;
            }
            set {
                // The project type is a plain int with no mapping or range check in this class, so
                // any integer is stored.
                if ((this._projectType != value)) {
                    this.RaiseDataMemberChanging("ProjectType");
                    this.ValidateProperty("ProjectType", value);
                    this._projectType = value;
                    this.RaiseDataMemberChanged("ProjectType");
                }
            }
        }
        
        [DataMemberAttribute()]
        public byte[] Settings {
            get {
                return this._settings;
            }
            set {
                // The same reference rule as Data applies. Editing bytes inside the existing
                // Settings array bypasses change notification.
                if ((this._settings != value)) {
                    this.RaiseDataMemberChanging("Settings");
                    this.ValidateProperty("Settings", value);
                    this._settings = value;
                    this.RaiseDataMemberChanged("Settings");
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Holds person and address fields as plain strings. Name is the only member treated
    /// differently from the rest.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class PaidUserInfoDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        private string _address;
        private string _city;
        private string _country;
        private string _firstName;
        private string _lastName;
        private string _name;
        private string _zip;
        
        #region Properties
        [DataMemberAttribute()]
        public string Address {
            get {
                return this._address;
            }
            set {
                if ((this._address != value)) {
                    this.RaiseDataMemberChanging("Address");
                    this.ValidateProperty("Address", value);
                    this._address = value;
                    this.RaiseDataMemberChanged("Address");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string City {
            get {
                return this._city;
            }
            set {
                if ((this._city != value)) {
                    this.RaiseDataMemberChanging("City");
                    this.ValidateProperty("City", value);
                    this._city = value;
                    this.RaiseDataMemberChanged("City");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Country {
            get {
                return this._country;
            }
            set {
                if ((this._country != value)) {
                    this.RaiseDataMemberChanging("Country");
                    this.ValidateProperty("Country", value);
                    this._country = value;
                    this.RaiseDataMemberChanged("Country");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string FirstName {
            get {
                return this._firstName;
            }
            set {
                if ((this._firstName != value)) {
                    this.RaiseDataMemberChanging("FirstName");
                    this.ValidateProperty("FirstName", value);
                    this._firstName = value;
                    this.RaiseDataMemberChanged("FirstName");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string LastName {
            get {
                return this._lastName;
            }
            set {
                if ((this._lastName != value)) {
                    this.RaiseDataMemberChanging("LastName");
                    this.ValidateProperty("LastName", value);
                    this._lastName = value;
                    this.RaiseDataMemberChanged("LastName");
                }
            }
        }
        
        /// <summary>
        /// Editable(false) and ReadOnly(true) mark Name as not user-editable for metadata-driven UI
        /// and validation. DataMember still includes it in serialization, so a value can still
        /// arrive in a payload.
        /// </summary>
        [DataMemberAttribute()]
        [Editable(false)]
        [ReadOnly(true)]
        public string Name {
            get {
                return this._name;
            }
            // Unlike the other setters, this one skips RaiseDataMemberChanging and uses
            // RaisePropertyChanged rather than RaiseDataMemberChanged. An assignment therefore
            // notifies bindings but is not reported through the data-member changing/changed pair
            // that the other properties use.
            set {
                if ((this._name != value)) {
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Zip {
            get {
                return this._zip;
            }
            set {
                // No format or length check is declared, so any string, including null or empty,
                // is accepted as the postal code.
                if ((this._zip != value)) {
                    this.RaiseDataMemberChanging("Zip");
                    this.ValidateProperty("Zip", value);
                    this._zip = value;
                    this.RaiseDataMemberChanged("Zip");
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Groups the pricing catalogue into three sequences. None of the setters enumerates or copies
    /// its sequence; each stores the reference it is given, which may be null.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class PricingDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        private global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingFeatureDTO> _allFeatures;
        private global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingPlanPeriodDTO> _periods;
        private global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingPlanDTO> _plans;
        
        #region Properties
        /// <summary>
        /// AutoGenerateField=false makes controls that build fields from metadata skip this
        /// sequence, so it is only shown where a view binds it explicitly.
        /// </summary>
        [DataMemberAttribute()]
        [Display(AutoGenerateField=false)]
        public global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingFeatureDTO> AllFeatures {
            get {
                return this._allFeatures;
            }
            set {
                // IEnumerable references are compared, not contents. Adding items to the same list
                // object raises nothing, while replacing it with a new sequence of equal items
                // raises both notices.
                if ((this._allFeatures != value)) {
                    this.RaiseDataMemberChanging("AllFeatures");
                    this.ValidateProperty("AllFeatures", value);
                    this._allFeatures = value;
                    this.RaiseDataMemberChanged("AllFeatures");
                }
            }
        }
        
        [DataMemberAttribute()]
        [Display(AutoGenerateField=false)]
        public global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingPlanPeriodDTO> Periods {
            get {
                return this._periods;
            }
            set {
                // The same reference-comparison rule applies. A lazy query stored here is only run
                // when a consumer enumerates it.
                if ((this._periods != value)) {
                    this.RaiseDataMemberChanging("Periods");
                    this.ValidateProperty("Periods", value);
                    this._periods = value;
                    this.RaiseDataMemberChanged("Periods");
                }
            }
        }
        
        [DataMemberAttribute()]
        [Display(AutoGenerateField=false)]
        public global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingPlanDTO> Plans {
            get {
                return this._plans;
            }
            set {
                // The plans sequence follows the same rule. Each PricingPlanDTO inside it carries
                // its own Features sequence, separate from AllFeatures above.
                if ((this._plans != value)) {
                    this.RaiseDataMemberChanging("Plans");
                    this.ValidateProperty("Plans", value);
                    this._plans = value;
                    this.RaiseDataMemberChanged("Plans");
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Describes a single feature as an integer Id plus Name and Value text. It appears both in
    /// PricingDTO.AllFeatures and in each plan's Features.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class PricingFeatureDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        private int _id;
        private string _name;
        private string _value;
        
        #region Properties
        [DataMemberAttribute()]
        public int Id {
            get {
                return this._id;
            }
            set {
                // Ids are plain ints. Nothing here enforces uniqueness, so duplicate Ids in one
                // sequence are kept as they arrive.
                if ((this._id != value)) {
                    this.RaiseDataMemberChanging("Id");
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaiseDataMemberChanged("Id");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                if ((this._name != value)) {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Value {
            get {
                return this._value;
            }
            set {
                // Value is free text, so a numeric or yes/no feature value is stored unparsed and
                // compared by string contents.
                if ((this._value != value)) {
                    this.RaiseDataMemberChanging("Value");
                    this.ValidateProperty("Value", value);
                    this._value = value;
                    this.RaiseDataMemberChanged("Value");
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Describes one pricing plan: an identifier, a display order, a decimal price, two text
    /// captions and the features it includes.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed class PricingPlanDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        private global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingFeatureDTO> _features;
        private int _id;
        private int _order;
        private decimal _price;
        private string _subTitle;
        private string _title;
        
        #region Properties
        [DataMemberAttribute()]
        [Display(AutoGenerateField=false)]
        public global::System.Collections.Generic.IEnumerable<TeldeRex.RIA.Services.Web.DTO.PricingFeatureDTO> Features {
            get {
                return this._features;
            }
            set {
                // This per-plan feature list is independent of PricingDTO.AllFeatures. Nothing in
                // this class checks that its items also appear there.
                if ((this._features != value)) {
                    this.RaiseDataMemberChanging("Features");
                    this.ValidateProperty("Features", value);
                    this._features = value;
                    this.RaiseDataMemberChanged("Features");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int Id {
            get {
                return this._id;
            }
            set {
                if ((this._id != value)) {
                    this.RaiseDataMemberChanging("Id");
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaiseDataMemberChanged("Id");
                }
            }
        }
        
        [DataMemberAttribute()]
        public int Order {
            get {
                return this._order;
            }
            set {
                // Order is stored as given. Nothing here sorts plans by it or rejects two plans
                // sharing the same value.
                if ((this._order != value)) {
                    this.RaiseDataMemberChanging("Order");
                    this.ValidateProperty("Order", value);
                    this._order = value;
                    this.RaiseDataMemberChanged("Order");
                }
            }
        }
        
        [DataMemberAttribute()]
        public decimal Price {
            get {
                return this._price;
            }
            set {
                // Decimal equality compares numeric value and ignores trailing zeros. For example,
                // 10.0m replacing 10.00m is treated as unchanged, so no notice fires and the
                // stored scale stays 10.00.
                if ((this._price != value)) {
                    this.RaiseDataMemberChanging("Price");
                    this.ValidateProperty("Price", value);
                    this._price = value;
                    this.RaiseDataMemberChanged("Price");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string SubTitle {
            get {
                return this._subTitle;
            }
            set {
                // The captions are plain strings with no length or null checks. Title and SubTitle
                // each raise their own notices independently.
                if ((this._subTitle != value)) {
                    this.RaiseDataMemberChanging("SubTitle");
                    this.ValidateProperty("SubTitle", value);
                    this._subTitle = value;
                    this.RaiseDataMemberChanged("SubTitle");
                }
            }
        }
        
        [DataMemberAttribute()]
        public string Title {
            get {
                return this._title;
            }
            set {
                if ((this._title != value)) {
                    this.RaiseDataMemberChanging("Title");
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }
        #endregion
    }
}
#pragma warning restore 1591
