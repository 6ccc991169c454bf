/*
 * Carries one project's stored content as a RIA Services complex object: an id, an expired flag, a
 * screen limit and the project body as raw bytes. Each setter compares the new value with its
 * field. Only when they differ does it raise the changing notification, validate, assign and raise
 * the changed notification, in that order. All four properties carry DataMember, so all four are
 * serialized under the class's contract namespace.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    /// <summary>
    /// The 'ProjectDataDTO' class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class ProjectDataDTO : System.ServiceModel.DomainServices.Client.ComplexObject
    {
        private bool _expired;
        
        private int _id;
        
        private int _maxScreensCount;
        
        /// <summary>
        /// Holds the project content as a byte array. The getter hands out this same array, so
        /// edits to its elements change this object's data without any notification.
        /// </summary>
        private byte[] _projectData;
        
        #region Extensibility Method Declarations
        
        /// <summary>
        /// This method is invoked from the constructor and can be used for "create" scenario initialization.
        /// </summary>
        partial void OnCreated();
    
        #endregion
        
        
        /// <summary>
        /// Creates a new 'ProjectDataDTO' object.
        /// </summary>
        public ProjectDataDTO()
        {
            // This is the only constructor step. If no partial part implements OnCreated, the call
            // is removed and the constructor does nothing here.
            this.OnCreated();
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Expired
        {
            get
            {
                return this._expired;
            }
            set
            {
                // Skipping an equal value keeps a repeated false or true assignment from being
                // reported as a change.
                if ((this._expired != value))
                {
                    this.RaiseDataMemberChanging("Expired");
                    this.ValidateProperty("Expired", value);
                    this._expired = value;
                    this.RaiseDataMemberChanged("Expired");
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
        public byte[] ProjectData
        {
            get
            {
                return this._projectData;
            }
            set
            {
                // For arrays, != compares references. Assigning a new array with identical
                // contents still counts as a change and fires both events. Modifying the stored
                // array in place never passes through this setter.
                if ((this._projectData != value))
                {
                    this.RaiseDataMemberChanging("ProjectData");
                    // Validation sees the incoming array while the field still holds the previous
                    // one.
                    this.ValidateProperty("ProjectData", value);
                    this._projectData = value;
                    this.RaiseDataMemberChanged("ProjectData");
                }
            }
        }
    }
}
