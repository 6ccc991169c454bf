/*
 * Carries a template's id, name and binary data as a complex type with no identity of its own, so
 * it travels as a value rather than being tracked by key. Each setter skips equal values;
 * otherwise it raises a changing notice, validates, stores and raises a changed notice through the
 * ComplexObject base class.
 */
namespace TeldeRex.RIA.Services.Web {
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'TemplateDataDTO' ComplexType.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class TemplateDataDTO : ComplexObject {
        private string _name;
        
        private byte[] _templateData;
        
        private int _templateId;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                // Strings compare by value, so assigning an equal name raises nothing.
                if ((this._name != value)) {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] TemplateData {
            get {
                return this._templateData;
            }
            set {
                // Byte arrays compare by reference: a new array with the same bytes counts as a
                // change, while in-place edits go unnoticed.
                if ((this._templateData != value)) {
                    this.RaiseDataMemberChanging("TemplateData");
                    this.ValidateProperty("TemplateData", value);
                    this._templateData = value;
                    this.RaiseDataMemberChanged("TemplateData");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateId {
            get {
                return this._templateId;
            }
            set {
                // Unlike the entity key, this TemplateId is an ordinary tracked member with no key
                // attribute or edit restriction.
                if ((this._templateId != value)) {
                    this.RaiseDataMemberChanging("TemplateId");
                    this.ValidateProperty("TemplateId", value);
                    this._templateId = value;
                    this.RaiseDataMemberChanged("TemplateId");
                }
            }
        }
    }
}
