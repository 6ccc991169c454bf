namespace TeldeRex.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'Template' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed partial class Template : global::System.ServiceModel.DomainServices.Client.Entity
    {
        private System.Nullable<int> _category;
        
        private System.Nullable<global::System.DateTime> _created;
        
        private System.Nullable<bool> _isPrivate;
        
        private string _name;
        
        private System.Nullable<global::System.Guid> _ownerId;
        
        private byte[] _screenPreview;
        
        private global::System.ServiceModel.DomainServices.Client.EntityRef<TemplateCategory> _templateCategory;
        
        private byte[] _templateData;
        
        private int _templateId;
        
        private System.Nullable<int> _used;
        
        private global::System.ServiceModel.DomainServices.Client.EntityRef<User> _user;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Template"/> class.
        /// </summary>
        public Template()
        {
            this.OnCreated();
        }
        
        /// <summary>
        /// Invoked from the constructor once initialization is complete.
        /// </summary>
        partial void OnCreated();
        
        /// <summary>
        /// Gets or sets the 'Category' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Category
        {
            get
            {
                return this._category;
            }
            set
            {
                System.Nullable<int> oldValue = this._category;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("Category");
                    this.ValidateProperty("Category", value);
                    this._category = value;
                    this.RaiseDataMemberChanged("Category");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Created' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<global::System.DateTime> Created
        {
            get
            {
                return this._created;
            }
            set
            {
                System.Nullable<global::System.DateTime> oldValue = this._created;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("Created");
                    this.ValidateProperty("Created", value);
                    this._created = value;
                    this.RaiseDataMemberChanged("Created");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'IsPrivate' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsPrivate
        {
            get
            {
                return this._isPrivate;
            }
            set
            {
                System.Nullable<bool> oldValue = this._isPrivate;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("IsPrivate");
                    this.ValidateProperty("IsPrivate", value);
                    this._isPrivate = value;
                    this.RaiseDataMemberChanged("IsPrivate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Name' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'OwnerId' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<global::System.Guid> OwnerId
        {
            get
            {
                return this._ownerId;
            }
            set
            {
                System.Nullable<global::System.Guid> oldValue = this._ownerId;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("OwnerId");
                    this.ValidateProperty("OwnerId", value);
                    this._ownerId = value;
                    this.RaiseDataMemberChanged("OwnerId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ScreenPreview' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ScreenPreview
        {
            get
            {
                return this._screenPreview;
            }
            set
            {
                if ((this._screenPreview != value))
                {
                    this.RaiseDataMemberChanging("ScreenPreview");
                    this.ValidateProperty("ScreenPreview", value);
                    this._screenPreview = value;
                    this.RaiseDataMemberChanged("ScreenPreview");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'TemplateCategory' value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("TemplateCategory_Template", "Category", "CategoryId", IsForeignKey=true)]
        public TemplateCategory TemplateCategory
        {
            get
            {
                if ((this._templateCategory == null))
                {
                    this._templateCategory = new global::System.ServiceModel.DomainServices.Client.EntityRef<TemplateCategory>(this, "TemplateCategory", this.FilterTemplateCategory);
                }
                return this._templateCategory.Entity;
            }
            set
            {
                TemplateCategory previous = this.TemplateCategory;
                if ((previous != value))
                {
                    this.ValidateProperty("TemplateCategory", value);
                    if ((previous != null))
                    {
                        this._templateCategory.Entity = null;
                        previous.Templates.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.Category = value.CategoryId;
                    }
                    else
                    {
                        this.Category = default(global::System.Nullable<int>);
                    }
                    this._templateCategory.Entity = value;
                    if ((value != null))
                    {
                        value.Templates.Add(this);
                    }
                    this.RaisePropertyChanged("TemplateCategory");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'TemplateData' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] TemplateData
        {
            get
            {
                return this._templateData;
            }
            set
            {
                if ((this._templateData != value))
                {
                    this.RaiseDataMemberChanging("TemplateData");
                    this.ValidateProperty("TemplateData", value);
                    this._templateData = value;
                    this.RaiseDataMemberChanged("TemplateData");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'TemplateId' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateId
        {
            get
            {
                return this._templateId;
            }
            set
            {
                if ((this._templateId != value))
                {
                    this.ValidateProperty("TemplateId", value);
                    this._templateId = value;
                    this.RaisePropertyChanged("TemplateId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Used' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Used
        {
            get
            {
                return this._used;
            }
            set
            {
                System.Nullable<int> oldValue = this._used;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("Used");
                    this.ValidateProperty("Used", value);
                    this._used = value;
                    this.RaiseDataMemberChanged("Used");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'User' value.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Template", "OwnerId", "UserID", IsForeignKey=true)]
        public User User
        {
            get
            {
                if ((this._user == null))
                {
                    this._user = new global::System.ServiceModel.DomainServices.Client.EntityRef<User>(this, "User", this.FilterUser);
                }
                return this._user.Entity;
            }
            set
            {
                User previous = this.User;
                if ((previous != value))
                {
                    this.ValidateProperty("User", value);
                    if ((previous != null))
                    {
                        this._user.Entity = null;
                        previous.Templates.Remove(this);
                    }
                    if ((value != null))
                    {
                        this.OwnerId = value.UserID;
                    }
                    else
                    {
                        this.OwnerId = default(global::System.Nullable<global::System.Guid>);
                    }
                    this._user.Entity = value;
                    if ((value != null))
                    {
                        value.Templates.Add(this);
                    }
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// Returns whether the provided entity is related to this one.
        /// </summary>
        private bool FilterTemplateCategory(TemplateCategory entity)
        {
            return (entity.CategoryId == this.Category);
        }
        
        /// <summary>
        /// Returns whether the provided entity is related to this one.
        /// </summary>
        private bool FilterUser(User entity)
        {
            return (this.OwnerId == entity.UserID);
        }
        
        /// <summary>
        /// Gets the identity of the Entity.
        /// </summary>
        /// <returns> Returns an object with the identity of the entity. </returns>
        public override object GetIdentity()
        {
            return this._templateId;
        }
    }
    
    /// <summary>
    /// The 'TemplateCategory' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed partial class TemplateCategory : global::System.ServiceModel.DomainServices.Client.Entity
    {
        private int _categoryId;
        
        private string _name;
        
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<Template> _templates;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateCategory"/> class.
        /// </summary>
        public TemplateCategory()
        {
            this.OnCreated();
        }
        
        /// <summary>
        /// Invoked from the constructor once initialization is complete.
        /// </summary>
        partial void OnCreated();
        
        /// <summary>
        /// Gets or sets the 'CategoryId' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CategoryId
        {
            get
            {
                return this._categoryId;
            }
            set
            {
                if ((this._categoryId != value))
                {
                    this.ValidateProperty("CategoryId", value);
                    this._categoryId = value;
                    this.RaisePropertyChanged("CategoryId");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Name' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if ((this._name != value))
                {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Gets the 'Templates' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("TemplateCategory_Template", "CategoryId", "Category")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<Template> Templates
        {
            get
            {
                if ((this._templates == null))
                {
                    this._templates = new global::System.ServiceModel.DomainServices.Client.EntityCollection<Template>(this, "Templates", this.FilterTemplates, this.AttachTemplates, this.DetachTemplates);
                }
                return this._templates;
            }
        }
        
        /// <summary>
        /// Attach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void AttachTemplates(Template entity)
        {
            entity.TemplateCategory = this;
        }
        
        /// <summary>
        /// Detach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void DetachTemplates(Template entity)
        {
            entity.TemplateCategory = null;
        }
        
        /// <summary>
        /// Returns whether the provided entity is related to this one.
        /// </summary>
        private bool FilterTemplates(Template entity)
        {
            return (entity.Category == this.CategoryId);
        }
        
        /// <summary>
        /// Gets the identity of the Entity.
        /// </summary>
        /// <returns> Returns an object with the identity of the entity. </returns>
        public override object GetIdentity()
        {
            return this._categoryId;
        }
    }
    
    /// <summary>
    /// The 'User' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed partial class User : global::System.ServiceModel.DomainServices.Client.Entity
    {
        private System.Nullable<int> _color;
        
        private string _email;
        
        private string _friendlyName;
        
        private bool _isActive;
        
        private System.Nullable<bool> _isExternal;
        
        private System.Nullable<bool> _isSubscribed;
        
        private System.Nullable<global::System.DateTime> _lastActivityDate;
        
        private string _password;
        
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<Project> _projects;
        
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<Team> _teams;
        
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<Template> _templates;
        
        private global::System.Guid _userId;
        
        private string _username;
        
        private global::System.ServiceModel.DomainServices.Client.EntityCollection<UserSubscription> _userSubscriptions;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        public User()
        {
            this.OnCreated();
        }
        
        /// <summary>
        /// Invoked from the constructor once initialization is complete.
        /// </summary>
        partial void OnCreated();
        
        /// <summary>
        /// Gets or sets the 'Color' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Color
        {
            get
            {
                return this._color;
            }
            set
            {
                System.Nullable<int> oldValue = this._color;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("Color");
                    this.ValidateProperty("Color", value);
                    this._color = value;
                    this.RaiseDataMemberChanged("Color");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Email' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(60)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return this._email;
            }
            set
            {
                if ((this._email != value))
                {
                    this.RaiseDataMemberChanging("Email");
                    this.ValidateProperty("Email", value);
                    this._email = value;
                    this.RaiseDataMemberChanged("Email");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FriendlyName' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(60)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FriendlyName
        {
            get
            {
                return this._friendlyName;
            }
            set
            {
                if ((this._friendlyName != value))
                {
                    this.RaiseDataMemberChanging("FriendlyName");
                    this.ValidateProperty("FriendlyName", value);
                    this._friendlyName = value;
                    this.RaiseDataMemberChanged("FriendlyName");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'IsActive' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this._isActive;
            }
            set
            {
                if ((this._isActive != value))
                {
                    this.RaiseDataMemberChanging("IsActive");
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'IsExternal' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsExternal
        {
            get
            {
                return this._isExternal;
            }
            set
            {
                System.Nullable<bool> oldValue = this._isExternal;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("IsExternal");
                    this.ValidateProperty("IsExternal", value);
                    this._isExternal = value;
                    this.RaiseDataMemberChanged("IsExternal");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'IsSubscribed' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsSubscribed
        {
            get
            {
                return this._isSubscribed;
            }
            set
            {
                System.Nullable<bool> oldValue = this._isSubscribed;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("IsSubscribed");
                    this.ValidateProperty("IsSubscribed", value);
                    this._isSubscribed = value;
                    this.RaiseDataMemberChanged("IsSubscribed");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'LastActivityDate' value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<global::System.DateTime> LastActivityDate
        {
            get
            {
                return this._lastActivityDate;
            }
            set
            {
                System.Nullable<global::System.DateTime> oldValue = this._lastActivityDate;
                if ((oldValue != value))
                {
                    this.RaiseDataMemberChanging("LastActivityDate");
                    this.ValidateProperty("LastActivityDate", value);
                    this._lastActivityDate = value;
                    this.RaiseDataMemberChanged("LastActivityDate");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Password' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                if ((this._password != value))
                {
                    this.RaiseDataMemberChanging("Password");
                    this.ValidateProperty("Password", value);
                    this._password = value;
                    this.RaiseDataMemberChanged("Password");
                }
            }
        }
        
        /// <summary>
        /// Gets the 'Projects' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Project", "UserID", "UserID")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<Project> Projects
        {
            get
            {
                if ((this._projects == null))
                {
                    this._projects = new global::System.ServiceModel.DomainServices.Client.EntityCollection<Project>(this, "Projects", this.FilterProjects, this.AttachProjects, this.DetachProjects);
                }
                return this._projects;
            }
        }
        
        /// <summary>
        /// Gets the 'Teams' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Team", "UserID", "UserID")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<Team> Teams
        {
            get
            {
                if ((this._teams == null))
                {
                    this._teams = new global::System.ServiceModel.DomainServices.Client.EntityCollection<Team>(this, "Teams", this.FilterTeams, this.AttachTeams, this.DetachTeams);
                }
                return this._teams;
            }
        }
        
        /// <summary>
        /// Gets the 'Templates' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_Template", "UserID", "OwnerId")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<Template> Templates
        {
            get
            {
                if ((this._templates == null))
                {
                    this._templates = new global::System.ServiceModel.DomainServices.Client.EntityCollection<Template>(this, "Templates", this.FilterTemplates, this.AttachTemplates, this.DetachTemplates);
                }
                return this._templates;
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UserID' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid UserID
        {
            get
            {
                return this._userId;
            }
            set
            {
                if ((this._userId != value))
                {
                    this.ValidateProperty("UserID", value);
                    this._userId = value;
                    this.RaisePropertyChanged("UserID");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'Username' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(60)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Username
        {
            get
            {
                return this._username;
            }
            set
            {
                if ((this._username != value))
                {
                    this.RaiseDataMemberChanging("Username");
                    this.ValidateProperty("Username", value);
                    this._username = value;
                    this.RaiseDataMemberChanged("Username");
                }
            }
        }
        
        /// <summary>
        /// Gets the 'UserSubscriptions' value.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("User_UserSubscription", "UserID", "userID")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public global::System.ServiceModel.DomainServices.Client.EntityCollection<UserSubscription> UserSubscriptions
        {
            get
            {
                if ((this._userSubscriptions == null))
                {
                    this._userSubscriptions = new global::System.ServiceModel.DomainServices.Client.EntityCollection<UserSubscription>(this, "UserSubscriptions", this.FilterUserSubscriptions, this.AttachUserSubscriptions, this.DetachUserSubscriptions);
                }
                return this._userSubscriptions;
            }
        }
        
        /// <summary>
        /// Attach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void AttachProjects(Project entity)
        {
            entity.User = this;
        }
        
        /// <summary>
        /// Detach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void DetachProjects(Project entity)
        {
            entity.User = null;
        }
        
        /// <summary>
        /// Returns whether the provided entity is related to this one.
        /// </summary>
        private bool FilterProjects(Project entity)
        {
            return (entity.UserID == this.UserID);
        }
        
        /// <summary>
        /// Attach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void AttachTeams(Team entity)
        {
            entity.User = this;
        }
        
        /// <summary>
        /// Detach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void DetachTeams(Team entity)
        {
            entity.User = null;
        }
        
        /// <summary>
        /// Returns whether the provided entity is related to this one.
        /// </summary>
        private bool FilterTeams(Team entity)
        {
            return (entity.UserID == this.UserID);
        }
        
        /// <summary>
        /// Attach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void AttachTemplates(Template entity)
        {
            entity.User = this;
        }
        
        /// <summary>
        /// Detach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void DetachTemplates(Template entity)
        {
            entity.User = null;
        }
        
        /// <summary>
        /// Returns whether the provided entity is related to this one.
        /// </summary>
        private bool FilterTemplates(Template entity)
        {
            return (entity.OwnerId == this.UserID);
        }
        
        /// <summary>
        /// Attach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void AttachUserSubscriptions(UserSubscription entity)
        {
            entity.User = this;
        }
        
        /// <summary>
        /// Detach the provided related entity.
        /// </summary>
        /// <param name="entity"> The related entity. </param>
        private void DetachUserSubscriptions(UserSubscription entity)
        {
            entity.User = null;
        }
        
        /// <summary>
        /// Returns whether the provided entity is related to this one.
        /// </summary>
        private bool FilterUserSubscriptions(UserSubscription entity)
        {
            return (entity.userID == this.UserID);
        }
        
        /// <summary>
        /// Gets the identity of the Entity.
        /// </summary>
        /// <returns> Returns an object with the identity of the entity. </returns>
        public override object GetIdentity()
        {
            return this._userId;
        }
    }
}
