/*
 * Client-side entity types for a WCF RIA Services domain context: pricing plans, the join rows
 * that link plans to pricing features, and projects with their owning user, FTP setting,
 * collaboration sessions, subscriptions and teams. Scalar setters follow one pattern: return early
 * when the value is unchanged, raise the changing notification, validate against the property's
 * attributes, store the value, then raise the changed notification. Collections on the parent side
 * and references on the child side are built on first access. Setting a child's reference rewrites
 * its foreign key and updates the other side's collection, so both ends of an association stay
 * consistent whichever end is edited.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel.DomainServices.Client;
using System.Xml.Serialization;

namespace TeldeRex.Web
{
    /// <summary>
    /// A plan with an optional base period, name and price, plus the join rows that attach features
    /// to it. The DataContract namespace must match the one the service serializes with, or the
    /// members will not map on deserialization.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class PricingPlan : Entity
    {
        /// <summary>
        /// These backing fields are written only by the property setters and GetIdentity reads the
        /// key field, so within this class every stored change passes through validation and
        /// notifications.
        /// </summary>
        private decimal? _basePeriod;
        private string _name;
        private decimal? _price;
        private EntityCollection<PricingPlanFeature> _pricingPlanFeatures;
        private int _pricingPlanId;

        [DataMember]
        public decimal? BasePeriod
        {
            get { return _basePeriod; }
            set
            {
                // This is a lifted comparison on decimal?: null against null counts as equal, and
                // null against a number counts as different. Clearing a value that is already
                // empty therefore raises no events.
                if (_basePeriod != value)
                {
                    // This call must come before the store so the framework can capture the
                    // entity's original state before its first edit. The change set sent on submit
                    // is built from that state.
                    RaiseDataMemberChanging(nameof(BasePeriod));
                    // Runs this property's validation attributes against the incoming value before
                    // it is stored.
                    ValidateProperty(nameof(BasePeriod), value);
                    _basePeriod = value;
                    RaiseDataMemberChanged(nameof(BasePeriod));
                }
            }
        }

        /// <summary>
        /// The StringLength limit of 250 is one of the attributes that ValidateProperty applies in
        /// the setter below.
        /// </summary>
        [DataMember]
        [StringLength(250)]
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    RaiseDataMemberChanging(nameof(Name));
                    ValidateProperty(nameof(Name), value);
                    _name = value;
                    RaiseDataMemberChanged(nameof(Name));
                }
            }
        }

        [DataMember]
        public decimal? Price
        {
            get { return _price; }
            set
            {
                if (_price != value)
                {
                    RaiseDataMemberChanging(nameof(Price));
                    ValidateProperty(nameof(Price), value);
                    _price = value;
                    RaiseDataMemberChanged(nameof(Price));
                }
            }
        }

        /// <summary>
        /// One-to-many association from this plan to its join rows, matching this plan's
        /// PricingPlanId against each row's PlanId. The property has no DataMember, so the
        /// collection is not serialized and is assembled on the client from entities already
        /// loaded.
        /// </summary>
        [Association("PricingPlan_PricingPlanFeature", "PricingPlanId", "PlanId")]
        [XmlIgnore]
        public EntityCollection<PricingPlanFeature> PricingPlanFeatures
        {
            get
            {
                if (_pricingPlanFeatures == null)
                {
                    // The collection is created on first access and then reused. The filter
                    // chooses which loaded rows belong to it. The attach and detach callbacks run
                    // when rows are added to or removed from it.
                    _pricingPlanFeatures = new EntityCollection<PricingPlanFeature>(this, nameof(PricingPlanFeatures), FilterPricingPlanFeatures, AttachPricingPlanFeatures, DetachPricingPlanFeatures);
                }
                return _pricingPlanFeatures;
            }
        }

        /// <summary>
        /// This is the identity key. Editable(false, AllowInitialValue = true) permits it only as
        /// an initial value, and RoundtripOriginal sends its original value back with updates.
        /// </summary>
        [DataMember]
        [Key]
        [RoundtripOriginal]
        [Editable(false, AllowInitialValue = true)]
        public int PricingPlanId
        {
            get { return _pricingPlanId; }
            set
            {
                if (_pricingPlanId != value)
                {
                    // Unlike the data member setters, this setter skips RaiseDataMemberChanging
                    // and raises only PropertyChanged. A key change is therefore not routed
                    // through the data member change notifications.
                    ValidateProperty(nameof(PricingPlanId), value);
                    _pricingPlanId = value;
                    RaisePropertyChanged(nameof(PricingPlanId));
                }
            }
        }

        /// <summary>
        /// Runs when a row is added through PricingPlanFeatures. Pointing the row's reference at
        /// this plan makes the row's setter copy this plan's key into its PlanId.
        /// </summary>
        private void AttachPricingPlanFeatures(PricingPlanFeature entity)
        {
            entity.PricingPlan = this;
        }

        /// <summary>
        /// Runs on removal. Nulling the row's reference also sets its PlanId to null, so
        /// FilterPricingPlanFeatures no longer matches the row.
        /// </summary>
        private void DetachPricingPlanFeatures(PricingPlanFeature entity)
        {
            entity.PricingPlan = null;
        }

        /// <summary>
        /// PlanId is nullable and PricingPlanId is not, so this is a lifted comparison. A row with
        /// PlanId 7 belongs to plan 7, and a row with a null PlanId belongs to no plan.
        /// </summary>
        private bool FilterPricingPlanFeatures(PricingPlanFeature entity)
        {
            return entity.PlanId == PricingPlanId;
        }

        /// <summary>
        /// Returns the key, boxed, as the identity the framework uses to tell entities of this type
        /// apart. Two plans with the same PricingPlanId share one identity.
        /// </summary>
        public override object GetIdentity()
        {
            return _pricingPlanId;
        }
    }

    /// <summary>
    /// A join row that links one plan to one feature through the nullable foreign keys PlanId and
    /// FeatureId. Each side has a reference property that keeps the key and the parent's collection
    /// in step.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class PricingPlanFeature : Entity
    {
        private int? _featureId;
        private int? _planId;
        private EntityRef<PricingFeature> _pricingFeature;
        private EntityRef<PricingPlan> _pricingPlan;
        private int _pricingPlanFeatureId;

        /// <summary>
        /// RoundtripOriginal sends the original foreign key back with updates. This key is written
        /// both directly and by the PricingFeature setter.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        public int? FeatureId
        {
            get { return _featureId; }
            set
            {
                if (_featureId != value)
                {
                    RaiseDataMemberChanging(nameof(FeatureId));
                    ValidateProperty(nameof(FeatureId), value);
                    _featureId = value;
                    RaiseDataMemberChanged(nameof(FeatureId));
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        public int? PlanId
        {
            get { return _planId; }
            set
            {
                if (_planId != value)
                {
                    RaiseDataMemberChanging(nameof(PlanId));
                    ValidateProperty(nameof(PlanId), value);
                    _planId = value;
                    RaiseDataMemberChanged(nameof(PlanId));
                }
            }
        }

        /// <summary>
        /// This is the foreign-key side of the association: the row's FeatureId is matched against
        /// the feature's PricingFeatureId. IsForeignKey marks this entity as the one that holds the
        /// key.
        /// </summary>
        [XmlIgnore]
        [Association("PricingFeature_PricingPlanFeature", "FeatureId", "PricingFeatureId", IsForeignKey = true)]
        public PricingFeature PricingFeature
        {
            get
            {
                if (_pricingFeature == null)
                {
                    // The reference is built lazily. Its filter finds the referenced feature among
                    // loaded entities by key, so the resolved feature follows FeatureId.
                    _pricingFeature = new EntityRef<PricingFeature>(this, nameof(PricingFeature), FilterPricingFeature);
                }
                // This getter resolves the referenced feature through the EntityRef.
                return _pricingFeature.Entity;
            }
            set
            {
                // The old value is read through the getter rather than the field, because the
                // getter guarantees that _pricingFeature exists before it is dereferenced below.
                PricingFeature previous = this.PricingFeature;
                if (previous != value)
                {
                    ValidateProperty(nameof(PricingFeature), value);
                    // The old feature is detached first and the row is removed from its
                    // collection, so the row never appears under two features at once.
                    if (previous != null)
                    {
                        _pricingFeature.Entity = null;
                        previous.PricingPlanFeatures.Remove(this);
                    }
                    // With a feature whose PricingFeatureId is 3, FeatureId becomes 3 and
                    // FilterPricingFeature then matches that feature. Clearing the reference sets
                    // FeatureId to null. Either way, FeatureId raises its own change notifications
                    // here.
                    if (value != null)
                    {
                        FeatureId = value.PricingFeatureId;
                    }
                    else
                    {
                        FeatureId = null;
                    }
                    // The reference is set before the row is added to the new feature's
                    // collection, so it already holds the new feature while that collection
                    // updates.
                    _pricingFeature.Entity = value;
                    if (value != null)
                    {
                        value.PricingPlanFeatures.Add(this);
                    }
                    // This raises PropertyChanged for the navigation property only; FeatureId
                    // already reported its own change above.
                    RaisePropertyChanged(nameof(PricingFeature));
                }
            }
        }

        /// <summary>
        /// The child-side view of PricingPlan.PricingPlanFeatures: this row's PlanId is matched
        /// against the plan's PricingPlanId.
        /// </summary>
        [Association("PricingPlan_PricingPlanFeature", "PlanId", "PricingPlanId", IsForeignKey = true)]
        [XmlIgnore]
        public PricingPlan PricingPlan
        {
            get
            {
                if (_pricingPlan == null)
                {
                    // Created lazily, like the feature reference. FilterPricingPlan resolves the
                    // plan whose PricingPlanId equals PlanId.
                    _pricingPlan = new EntityRef<PricingPlan>(this, nameof(PricingPlan), FilterPricingPlan);
                }
                return _pricingPlan.Entity;
            }
            set
            {
                // Read through the getter so that _pricingPlan exists before the code below uses
                // it.
                PricingPlan previous = this.PricingPlan;
                if (previous != value)
                {
                    ValidateProperty(nameof(PricingPlan), value);
                    // The reference is cleared and the row is taken out of the old plan's
                    // collection before the new plan is applied.
                    if (previous != null)
                    {
                        _pricingPlan.Entity = null;
                        previous.PricingPlanFeatures.Remove(this);
                    }
                    if (value != null)
                    {
                        // Assigning a plan whose PricingPlanId is 7 sets PlanId to 7. Clearing the
                        // reference sets PlanId to null, which no plan's filter matches.
                        PlanId = value.PricingPlanId;
                    }
                    else
                    {
                        PlanId = null;
                    }
                    // The reference must be set before Add. Add calls AttachPricingPlanFeatures,
                    // which assigns this same plan back to this property. Because the reference
                    // already holds that plan, the previous != value check returns at once, and
                    // the two sides do not call each other endlessly.
                    _pricingPlan.Entity = value;
                    if (value != null)
                    {
                        value.PricingPlanFeatures.Add(this);
                    }
                    RaisePropertyChanged(nameof(PricingPlan));
                }
            }
        }

        /// <summary>
        /// The join row's own key. Like the plan key, it is settable only as an initial value and
        /// raises only PropertyChanged.
        /// </summary>
        [Key]
        [DataMember]
        [RoundtripOriginal]
        [Editable(false, AllowInitialValue = true)]
        public int PricingPlanFeatureId
        {
            get { return _pricingPlanFeatureId; }
            set
            {
                if (_pricingPlanFeatureId != value)
                {
                    ValidateProperty(nameof(PricingPlanFeatureId), value);
                    _pricingPlanFeatureId = value;
                    RaisePropertyChanged(nameof(PricingPlanFeatureId));
                }
            }
        }

        /// <summary>
        /// The EntityRef uses this filter to find the referenced feature, so after FeatureId
        /// changes, the reference resolves by the new key.
        /// </summary>
        private bool FilterPricingFeature(PricingFeature entity)
        {
            return entity.PricingFeatureId == FeatureId;
        }

        /// <summary>
        /// PricingPlanId is a non-nullable int, so a row whose PlanId is null resolves to no plan.
        /// </summary>
        private bool FilterPricingPlan(PricingPlan entity)
        {
            return entity.PricingPlanId == PlanId;
        }

        /// <summary>
        /// The identity is the row's own key, not the pair of foreign keys. Two rows that link the
        /// same plan and feature are therefore still distinct entities.
        /// </summary>
        public override object GetIdentity()
        {
            return _pricingPlanFeatureId;
        }
    }

    /// <summary>
    /// A project with save flags, lock state, timestamps and stored data. It also has an owning
    /// user, an optional FTP setting, and collections of collaboration sessions, subscriptions and
    /// teams, all keyed on ProjectID.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class Project : Entity
    {
        private bool? _allowLocalSave;
        private bool? _allowWebSave;
        private EntityCollection<CollaborationSession> _collaborationSessions;
        private DateTime? _created;
        private byte[] _data;
        private int? _ftpSetting;
        private EntityRef<FTPSetting> _ftpSetting1;
        private bool? _isLocked;
        private DateTime? _lastChanged;
        private Guid? _lockedBy;
        private string _path;
        private string _projectData;
        private int _projectId;
        private string _projectName;
        private EntityCollection<Subscription> _subscriptions;
        private EntityCollection<Team> _teams;
        private EntityRef<User> _user;
        private Guid _userId;

        [DataMember]
        public bool? AllowLocalSave
        {
            get { return _allowLocalSave; }
            set
            {
                if (_allowLocalSave != value)
                {
                    RaiseDataMemberChanging(nameof(AllowLocalSave));
                    ValidateProperty(nameof(AllowLocalSave), value);
                    _allowLocalSave = value;
                    RaiseDataMemberChanged(nameof(AllowLocalSave));
                }
            }
        }

        [DataMember]
        public bool? AllowWebSave
        {
            get { return _allowWebSave; }
            set
            {
                if (_allowWebSave != value)
                {
                    RaiseDataMemberChanging(nameof(AllowWebSave));
                    ValidateProperty(nameof(AllowWebSave), value);
                    _allowWebSave = value;
                    RaiseDataMemberChanged(nameof(AllowWebSave));
                }
            }
        }

        [XmlIgnore]
        [Association("Project_CollaborationSession", "ProjectID", "ProjectID")]
        public EntityCollection<CollaborationSession> CollaborationSessions
        {
            get
            {
                if (_collaborationSessions == null)
                {
                    // Created on first access. The filter keeps loaded sessions whose ProjectID
                    // equals this project's key, and the callbacks set or clear each session's
                    // Project reference.
                    _collaborationSessions = new EntityCollection<CollaborationSession>(this, nameof(CollaborationSessions), FilterCollaborationSessions, AttachCollaborationSessions, DetachCollaborationSessions);
                }
                return _collaborationSessions;
            }
        }

        [DataMember]
        public DateTime? Created
        {
            get { return _created; }
            set
            {
                if (_created != value)
                {
                    RaiseDataMemberChanging(nameof(Created));
                    ValidateProperty(nameof(Created), value);
                    _created = value;
                    RaiseDataMemberChanged(nameof(Created));
                }
            }
        }

        [DataMember]
        public byte[] Data
        {
            get { return _data; }
            set
            {
                // Arrays compare by reference here. Assigning a new array with equal contents
                // still counts as a change, while editing the current array in place raises no
                // notification and is not tracked.
                if (_data != value)
                {
                    RaiseDataMemberChanging(nameof(Data));
                    ValidateProperty(nameof(Data), value);
                    _data = value;
                    RaiseDataMemberChanged(nameof(Data));
                }
            }
        }

        /// <summary>
        /// This nullable foreign key holds the FTP setting's SettingID. FTPSetting1 is the entity
        /// it resolves to.
        /// </summary>
        [DataMember]
        [RoundtripOriginal]
        public int? FTPSetting
        {
            get { return _ftpSetting; }
            set
            {
                if (_ftpSetting != value)
                {
                    RaiseDataMemberChanging(nameof(FTPSetting));
                    ValidateProperty(nameof(FTPSetting), value);
                    _ftpSetting = value;
                    RaiseDataMemberChanged(nameof(FTPSetting));
                }
            }
        }

        [XmlIgnore]
        [Association("FTPSetting_Project", "FTPSetting", "SettingID", IsForeignKey = true)]
        public FTPSetting FTPSetting1
        {
            get
            {
                if (_ftpSetting1 == null)
                {
                    // Built lazily. FilterFTPSetting1 resolves the setting whose SettingID equals
                    // the FTPSetting key.
                    _ftpSetting1 = new EntityRef<FTPSetting>(this, nameof(FTPSetting1), FilterFTPSetting1);
                }
                return _ftpSetting1.Entity;
            }
            set
            {
                // Read through the getter so that _ftpSetting1 exists before the code below uses
                // it.
                FTPSetting previous = FTPSetting1;
                if (previous != value)
                {
                    ValidateProperty(nameof(FTPSetting1), value);
                    // The project is detached from the old setting and removed from its Projects
                    // collection before it is linked to the new one.
                    if (previous != null)
                    {
                        _ftpSetting1.Entity = null;
                        previous.Projects.Remove(this);
                    }
                    if (value != null)
                    {
                        // "this." makes plain that this refers to the key property, not to the
                        // type with the same name.
                        this.FTPSetting = value.SettingID;
                    }
                    else
                    {
                        this.FTPSetting = null;
                    }
                    // The reference is set before the project is added to the new setting's
                    // Projects collection, so it already holds the new setting while that
                    // collection updates.
                    _ftpSetting1.Entity = value;
                    if (value != null)
                    {
                        value.Projects.Add(this);
                    }
                    RaisePropertyChanged(nameof(FTPSetting1));
                }
            }
        }

        [DataMember]
        public bool? IsLocked
        {
            get { return _isLocked; }
            set
            {
                if (_isLocked != value)
                {
                    RaiseDataMemberChanging(nameof(IsLocked));
                    ValidateProperty(nameof(IsLocked), value);
                    _isLocked = value;
                    RaiseDataMemberChanged(nameof(IsLocked));
                }
            }
        }

        [DataMember]
        public DateTime? LastChanged
        {
            get { return _lastChanged; }
            set
            {
                if (_lastChanged != value)
                {
                    RaiseDataMemberChanging(nameof(LastChanged));
                    ValidateProperty(nameof(LastChanged), value);
                    _lastChanged = value;
                    RaiseDataMemberChanged(nameof(LastChanged));
                }
            }
        }

        [DataMember]
        public Guid? LockedBy
        {
            get { return _lockedBy; }
            set
            {
                if (_lockedBy != value)
                {
                    RaiseDataMemberChanging(nameof(LockedBy));
                    ValidateProperty(nameof(LockedBy), value);
                    _lockedBy = value;
                    RaiseDataMemberChanged(nameof(LockedBy));
                }
            }
        }

        [DataMember]
        public string Path
        {
            get { return _path; }
            set
            {
                if (_path != value)
                {
                    RaiseDataMemberChanging(nameof(Path));
                    ValidateProperty(nameof(Path), value);
                    _path = value;
                    RaiseDataMemberChanged(nameof(Path));
                }
            }
        }

        [DataMember]
        public string projectData
        {
            get { return _projectData; }
            set
            {
                if (_projectData != value)
                {
                    RaiseDataMemberChanging(nameof(projectData));
                    ValidateProperty(nameof(projectData), value);
                    _projectData = value;
                    RaiseDataMemberChanged(nameof(projectData));
                }
            }
        }

        /// <summary>
        /// Identity key. It is settable only as an initial value and raises only PropertyChanged,
        /// like the other keys in this document.
        /// </summary>
        [RoundtripOriginal]
        [Editable(false, AllowInitialValue = true)]
        [DataMember]
        [Key]
        public int ProjectID
        {
            get { return _projectId; }
            set
            {
                if (_projectId != value)
                {
                    ValidateProperty(nameof(ProjectID), value);
                    _projectId = value;
                    RaisePropertyChanged(nameof(ProjectID));
                }
            }
        }

        /// <summary>
        /// Required and StringLength(50) are the attributes ValidateProperty applies in this
        /// setter.
        /// </summary>
        [StringLength(50)]
        [Required]
        [DataMember]
        public string ProjectName
        {
            get { return _projectName; }
            set
            {
                if (_projectName != value)
                {
                    RaiseDataMemberChanging(nameof(ProjectName));
                    ValidateProperty(nameof(ProjectName), value);
                    _projectName = value;
                    RaiseDataMemberChanged(nameof(ProjectName));
                }
            }
        }

        [Association("Project_Subscription", "ProjectID", "ProjectID")]
        [XmlIgnore]
        public EntityCollection<Subscription> Subscriptions
        {
            get
            {
                if (_subscriptions == null)
                {
                    _subscriptions = new EntityCollection<Subscription>(this, nameof(Subscriptions), FilterSubscriptions, AttachSubscriptions, DetachSubscriptions);
                }
                return _subscriptions;
            }
        }

        [XmlIgnore]
        [Association("Project_Team", "ProjectID", "ProjectID")]
        public EntityCollection<Team> Teams
        {
            get
            {
                if (_teams == null)
                {
                    _teams = new EntityCollection<Team>(this, nameof(Teams), FilterTeams, AttachTeams, DetachTeams);
                }
                return _teams;
            }
        }

        /// <summary>
        /// The owning user, matched on UserID in both entities. IsForeignKey marks this project as
        /// the side that holds the key.
        /// </summary>
        [Association("User_Project", "UserID", "UserID", IsForeignKey = true)]
        [XmlIgnore]
        public User User
        {
            get
            {
                if (_user == null)
                {
                    _user = new EntityRef<User>(this, nameof(User), FilterUser);
                }
                return _user.Entity;
            }
            set
            {
                // Read through the getter so that _user exists before the code below uses it.
                User previous = this.User;
                if (previous != value)
                {
                    ValidateProperty(nameof(User), value);
                    if (previous != null)
                    {
                        _user.Entity = null;
                        previous.Projects.Remove(this);
                    }
                    // UserID is a non-nullable Guid, so clearing the user stores default(Guid)
                    // instead of null.
                    if (value != null)
                    {
                        UserID = value.UserID;
                    }
                    else
                    {
                        UserID = default(Guid);
                    }
                    // The reference is set before the project is added to the user's Projects
                    // collection, so it already holds the new user while that collection updates.
                    _user.Entity = value;
                    if (value != null)
                    {
                        value.Projects.Add(this);
                    }
                    RaisePropertyChanged(nameof(User));
                }
            }
        }

        [DataMember]
        [RoundtripOriginal]
        public Guid UserID
        {
            get { return _userId; }
            set
            {
                if (_userId != value)
                {
                    RaiseDataMemberChanging(nameof(UserID));
                    ValidateProperty(nameof(UserID), value);
                    _userId = value;
                    RaiseDataMemberChanged(nameof(UserID));
                }
            }
        }

        /// <summary>
        /// Runs when a session is added through CollaborationSessions, and points that session's
        /// Project reference at this project.
        /// </summary>
        private void AttachCollaborationSessions(CollaborationSession entity)
        {
            entity.Project = this;
        }

        /// <summary>
        /// Runs when a session is removed, and clears that session's Project reference.
        /// </summary>
        private void DetachCollaborationSessions(CollaborationSession entity)
        {
            entity.Project = null;
        }

        /// <summary>
        /// Matches sessions whose ProjectID equals this project's key.
        /// </summary>
        private bool FilterCollaborationSessions(CollaborationSession entity)
        {
            return entity.ProjectID == ProjectID;
        }

        /// <summary>
        /// Matches the setting whose SettingID equals the FTPSetting key; "this." selects the
        /// property over the type name.
        /// </summary>
        private bool FilterFTPSetting1(FTPSetting entity)
        {
            return entity.SettingID == this.FTPSetting;
        }

        /// <summary>
        /// Runs when a subscription is added through Subscriptions, and points its Project
        /// reference at this project.
        /// </summary>
        private void AttachSubscriptions(Subscription entity)
        {
            entity.Project = this;
        }

        private void DetachSubscriptions(Subscription entity)
        {
            entity.Project = null;
        }

        /// <summary>
        /// Matches subscriptions whose ProjectID equals this project's key.
        /// </summary>
        private bool FilterSubscriptions(Subscription entity)
        {
            return entity.ProjectID == ProjectID;
        }

        /// <summary>
        /// Runs when a team is added through Teams, and points its Project reference at this
        /// project.
        /// </summary>
        private void AttachTeams(Team entity)
        {
            entity.Project = this;
        }

        private void DetachTeams(Team entity)
        {
            entity.Project = null;
        }

        /// <summary>
        /// Matches teams whose ProjectID equals this project's key.
        /// </summary>
        private bool FilterTeams(Team entity)
        {
            return entity.ProjectID == ProjectID;
        }

        /// <summary>
        /// Matches the user whose UserID equals this project's UserID.
        /// </summary>
        private bool FilterUser(User entity)
        {
            return entity.UserID == UserID;
        }

        /// <summary>
        /// The identity is the ProjectID key, so two projects with the same ProjectID are treated
        /// as the same entity.
        /// </summary>
        public override object GetIdentity()
        {
            return _projectId;
        }
    }
}
