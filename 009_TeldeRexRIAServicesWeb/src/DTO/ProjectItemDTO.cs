/*
 * Describes one project as a RIA Services complex object. It holds identity and ownership, name
 * and type, public visibility and link, archive state, creation and last-change times, the current
 * user's role, and counts with their limits for editors, reviewers, screens and users. Every
 * property uses the same setter: compare with the backing field, and only on a difference raise
 * changing, validate, assign and raise changed. The properties are independent; no setter reads or
 * adjusts another field. For example, raising MaxEditorCount does not touch EditorsCount.
 * DataMember on each property puts all seventeen into the serialized form.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    /// <summary>
    /// The 'ProjectItemDTO' class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class ProjectItemDTO : System.ServiceModel.DomainServices.Client.ComplexObject
    {
        /// <summary>
        /// Nullable, so a project can have no creation time; null is a distinct value, not a
        /// default date.
        /// </summary>
        private System.Nullable<System.DateTime> _created;
        
        private int _editorsCount;
        
        private int _id;
        
        private bool _isArchive;
        
        private bool _isPublic;
        
        /// <summary>
        /// Also nullable. It has no ordering tie to Created, and nothing here checks that it is
        /// later.
        /// </summary>
        private System.Nullable<System.DateTime> _lastChanged;
        
        /// <summary>
        /// This limit and EditorsCount are stored separately. Nothing in this class keeps the count
        /// at or below the limit, and the same holds for the reviewer and screen pairs.
        /// </summary>
        private int _maxEditorCount;
        
        private int _maxReviewersCount;
        
        private int _maxScreensCount;
        
        private string _name;
        
        private System.Guid _ownerId;
        
        /// <summary>
        /// A plain int. This class attaches no enum or range to it, so any integer is accepted
        /// unless validation rejects it.
        /// </summary>
        private int _projectType;
        
        private string _publicLink;
        
        private int _reviewersCount;
        
        private int _screensCount;
        
        /// <summary>
        /// Stored as given. It is not computed from EditorsCount and ReviewersCount, so it can
        /// disagree with their sum.
        /// </summary>
        private int _userCount;
        
        private string _userRole;
        
        #region Extensibility Method Declarations
        
        /// <summary>
        /// This method is invoked from the constructor and can be used for "create" scenario initialization.
        /// </summary>
        partial void OnCreated();
    
        #endregion
        
        
        /// <summary>
        /// Creates a new 'ProjectItemDTO' object.
        /// </summary>
        public ProjectItemDTO()
        {
            // The constructor only calls the OnCreated hook. Every field starts at its type
            // default: zeros, false, nulls, and the default Guid.
            this.OnCreated();
        }

        /// <summary>
        /// The contract namespace on the class and this attribute together decide how the value is
        /// named when it is serialized.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Created
        {
            get
            {
                return this._created;
            }
            set
            {
                // Nullable comparison is lifted: null to null is equal, so nothing fires, while
                // null to any date, or a date to null, differs and raises both notifications. Two
                // equal DateTime values compare equal, so the same moment assigned twice is
                // skipped.
                if ((this._created != value))
                {
                    this.RaiseDataMemberChanging("Created");
                    this.ValidateProperty("Created", value);
                    this._created = value;
                    this.RaiseDataMemberChanged("Created");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EditorsCount
        {
            get
            {
                return this._editorsCount;
            }
            set
            {
                if ((this._editorsCount != value))
                {
                    // Changing is raised first so listeners can still read the old count.
                    this.RaiseDataMemberChanging("EditorsCount");
                    // The value is validated before it is stored, so the field still holds the old
                    // count while validation runs.
                    this.ValidateProperty("EditorsCount", value);
                    this._editorsCount = value;
                    this.RaiseDataMemberChanged("EditorsCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                // The Id setter uses the same guard as every other setter; reassigning the current
                // id raises nothing.
                if ((this._id != value))
                {
                    this.RaiseDataMemberChanging("Id");
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaiseDataMemberChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsArchive
        {
            get
            {
                return this._isArchive;
            }
            set
            {
                // Toggling IsArchive raises events only on an actual flip, from false to true or
                // from true to false.
                if ((this._isArchive != value))
                {
                    this.RaiseDataMemberChanging("IsArchive");
                    this.ValidateProperty("IsArchive", value);
                    this._isArchive = value;
                    this.RaiseDataMemberChanged("IsArchive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPublic
        {
            get
            {
                return this._isPublic;
            }
            set
            {
                // IsPublic and PublicLink are stored separately; setting one does not clear or
                // fill the other.
                if ((this._isPublic != value))
                {
                    this.RaiseDataMemberChanging("IsPublic");
                    this.ValidateProperty("IsPublic", value);
                    this._isPublic = value;
                    this.RaiseDataMemberChanged("IsPublic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastChanged
        {
            get
            {
                return this._lastChanged;
            }
            set
            {
                if ((this._lastChanged != value))
                {
                    this.RaiseDataMemberChanging("LastChanged");
                    this.ValidateProperty("LastChanged", value);
                    this._lastChanged = value;
                    this.RaiseDataMemberChanged("LastChanged");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxEditorCount
        {
            get
            {
                return this._maxEditorCount;
            }
            set
            {
                // Assigning the current limit again skips validation and notifications entirely.
                if ((this._maxEditorCount != value))
                {
                    this.RaiseDataMemberChanging("MaxEditorCount");
                    this.ValidateProperty("MaxEditorCount", value);
                    this._maxEditorCount = value;
                    this.RaiseDataMemberChanged("MaxEditorCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxReviewersCount
        {
            get
            {
                return this._maxReviewersCount;
            }
            set
            {
                if ((this._maxReviewersCount != value))
                {
                    this.RaiseDataMemberChanging("MaxReviewersCount");
                    this.ValidateProperty("MaxReviewersCount", value);
                    this._maxReviewersCount = value;
                    this.RaiseDataMemberChanged("MaxReviewersCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxScreensCount
        {
            get
            {
                return this._maxScreensCount;
            }
            set
            {
                if ((this._maxScreensCount != value))
                {
                    this.RaiseDataMemberChanging("MaxScreensCount");
                    this.ValidateProperty("MaxScreensCount", value);
                    this._maxScreensCount = value;
                    this.RaiseDataMemberChanged("MaxScreensCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                // String != compares contents, not references, so an equal string built separately
                // is skipped. Null and an empty string differ, so changing between them fires both
                // events.
                if ((this._name != value))
                {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerId
        {
            get
            {
                return this._ownerId;
            }
            set
            {
                // Guid inequality compares the values, so assigning an equal Guid from another
                // source raises nothing.
                if ((this._ownerId != value))
                {
                    this.RaiseDataMemberChanging("OwnerId");
                    this.ValidateProperty("OwnerId", value);
                    this._ownerId = value;
                    this.RaiseDataMemberChanged("OwnerId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ProjectType
        {
            get
            {
                return this._projectType;
            }
            set
            {
                // Only a different integer counts as a change; no mapping of the number is applied
                // here.
                if ((this._projectType != value))
                {
                    this.RaiseDataMemberChanging("ProjectType");
                    this.ValidateProperty("ProjectType", value);
                    this._projectType = value;
                    this.RaiseDataMemberChanged("ProjectType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PublicLink
        {
            get
            {
                return this._publicLink;
            }
            set
            {
                // Same string rule as Name: comparison is by contents, and null differs from
                // empty.
                if ((this._publicLink != value))
                {
                    this.RaiseDataMemberChanging("PublicLink");
                    this.ValidateProperty("PublicLink", value);
                    this._publicLink = value;
                    this.RaiseDataMemberChanged("PublicLink");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReviewersCount
        {
            get
            {
                return this._reviewersCount;
            }
            set
            {
                if ((this._reviewersCount != value))
                {
                    this.RaiseDataMemberChanging("ReviewersCount");
                    this.ValidateProperty("ReviewersCount", value);
                    this._reviewersCount = value;
                    this.RaiseDataMemberChanged("ReviewersCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ScreensCount
        {
            get
            {
                return this._screensCount;
            }
            set
            {
                // ScreensCount changes independently of MaxScreensCount; neither setter consults
                // the other.
                if ((this._screensCount != value))
                {
                    this.RaiseDataMemberChanging("ScreensCount");
                    this.ValidateProperty("ScreensCount", value);
                    this._screensCount = value;
                    this.RaiseDataMemberChanged("ScreensCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UserCount
        {
            get
            {
                return this._userCount;
            }
            set
            {
                // Changing UserCount does not update EditorsCount or ReviewersCount, nor do they
                // update it.
                if ((this._userCount != value))
                {
                    this.RaiseDataMemberChanging("UserCount");
                    this.ValidateProperty("UserCount", value);
                    this._userCount = value;
                    this.RaiseDataMemberChanged("UserCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserRole
        {
            get
            {
                return this._userRole;
            }
            set
            {
                // UserRole is a free string. Any text, including null, is accepted unless
                // validation rejects it, and a change is detected by comparing contents.
                if ((this._userRole != value))
                {
                    this.RaiseDataMemberChanging("UserRole");
                    this.ValidateProperty("UserRole", value);
                    this._userRole = value;
                    this.RaiseDataMemberChanged("UserRole");
                }
            }
        }
    }
}
