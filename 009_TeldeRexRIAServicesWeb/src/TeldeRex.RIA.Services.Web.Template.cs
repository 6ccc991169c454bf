/*
 * Holds one template record on the client: scalar and binary columns, plus a category foreign key
 * and an owner foreign key. Each key is paired with a navigation property to the related
 * TemplateCategory or User. Every scalar setter runs the same sequence: change check, changing
 * notice, validation, field write, then changed notice, which lets the base Entity track edits.
 * The two navigation setters keep three things in step: the foreign key field, the lazily created
 * EntityRef, and the related entity's Template collection. Filter methods let each EntityRef find
 * its target by comparing keys, and GetIdentity exposes the identity key.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'Template' entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class Template : Entity {
        private int _approveStatus;
        
        private int? _category;
        
        private System.Nullable<System.DateTime> _created;
        
        private System.Nullable<bool> _isPrivate;
        
        private string _name;
        
        private System.Nullable<System.Guid> _ownerId;
        
        private byte[] _screenPreview;
        
        private byte[] _screenPreviewMedium;
        
        private byte[] _screenPreviewSmall;
        
        /// <summary>
        /// Stays null until the TemplateCategory getter first runs; the setter relies on that
        /// getter call to create it before dereferencing it.
        /// </summary>
        private EntityRef<TemplateCategory> _templateCategoryEntityRef;
        
        private byte[] _templateData;
        
        private int _templateDataType;
        
        private int _templateId;
        
        private int? _used;
        
        private EntityRef<User> _userEntityRef;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ApproveStatus {
            get {
                return this._approveStatus;
            }
            set {
                // Assigning the value already held does nothing, so no change is recorded and no
                // events fire; for example, assigning 2 when ApproveStatus is already 2 returns at
                // once.
                if ((this._approveStatus != value)) {
                    // The changing notice comes before the write so the base class sees the state
                    // before the edit, and validation runs before the field changes so a rejected
                    // value is not stored.
                    this.RaiseDataMemberChanging("ApproveStatus");
                    this.ValidateProperty("ApproveStatus", value);
                    this._approveStatus = value;
                    this.RaiseDataMemberChanged("ApproveStatus");
                }
            }
        }
        
        /// <summary>
        /// RoundtripOriginal keeps the value loaded from the server alongside any edit so it can be
        /// sent back with an update; OwnerId and TemplateId carry the same attribute.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int? Category {
            get {
                return this._category;
            }
            set {
                // The comparison of nullable ints is lifted: null equals null, while null against
                // 4 counts as a change.
                if ((this._category != value)) {
                    this.RaiseDataMemberChanging("Category");
                    this.ValidateProperty("Category", value);
                    this._category = value;
                    this.RaiseDataMemberChanged("Category");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Created {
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsPrivate {
            get {
                return this._isPrivate;
            }
            set {
                if ((this._isPrivate != value)) {
                    this.RaiseDataMemberChanging("IsPrivate");
                    this.ValidateProperty("IsPrivate", value);
                    this._isPrivate = value;
                    this.RaiseDataMemberChanged("IsPrivate");
                }
            }
        }
        
        /// <summary>
        /// StringLength caps the name at 50 characters; ValidateProperty in the setter checks each
        /// new value against it, so a 51-character name fails validation.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> OwnerId {
            get {
                return this._ownerId;
            }
            set {
                if ((this._ownerId != value)) {
                    this.RaiseDataMemberChanging("OwnerId");
                    this.ValidateProperty("OwnerId", value);
                    this._ownerId = value;
                    this.RaiseDataMemberChanged("OwnerId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ScreenPreview {
            get {
                return this._screenPreview;
            }
            set {
                // Arrays compare by reference here, so assigning a different array with identical
                // bytes still counts as a change, while editing the stored array in place raises
                // nothing and is not tracked; the same holds for the other byte-array properties.
                if ((this._screenPreview != value)) {
                    this.RaiseDataMemberChanging("ScreenPreview");
                    this.ValidateProperty("ScreenPreview", value);
                    this._screenPreview = value;
                    this.RaiseDataMemberChanged("ScreenPreview");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ScreenPreviewMedium {
            get {
                return this._screenPreviewMedium;
            }
            set {
                if ((this._screenPreviewMedium != value)) {
                    this.RaiseDataMemberChanging("ScreenPreviewMedium");
                    this.ValidateProperty("ScreenPreviewMedium", value);
                    this._screenPreviewMedium = value;
                    this.RaiseDataMemberChanged("ScreenPreviewMedium");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ScreenPreviewSmall {
            get {
                return this._screenPreviewSmall;
            }
            set {
                if ((this._screenPreviewSmall != value)) {
                    this.RaiseDataMemberChanging("ScreenPreviewSmall");
                    this.ValidateProperty("ScreenPreviewSmall", value);
                    this._screenPreviewSmall = value;
                    this.RaiseDataMemberChanged("ScreenPreviewSmall");
                }
            }
        }
        
        /// <summary>
        /// Has no DataMember, so it is not part of the data contract; the association ties this
        /// entity's Category to the category's CategoryId, with this side holding the foreign key.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("TemplateCategory_Template", "Category", "CategoryId", IsForeignKey=true)]
        [global::System.Xml.Serialization.XmlIgnore()]
        public TemplateCategory TemplateCategory {
            get {
                // The EntityRef is built on first access and uses FilterTemplateCategory to locate
                // the matching category.
                if ((this._templateCategoryEntityRef == null)) {
                    this._templateCategoryEntityRef = new EntityRef<TemplateCategory>(this, "TemplateCategory", this.FilterTemplateCategory);
                }
                return this._templateCategoryEntityRef.Entity;
            }
            set {
                // Reading through the getter rather than the field guarantees
                // _templateCategoryEntityRef exists before the lines below dereference it.
                TemplateCategory previousValue = this.TemplateCategory;
                if ((previousValue != value)) {
                    this.ValidateProperty("TemplateCategory", value);
                    // The reference is cleared before Remove, so when the old category's
                    // collection calls DetachTemplate, which assigns null back to this property,
                    // that nested call finds no previous value to unlink.
                    if ((previousValue != null)) {
                        this._templateCategoryEntityRef.Entity = null;
                        previousValue.Template.Remove(this);
                    }
                    // The foreign key follows the new category: moving from a category with id 3
                    // to one with id 7 sets Category to 7 through its own setter, so the key edit
                    // is tracked and validated; assigning null clears it.
                    if ((value != null)) {
                        this.Category = value.CategoryId;
                    }
                    else {
                        this.Category = default(int?);
                    }
                    // The reference is set before Add, so AttachTemplate, called back by the
                    // collection, sees this category as the current value and makes no further
                    // change.
                    this._templateCategoryEntityRef.Entity = value;
                    if ((value != null)) {
                        value.Template.Add(this);
                    }
                    this.RaisePropertyChanged("TemplateCategory");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] TemplateData {
            get {
                return this._templateData;
            }
            set {
                if ((this._templateData != value)) {
                    this.RaiseDataMemberChanging("TemplateData");
                    this.ValidateProperty("TemplateData", value);
                    this._templateData = value;
                    this.RaiseDataMemberChanged("TemplateData");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateDataType {
            get {
                return this._templateDataType;
            }
            set {
                if ((this._templateDataType != value)) {
                    this.RaiseDataMemberChanging("TemplateDataType");
                    this.ValidateProperty("TemplateDataType", value);
                    this._templateDataType = value;
                    this.RaiseDataMemberChanged("TemplateDataType");
                }
            }
        }
        
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateId {
            get {
                return this._templateId;
            }
            set {
                // Unlike the other scalar setters, this one skips RaiseDataMemberChanging and
                // raises only PropertyChanged, so assigning the key is not reported as a data
                // member edit.
                if ((this._templateId != value)) {
                    this.ValidateProperty("TemplateId", value);
                    this._templateId = value;
                    this.RaisePropertyChanged("TemplateId");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Used {
            get {
                return this._used;
            }
            set {
                if ((this._used != value)) {
                    this.RaiseDataMemberChanging("Used");
                    this.ValidateProperty("Used", value);
                    this._used = value;
                    this.RaiseDataMemberChanged("Used");
                }
            }
        }
        
        /// <summary>
        /// Mirrors TemplateCategory for the owner: OwnerId is the foreign key matched to the user's
        /// UserID. The setter below follows the same order: clear the old link, update the key, set
        /// the reference, then add to the user's Template collection.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Template", "OwnerId", "UserID", IsForeignKey=true)]
        [global::System.Xml.Serialization.XmlIgnore()]
        public User User {
            get {
                if ((this._userEntityRef == null)) {
                    this._userEntityRef = new EntityRef<User>(this, "User", this.FilterUser);
                }
                return this._userEntityRef.Entity;
            }
            set {
                User previousValue = this.User;
                if ((previousValue != value)) {
                    this.ValidateProperty("User", value);
                    if ((previousValue != null)) {
                        this._userEntityRef.Entity = null;
                        previousValue.Template.Remove(this);
                    }
                    if ((value != null)) {
                        // Assigning a user copies its UserID into OwnerId through the tracked
                        // setter; assigning null clears OwnerId.
                        this.OwnerId = value.UserID;
                    }
                    else {
                        this.OwnerId = default(System.Nullable<System.Guid>);
                    }
                    this._userEntityRef.Entity = value;
                    if ((value != null)) {
                        value.Template.Add(this);
                    }
                    this.RaisePropertyChanged("User");
                }
            }
        }

        /// <summary>
        /// Match test for the category EntityRef; when Category is null, the lifted comparison is
        /// false for every category, so the reference resolves to nothing.
        /// </summary>
        private bool FilterTemplateCategory(TemplateCategory entity) {
            return (entity.CategoryId == this.Category);
        }

        /// <summary>
        /// Match test for the owner EntityRef, comparing each candidate's UserID with OwnerId.
        /// </summary>
        private bool FilterUser(User entity) {
            return entity.UserID == this.OwnerId;
        }

        /// <summary>
        /// Returns a server generated identity of this instance
        /// </summary>
        public override object GetIdentity() {
            // Returns the key boxed; before a value is assigned it is 0, the default for int.
            return this._templateId;
        }
    }
}
