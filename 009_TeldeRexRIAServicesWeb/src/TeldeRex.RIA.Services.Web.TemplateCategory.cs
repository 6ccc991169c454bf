/*
 * Holds one template category on the client: an identity key, a name limited to 50 characters, and
 * the collection of templates that point to it. The Template collection is created on first access
 * with a filter and attach and detach callbacks. Those callbacks assign the template's
 * TemplateCategory property, whose setter updates the template's Category key and this collection
 * together.
 */
namespace TeldeRex.RIA.Services.Web {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'TemplateCategory' entity.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class TemplateCategory : Entity {
        private int _categoryId;
        
        private string _name;
        
        private EntityCollection<Template> _templateCategoryTemplate;
        
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CategoryId {
            get {
                return this._categoryId;
            }
            set {
                // As with Template.TemplateId, the key setter validates and raises only
                // PropertyChanged, without the changing notice that Name uses.
                if ((this._categoryId != value)) {
                    this.ValidateProperty("CategoryId", value);
                    this._categoryId = value;
                    this.RaisePropertyChanged("CategoryId");
                }
            }
        }
        
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this._name;
            }
            set {
                if ((this._name != value)) {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this._name = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Not marked as the foreign key side: this side supplies CategoryId, which templates hold
        /// in their Category field.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.AssociationAttribute("TemplateCategory_Template", "CategoryId", "Category")]
        [global::System.Xml.Serialization.XmlIgnore()]
        public EntityCollection<Template> Template {
            get {
                // Built lazily; FilterTemplate decides which loaded templates belong, and
                // AttachTemplate and DetachTemplate run when templates are added to or removed
                // from it.
                if ((this._templateCategoryTemplate == null)) {
                    this._templateCategoryTemplate = new EntityCollection<Template>(this, "Template", this.FilterTemplate, this.AttachTemplate, this.DetachTemplate);
                }
                return this._templateCategoryTemplate;
            }
        }
        
        private void AttachTemplate(Template entity) {
            // Goes through Template's setter, so adding a template here also sets its Category key
            // and its category reference.
            entity.TemplateCategory = this;
        }
        
        private void DetachTemplate(Template entity) {
            entity.TemplateCategory = null;
        }

        /// <summary>
        /// A template whose Category is null never matches, because the lifted comparison with an
        /// int yields false.
        /// </summary>
        private bool FilterTemplate(Template entity) {
            return (entity.Category == this.CategoryId);
        }

        /// <summary>
        /// Returns a server generated identity of this instance
        /// </summary>
        public override object GetIdentity() {
            // Returns the key boxed, 0 until a value is assigned.
            return this._categoryId;
        }
    }
}
