/*
 * Pairs an id with an optional creation time as a complex type, using the same skip-if-equal,
 * changing, validate, store and changed sequence in each setter.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'TemplateSiteMapDTO' ComplexType.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class TemplateSiteMapDTO : ComplexObject {
        private System.Nullable<System.DateTime> _created;
        
        private int _id;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Created {
            get {
                return this._created;
            }
            set {
                // Lifted comparison: null to null is no change, null to a date is a change, and
                // two equal DateTime values are no change.
                if ((this._created != value)) {
                    this.RaiseDataMemberChanging("Created");
                    this.ValidateProperty("Created", value);
                    this._created = value;
                    this.RaiseDataMemberChanged("Created");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this._id;
            }
            set {
                // Id is 0 until set; assigning 0 then is treated as no change.
                if ((this._id != value)) {
                    this.RaiseDataMemberChanging("Id");
                    this.ValidateProperty("Id", value);
                    this._id = value;
                    this.RaiseDataMemberChanged("Id");
                }
            }
        }
    }
}
