/*
 * Pairs a template id with one preview image as a complex type. Both setters skip equal values;
 * otherwise they raise a changing notice, validate, store and raise a changed notice through
 * ComplexObject.
 */
namespace TeldeRex.RIA.Services.Web {
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'TemplateImageDTO' ComplexType.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class TemplateImageDTO : ComplexObject {
        private byte[] _imagePreview;
        
        private int _templateId;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] ImagePreview {
            get {
                return this._imagePreview;
            }
            set {
                // Reference comparison: a distinct array with identical bytes still raises the
                // notices, while in-place edits raise none.
                if ((this._imagePreview != value)) {
                    this.RaiseDataMemberChanging("ImagePreview");
                    this.ValidateProperty("ImagePreview", value);
                    this._imagePreview = value;
                    this.RaiseDataMemberChanged("ImagePreview");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int TemplateId {
            get {
                return this._templateId;
            }
            set {
                // A plain tracked int, 0 until set, with no key attributes here.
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
