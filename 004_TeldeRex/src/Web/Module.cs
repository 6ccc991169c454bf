/*
 * Holds one module as a RIA Services client entity: a non-editable integer key, a required name of
 * at most 50 characters, and a lazily built collection of Subscription entities whose ModuleID
 * matches. Adding a subscription sets its Module reference to this module, and removing one sets
 * it to null.
 */
namespace TeldeRex.Web {
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class Module : Entity {
        private int _moduleID;
        private string _moduleName;
        /// <summary>
        /// This stays null until the Subscriptions getter first creates it.
        /// </summary>
        private EntityCollection<Subscription> _subscriptions;

        [DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        public int ModuleID {
            get {
                return this._moduleID;
            }
            set {
                if ((this._moduleID != value)) {
                    this.ValidateProperty("ModuleID", value);
                    this._moduleID = value;
                    this.RaisePropertyChanged("ModuleID");
                }
            }
        }
        [StringLengthAttribute(50)]
        [DataMemberAttribute()]
        [RequiredAttribute()]
        public string ModuleName {
            get {
                return this._moduleName;
            }
            set {
                // A null name passes this equality check but then fails Required in
                // ValidateProperty.
                if ((this._moduleName != value)) {
                    this.RaiseDataMemberChanging("ModuleName");
                    this.ValidateProperty("ModuleName", value);
                    this._moduleName = value;
                    this.RaiseDataMemberChanged("ModuleName");
                }
            }
        }
        [XmlIgnore()]
        [AssociationAttribute("Module_Subscription", "ModuleID", "ModuleID")]
        public EntityCollection<Subscription> Subscriptions {
            get {
                if ((this._subscriptions == null)) {
                    // The collection uses the filter to select loaded subscriptions, and the
                    // callbacks keep each subscription's Module reference in step.
                    this._subscriptions = new EntityCollection<Subscription>(this, "Subscriptions", this.FilterSubscriptions, this.AttachSubscriptions, this.DetachSubscriptions);
                }
                return this._subscriptions;
            }
        }
        private void AttachSubscriptions(Subscription entity) {
            // Setting Module on the subscription links both sides when the subscription is added
            // here.
            entity.Module = this;
        }
        private void DetachSubscriptions(Subscription entity) {
            entity.Module = null;
        }
        private bool FilterSubscriptions(Subscription entity) {
            // Both IDs are plain ints. With ModuleID 4, subscriptions whose ModuleID is 4 match.
            return (entity.ModuleID == this.ModuleID);
        }
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // Identity is the boxed ModuleID.
            return this._moduleID;
        }
    }
}
