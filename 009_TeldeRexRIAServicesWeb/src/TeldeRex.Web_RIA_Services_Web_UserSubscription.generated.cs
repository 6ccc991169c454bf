/*
 * Represents a subscription record as a client-side Entity keyed by SubscriptionID, holding
 * project and team counts and limits, creation and expiration dates, and the Guid of the owning
 * user. Scalar properties follow the data-member change sequence, which lets the library track
 * edits; SubscriptionID raises only PropertyChanged. The User navigation property rests on a
 * lazily created EntityRef whose filter matches users by comparing their UserID with this entity's
 * userID. Its setter keeps three things aligned: the userID foreign key, the EntityRef, and the
 * UserSubscription collections of the old and new users. GetIdentity exposes SubscriptionID as the
 * entity's identity.
 */
namespace TeldeRex.RIA.Services.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The 'UserSubscription' entity class which provides the data shape for the 'UserSubscription' query on the 'TeldeRexRIAServices' DomainService.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed partial class UserSubscription : Entity
    {
        /// <summary>
        /// Reviewer and user counts and limits are nullable, while maxProject and projectCount are
        /// plain ints that read 0 until set; nothing in this class compares a count with its limit.
        /// </summary>
        private System.Nullable<int> _CountReviewerInTeam;
        private System.Nullable<int> _CountUserInTeam;
        private System.Nullable<System.DateTime> _CreationDate;
        private System.Nullable<System.DateTime> _ExpirationDate;
        private int _maxProject;
        private System.Nullable<int> _MaxReviewerInTeam;
        private System.Nullable<int> _MaxUserInTeam;
        private int _projectCount;
        /// <summary>
        /// Key field; an instance that has not been given a key holds 0.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313", Justification="Generated code id column")]
        private int _SubscriptionID;
        /// <summary>
        /// Stays null until the User getter first runs; the setter reads that getter first so this
        /// field exists before it writes _User.Entity.
        /// </summary>
        private EntityRef<User> _User;
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313", Justification="Generated code id column")]
        private System.Guid _userID;
        
        #region Extensibility Method Definitions
        
        /// <summary>
        /// This method is invoked from the constructor once initialization is complete and
        /// can be used for further object setup.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// Changing hooks receive the proposed value before notifications and validation, Changed
        /// hooks run after the write; without an implementing part these calls have no effect.
        /// </summary>
        partial void OnCountReviewerInTeamChanging(System.Nullable<int> value);
        partial void OnCountReviewerInTeamChanged();
        partial void OnCountUserInTeamChanging(System.Nullable<int> value);
        partial void OnCountUserInTeamChanged();
        partial void OnCreationDateChanging(System.Nullable<System.DateTime> value);
        partial void OnCreationDateChanged();
        partial void OnExpirationDateChanging(System.Nullable<System.DateTime> value);
        partial void OnExpirationDateChanged();
        partial void OnmaxProjectChanging(int value);
        partial void OnmaxProjectChanged();
        partial void OnMaxReviewerInTeamChanging(System.Nullable<int> value);
        partial void OnMaxReviewerInTeamChanged();
        partial void OnMaxUserInTeamChanging(System.Nullable<int> value);
        partial void OnMaxUserInTeamChanged();
        partial void OnprojectCountChanging(int value);
        partial void OnprojectCountChanged();
        partial void OnSubscriptionIDChanging(int value);
        partial void OnSubscriptionIDChanged();
        partial void OnUserChanging(User value);
        partial void OnUserChanged();
        partial void OnuserIDChanging(System.Guid value);
        partial void OnuserIDChanged();
        #endregion
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UserSubscription"/> class.
        /// </summary>
        public UserSubscription()
        {
            // Runs after field defaults are set; _User is still null at this point because it is
            // created only on first access to User.
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets or sets the 'CountReviewerInTeam' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> CountReviewerInTeam
        {
            get
            {
                return this._CountReviewerInTeam;
            }
            set
            {
                // Example: with CountReviewerInTeam at 2, assigning 2 does nothing, while
                // assigning 3 or null runs the full sequence.
                if ((this._CountReviewerInTeam != value))
                {
                    this.OnCountReviewerInTeamChanging(value);
                    this.RaiseDataMemberChanging("CountReviewerInTeam");
                    this.ValidateProperty("CountReviewerInTeam", value);
                    this._CountReviewerInTeam = value;
                    this.RaiseDataMemberChanged("CountReviewerInTeam");
                    this.OnCountReviewerInTeamChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CountUserInTeam' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> CountUserInTeam
        {
            get
            {
                return this._CountUserInTeam;
            }
            set
            {
                // Same nullable comparison as CountReviewerInTeam; the value is stored without any
                // check against MaxUserInTeam.
                if ((this._CountUserInTeam != value))
                {
                    this.OnCountUserInTeamChanging(value);
                    this.RaiseDataMemberChanging("CountUserInTeam");
                    this.ValidateProperty("CountUserInTeam", value);
                    this._CountUserInTeam = value;
                    this.RaiseDataMemberChanged("CountUserInTeam");
                    this.OnCountUserInTeamChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'CreationDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> CreationDate
        {
            get
            {
                return this._CreationDate;
            }
            set
            {
                if ((this._CreationDate != value))
                {
                    this.OnCreationDateChanging(value);
                    this.RaiseDataMemberChanging("CreationDate");
                    this.ValidateProperty("CreationDate", value);
                    this._CreationDate = value;
                    this.RaiseDataMemberChanged("CreationDate");
                    this.OnCreationDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'ExpirationDate' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> ExpirationDate
        {
            get
            {
                return this._ExpirationDate;
            }
            set
            {
                // DateTime equality compares ticks only, so a value that differs just in Kind is
                // treated as unchanged; no ordering against CreationDate is checked.
                if ((this._ExpirationDate != value))
                {
                    this.OnExpirationDateChanging(value);
                    this.RaiseDataMemberChanging("ExpirationDate");
                    this.ValidateProperty("ExpirationDate", value);
                    this._ExpirationDate = value;
                    this.RaiseDataMemberChanged("ExpirationDate");
                    this.OnExpirationDateChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'maxProject' value.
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
                // Int comparison; any value including negatives is stored when it differs, subject
                // only to ValidateProperty.
                if ((this._maxProject != value))
                {
                    this.OnmaxProjectChanging(value);
                    this.RaiseDataMemberChanging("maxProject");
                    this.ValidateProperty("maxProject", value);
                    this._maxProject = value;
                    this.RaiseDataMemberChanged("maxProject");
                    this.OnmaxProjectChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MaxReviewerInTeam' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> MaxReviewerInTeam
        {
            get
            {
                return this._MaxReviewerInTeam;
            }
            set
            {
                if ((this._MaxReviewerInTeam != value))
                {
                    this.OnMaxReviewerInTeamChanging(value);
                    this.RaiseDataMemberChanging("MaxReviewerInTeam");
                    this.ValidateProperty("MaxReviewerInTeam", value);
                    this._MaxReviewerInTeam = value;
                    this.RaiseDataMemberChanged("MaxReviewerInTeam");
                    this.OnMaxReviewerInTeamChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'MaxUserInTeam' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> MaxUserInTeam
        {
            get
            {
                return this._MaxUserInTeam;
            }
            set
            {
                if ((this._MaxUserInTeam != value))
                {
                    this.OnMaxUserInTeamChanging(value);
                    this.RaiseDataMemberChanging("MaxUserInTeam");
                    this.ValidateProperty("MaxUserInTeam", value);
                    this._MaxUserInTeam = value;
                    this.RaiseDataMemberChanged("MaxUserInTeam");
                    this.OnMaxUserInTeamChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'projectCount' value.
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
                    this.OnprojectCountChanging(value);
                    this.RaiseDataMemberChanging("projectCount");
                    this.ValidateProperty("projectCount", value);
                    this._projectCount = value;
                    this.RaiseDataMemberChanged("projectCount");
                    this.OnprojectCountChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'SubscriptionID' value.
        /// </summary>
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [DataMember()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1313", Justification="Generated code with Id column")]
        public int SubscriptionID
        {
            get
            {
                return this._SubscriptionID;
            }
            set
            {
                if ((this._SubscriptionID != value))
                {
                    this.OnSubscriptionIDChanging(value);
                    // Only PropertyChanged fires for the key, with no RaiseDataMemberChanging or
                    // RaiseDataMemberChanged, so changing it is not recorded as an edit;
                    // Editable(false, AllowInitialValue=true) describes it as settable for its
                    // initial value only, and RoundtripOriginal sends its original value back with
                    // updates.
                    this.ValidateProperty("SubscriptionID", value);
                    this._SubscriptionID = value;
                    this.RaisePropertyChanged("SubscriptionID");
                    this.OnSubscriptionIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'User' value.
        /// </summary>
        [Association("User_UserSubscription", "userID", "UserID", IsForeignKey=true)]
        [XmlIgnore()]
        public User User
        {
            get
            {
                if ((this._User == null))
                {
                    // Created on first access rather than in the constructor; the
                    // IsUserRelatedToUserID filter decides which User the reference resolves to,
                    // using the value userID has when the filter is called.
                    this._User = new EntityRef<User>(this, "User", this.IsUserRelatedToUserID);
                }
                // Returns whatever the EntityRef resolves, which can be null, as the setter's null
                // checks allow for.
                return this._User.Entity;
            }
            set
            {
        
                // Reading through the getter rather than the field creates _User if needed, which
                // the later writes to _User.Entity depend on, and supplies the current User for
                // comparison.
                User previousValue = this.User;
        
                // Assigning the User that is already linked does nothing: no hooks, validation or
                // notifications run.
                if (previousValue != value)
                {
                    this.OnUserChanging(value);
                    this.ValidateProperty("User", value);
                    if ((previousValue != null))
                    {
                        // The old link is cleared before this entity is removed from the previous
                        // user's UserSubscription collection, so during that removal this entity
                        // no longer points at the old user.
                        this._User.Entity = null;
                        previousValue.UserSubscription.Remove(this);
                    }
                    if ((value != null))
                    {
                        // Written through the userID property, so the foreign key raises its own
                        // data-member notifications and validation; it is set before _User.Entity,
                        // so assigning a User whose UserID is G sets userID to G before the
                        // reference changes.
                        this.userID = value.UserID;
                    }
                    else
                    {
                        // Clearing the User also resets the key to default(Guid) instead of
                        // leaving the old user's key in place.
                        this.userID = default(System.Guid);
                    }
                    this._User.Entity = value;
                    if ((value != null))
                    {
                        // Added to the new user's collection only after the key and reference are
                        // set, so this entity is fully linked when it appears there.
                        value.UserSubscription.Add(this);
                    }
                    // Raises only PropertyChanged: User carries no DataMember attribute, and the
                    // stored change travels through userID.
                    this.RaisePropertyChanged("User");
                    this.OnUserChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'userID' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305", Justification="Generated code with Id column")]
        public System.Guid userID
        {
            get
            {
                return this._userID;
            }
            set
            {
                // Setting userID directly changes only the key; it does not update _User or either
                // user's UserSubscription collection, which only the User setter maintains.
                if ((this._userID != value))
                {
                    this.OnuserIDChanging(value);
                    this.RaiseDataMemberChanging("userID");
                    this.ValidateProperty("userID", value);
                    this._userID = value;
                    this.RaiseDataMemberChanged("userID");
                    this.OnuserIDChanged();
                }
            }
        }
        
        /// <summary>
        /// Filter for the EntityRef: a User is related when its UserID equals this entity's current
        /// userID, so with userID G only the User whose UserID is G matches.
        /// </summary>
        private bool IsUserRelatedToUserID(User Similar)
        {
            return (Similar.UserID == this.userID);
        }
        
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The value of the primary key for this instance.</returns>
        public override object GetIdentity()
        {
            // Returns the boxed SubscriptionID, so instances with the same key report equal
            // identities, and instances without a key report 0.
            return this.SubscriptionID;
        }
    }
}
