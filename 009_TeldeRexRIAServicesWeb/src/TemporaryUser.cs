/*
 * Holds one temporary user record on the client as a RIA Services Entity, which a domain context
 * can track, validate and submit. Each settable property follows the same steps: compare the new
 * value with the stored field, announce the pending change, validate the value against its
 * annotations, store it, then announce that the change is done. The Guid key is handled apart from
 * the other members. GetIdentity gives that same key to the framework, so instances are matched by
 * it.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'TemporaryUser' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class TemporaryUser : Entity {
        
        private Nullable<int> _projectId;
        
        private Nullable<int> _roleId;
        
        private Nullable<System.Guid> _tempUserActiveCode;
        
        private string _tempUserEmail;
        
        /// <summary>
        /// Backing field for the key; GetIdentity returns it directly, so this value is what
        /// identifies the entity.
        /// </summary>
        private System.Guid _tempuserID;
        
        private string _tempUserName;
        
        private string _tempUserPassword;
        
        /// <summary>
        /// Partial hook with no body here; another partial part of the class may implement it to
        /// run setup at construction, and the language drops the call when no part does.
        /// </summary>
        partial void OnCreated();
        
        public TemporaryUser() {
            this.OnCreated();
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ProjectId {
            get {
                return this._projectId;
            }
            set {
                // Lifted comparison on the nullable: assigning null over null, or 5 over 5, skips
                // the whole block, so no notifications fire and nothing is recorded as a change.
                if ((this._projectId != value)) {
                    // Raised before validation and assignment so the base class sees the old state
                    // before the field is overwritten.
                    this.RaiseDataMemberChanging("ProjectId");
                    this.ValidateProperty("ProjectId", value);
                    this._projectId = value;
                    this.RaiseDataMemberChanged("ProjectId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> RoleId {
            get {
                return this._roleId;
            }
            set {
                if ((this._roleId != value)) {
                    this.RaiseDataMemberChanging("RoleId");
                    this.ValidateProperty("RoleId", value);
                    this._roleId = value;
                    this.RaiseDataMemberChanged("RoleId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.Guid> TempUserActiveCode {
            get {
                return this._tempUserActiveCode;
            }
            set {
                if ((this._tempUserActiveCode != value)) {
                    this.RaiseDataMemberChanging("TempUserActiveCode");
                    this.ValidateProperty("TempUserActiveCode", value);
                    this._tempUserActiveCode = value;
                    this.RaiseDataMemberChanged("TempUserActiveCode");
                }
            }
        }
        
        /// <summary>
        /// Validation requires a non-empty value of at most 60 characters, so null, an empty string
        /// or a 61-character address fails when ValidateProperty runs in the setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Required()]
        [StringLength(60)]
        public string TempUserEmail {
            get {
                return this._tempUserEmail;
            }
            set {
                if ((this._tempUserEmail != value)) {
                    this.RaiseDataMemberChanging("TempUserEmail");
                    this.ValidateProperty("TempUserEmail", value);
                    this._tempUserEmail = value;
                    this.RaiseDataMemberChanged("TempUserEmail");
                }
            }
        }
        
        /// <summary>
        /// Key member: Editable(false) with AllowInitialValue permits only the first assignment,
        /// and RoundtripOriginal sends the original value back with updates.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public System.Guid TempuserID {
            get {
                return this._tempuserID;
            }
            set {
                // Unlike the other setters, this one skips the RaiseDataMemberChanging/Changed
                // pair and raises only RaisePropertyChanged, so listeners learn of the new key
                // without it going through data-member change notification.
                if ((this._tempuserID != value)) {
                    this.ValidateProperty("TempuserID", value);
                    this._tempuserID = value;
                    this.RaisePropertyChanged("TempuserID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [StringLength(60)]
        public string TempUserName {
            get {
                return this._tempUserName;
            }
            set {
                if ((this._tempUserName != value)) {
                    this.RaiseDataMemberChanging("TempUserName");
                    this.ValidateProperty("TempUserName", value);
                    this._tempUserName = value;
                    this.RaiseDataMemberChanged("TempUserName");
                }
            }
        }
        
        /// <summary>
        /// Carries no Required or StringLength annotation, so any string, null included, passes the
        /// annotation checks in ValidateProperty.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TempUserPassword {
            get {
                return this._tempUserPassword;
            }
            set {
                if ((this._tempUserPassword != value)) {
                    this.RaiseDataMemberChanging("TempUserPassword");
                    this.ValidateProperty("TempUserPassword", value);
                    this._tempUserPassword = value;
                    this.RaiseDataMemberChanged("TempUserPassword");
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed key field, so two instances with equal TempuserID values count as the
        /// same entity in the framework's identity lookups.
        /// </summary>
        public override object GetIdentity() {
            return this._tempuserID;
        }
    }
}
