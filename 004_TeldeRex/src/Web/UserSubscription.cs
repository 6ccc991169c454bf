/*
 * Defines the client-side subscription entity, which holds a quota of projects and team members
 * plus creation and expiration dates. Each data property wraps a private field; its setter does
 * nothing when the value is unchanged and otherwise raises changing, validates, stores and raises
 * changed, in that order. The link to the owning User is kept two ways: the userID foreign key
 * that is serialized, and a reference created on first read and matched by FilterUser.
 * SubscriptionID is the key and is what GetIdentity returns.
 */
namespace TeldeRex.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;


    /// <summary>
    /// Abonnement qui donne accès à la plateforme
    /// de création de mockup
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed partial class UserSubscription : Entity
    {
        
        /// <summary>
        /// Backing fields are written only through their property setters below, so every change
        /// gets validation and notifications; the one exception is the field at 148, which the User
        /// getter creates and the User setter updates.
        /// </summary>
        private int _subscriptionID;
        
        private EntityRef<User> _u;
        
        private System.Guid _userID;
        
        private System.Nullable<int> _countUserInTeam;
        
        private System.Nullable<System.DateTime> _creationDate;
        
        private System.Nullable<System.DateTime> _expirationDate;
        
        private int _maxProject;
        
        private System.Nullable<int> _maxUserInTeam;
        
        private int _projectCount;

        /// <summary>
        /// OnCreated runs after all fields have their defaults, so a partial implementation can set
        /// initial values there.
        /// </summary>
        public UserSubscription()
        {
            this.OnCreated();
        }
        
        /// <summary>
        /// Nombre d'utilisateur dans l'équipe
        /// </summary>
        [DataMember()]
        public System.Nullable<int> CountUserInTeam
        {
            get
            {
                return this._countUserInTeam;
            }
            set
            {
                // Nullable values compare with lifted operators, so null to null counts as
                // unchanged while null to 5 counts as a change and runs the full sequence.
                if ((this._countUserInTeam != value))
                {
                    this.RaiseDataMemberChanging("CountUserInTeam");
                    // ValidateProperty runs before the field is written, so a value that fails
                    // validation never reaches the field, and the changing event has already fired
                    // for it.
                    this.ValidateProperty("CountUserInTeam", value);
                    this._countUserInTeam = value;
                    this.RaiseDataMemberChanged("CountUserInTeam");
                }
            }
        }
        
        /// <summary>
        /// Date de creation
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> CreationDate
        {
            get
            {
                return this._creationDate;
            }
            set
            {
                if ((this._creationDate != value))
                {
                    this.RaiseDataMemberChanging("CreationDate");
                    this.ValidateProperty("CreationDate", value);
                    this._creationDate = value;
                    this.RaiseDataMemberChanged("CreationDate");
                }
            }
        }
        
        /// <summary>
        /// Date d'expiration
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> ExpirationDate
        {
            get
            {
                return this._expirationDate;
            }
            set
            {
                if ((this._expirationDate != value))
                {
                    this.RaiseDataMemberChanging("ExpirationDate");
                    this.ValidateProperty("ExpirationDate", value);
                    this._expirationDate = value;
                    this.RaiseDataMemberChanged("ExpirationDate");
                }
            }
        }
        
        /// <summary>
        /// Nombre de projet maximum comprit dans l'abonnement
        /// </summary>
        [DataMember()]
        public int maxProject
        {
            get
            {
                return this._maxProject;
            }
            set
            {
                if ((this._maxProject != value))
                {
                    this.RaiseDataMemberChanging("maxProject");
                    this.ValidateProperty("maxProject", value);
                    this._maxProject = value;
                    this.RaiseDataMemberChanged("maxProject");
                }
            }
        }
        
        /// <summary>
        /// Nombre d'utilisateur maxi que l'on peut ajouter à l'équipe
        /// </summary>
        [DataMember()]
        public System.Nullable<int> MaxUserInTeam
        {
            get
            {
                return this._maxUserInTeam;
            }
            set
            {
                if ((this._maxUserInTeam != value))
                {
                    this.RaiseDataMemberChanging("MaxUserInTeam");
                    this.ValidateProperty("MaxUserInTeam", value);
                    this._maxUserInTeam = value;
                    this.RaiseDataMemberChanged("MaxUserInTeam");
                }
            }
        }
        
        /// <summary>
        /// Nombre de project utilisé
        /// </summary>
        [DataMember()]
        public int projectCount
        {
            get
            {
                return this._projectCount;
            }
            set
            {
                if ((this._projectCount != value))
                {
                    this.RaiseDataMemberChanging("projectCount");
                    this.ValidateProperty("projectCount", value);
                    this._projectCount = value;
                    this.RaiseDataMemberChanged("projectCount");
                }
            }
        }
        
        /// <summary>
        /// Clé primaire
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int SubscriptionID
        {
            get
            {
                return this._subscriptionID;
            }
            set
            {
                // Unlike the data properties, the key setter raises no changing event and only a
                // plain property-changed notification after storing the value.
                if ((this._subscriptionID != value))
                {
                    this.ValidateProperty("SubscriptionID", value);
                    this._subscriptionID = value;
                    this.RaisePropertyChanged("SubscriptionID");
                }
            }
        }
        
        /// <summary>
        /// Utilisateur associé à l'abonnement
        /// </summary>
        [Association("User_UserSubscription", "userID", "UserID", IsForeignKey=true)]
        [XmlIgnore()]
        public User User
        {
            get
            {
                // The reference is built lazily on the first read and never rebuilt; FilterUser
                // decides which loaded User entities match this subscription.
                if ((this._u == null))
                {
                    this._u = new EntityRef<User>(this, "User", this.FilterUser);
                }
                return this._u.Entity;
            }
            set
            {
                // Reading through the getter rather than the field makes sure the reference exists
                // before the assignments to its Entity below.
                User previous = this.User;
                if ((previous != value))
                {
                    this.ValidateProperty("User", value);
                    // Detaching from the previous User clears the reference first and then removes
                    // this subscription from that user's UserSubscriptions collection.
                    if ((previous != null))
                    {
                        this._u.Entity = null;
                        previous.UserSubscriptions.Remove(this);
                    }
                    // The foreign key is updated before the reference is set, so FilterUser
                    // already matches the new value; for example, assigning a User whose UserID is
                    // G sets userID to G, and assigning null sets it to an all-zero Guid.
                    if ((value != null))
                    {
                        this.userID = value.UserID;
                    }
                    else
                    {
                        this.userID = new System.Guid();
                    }
                    this._u.Entity = value;
                    // Adding to the new User's collection keeps both sides of the association
                    // consistent; with previous A and value B, this subscription ends up only in
                    // B.UserSubscriptions.
                    if ((value != null))
                    {
                        value.UserSubscriptions.Add(this);
                    }
                    this.RaisePropertyChanged("User");
                }
            }
        }
        
        /// <summary>
        /// The foreign key named in the Association attribute on User; RoundtripOriginal sends its
        /// original value back along with the current one on submit.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public System.Guid userID
        {
            get
            {
                return this._userID;
            }
            set
            {
                if ((this._userID != value))
                {
                    this.RaiseDataMemberChanging("userID");
                    this.ValidateProperty("userID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("userID");
                }
            }
        }
        
        /// <summary>
        /// Matches purely on Guid equality, so changing userID directly changes which User this
        /// subscription resolves to.
        /// </summary>
        private bool FilterUser(User entity)
        {
            return (entity.UserID == this.userID);
        }
        /// <summary>
        /// Returns the raw value of the [Key] field, so two entities with the same SubscriptionID
        /// share one identity.
        /// </summary>
        public override object GetIdentity()
        {
            return this._subscriptionID;
        }
    }
}
