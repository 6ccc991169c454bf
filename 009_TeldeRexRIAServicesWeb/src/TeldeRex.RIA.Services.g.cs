namespace TeldeRex.RIA.Services.Web {
    /// <summary>
    /// The 'MetaTagListDTO' entity class.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class MetaTagListDTO : global::System.ServiceModel.DomainServices.Client.ComplexObject {
        private string _description;
        private int _id;
        private string _keywords;
        private string _page;

        /// <summary>
        /// Initializes a new instance of the <see cref="MetaTagListDTO"/> class.
        /// </summary>
        public MetaTagListDTO() {
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._description;
            }
            set {
                if ((this._description != value)) {
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Keywords {
            get {
                return this._keywords;
            }
            set {
                if ((this._keywords != value)) {
                    this.RaiseDataMemberChanging("Keywords");
                    this.ValidateProperty("Keywords", value);
                    this._keywords = value;
                    this.RaiseDataMemberChanged("Keywords");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Page {
            get {
                return this._page;
            }
            set {
                if ((this._page != value)) {
                    this.RaiseDataMemberChanging("Page");
                    this.ValidateProperty("Page", value);
                    this._page = value;
                    this.RaiseDataMemberChanged("Page");
                }
            }
        }
    }
}
