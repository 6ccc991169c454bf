/*
 * Holds one pricing feature as a RIA Services client entity: an integer key, a name of at most 250
 * characters, an optional integer value, and a lazily built collection of PricingPlanFeature
 * entities whose FeatureId matches the key. Adding a plan feature to the collection points its
 * PricingFeature reference here, and removing it clears that reference. Setters skip equal values.
 * Non-key setters raise changing, validate, store and raise changed, while the key setter raises
 * only PropertyChanged.
 */
namespace TeldeRex.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Xml.Serialization;

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public sealed class PricingFeature : Entity {
        private string _featureName;
        private System.Nullable<int> _featureValue;
        private int _pricingFeatureId;
        private EntityCollection<PricingPlanFeature> _pricingPlanFeatures;

        [DataMemberAttribute()]
        [StringLengthAttribute(250)]
        public string FeatureName {
            get {
                return this._featureName;
            }
            set {
                if ((this._featureName != value)) {
                    this.RaiseDataMemberChanging("FeatureName");
                    this.ValidateProperty("FeatureName", value);
                    this._featureName = value;
                    this.RaiseDataMemberChanged("FeatureName");
                }
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<int> FeatureValue {
            get {
                return this._featureValue;
            }
            set {
                if ((this._featureValue != value)) {
                    this.RaiseDataMemberChanging("FeatureValue");
                    this.ValidateProperty("FeatureValue", value);
                    this._featureValue = value;
                    this.RaiseDataMemberChanged("FeatureValue");
                }
            }
        }
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [DataMemberAttribute()]
        [RoundtripOriginalAttribute()]
        public int PricingFeatureId {
            get {
                return this._pricingFeatureId;
            }
            set {
                if ((this._pricingFeatureId != value)) {
                    this.ValidateProperty("PricingFeatureId", value);
                    this._pricingFeatureId = value;
                    this.RaisePropertyChanged("PricingFeatureId");
                }
            }
        }
        /// <summary>
        /// This side's PricingFeatureId is compared with each plan feature's FeatureId.
        /// </summary>
        [AssociationAttribute("PricingFeature_PricingPlanFeature", "PricingFeatureId", "FeatureId")]
        [XmlIgnore()]
        public EntityCollection<PricingPlanFeature> PricingPlanFeatures {
            get {
                if ((this._pricingPlanFeatures == null)) {
                    // This is created on first access. The filter selects loaded plan features,
                    // and the callbacks keep their PricingFeature reference in step.
                    this._pricingPlanFeatures = new EntityCollection<PricingPlanFeature>(this, "PricingPlanFeatures", this.FilterPricingPlanFeatures, this.AttachPricingPlanFeatures, this.DetachPricingPlanFeatures);
                }
                return this._pricingPlanFeatures;
            }
        }
        private void AttachPricingPlanFeatures(PricingPlanFeature entity) {
            // Attaching links from the plan feature's side, and detaching sets its PricingFeature
            // to null.
            entity.PricingFeature = this;
        }
        private void DetachPricingPlanFeatures(PricingPlanFeature entity) {
            entity.PricingFeature = null;
        }
        private bool FilterPricingPlanFeatures(PricingPlanFeature entity) {
            // With PricingFeatureId 9, a plan feature whose FeatureId is 9 matches, and a null
            // FeatureId never matches.
            return ((((int?)(entity.FeatureId)) == this.PricingFeatureId) 
                        && ((int?)(entity.FeatureId)).HasValue);
        }
        /// <summary>
        /// Computes the primary key value.
        /// </summary>
        /// <returns>The primary key value</returns>
        public override object GetIdentity() {
            // Identity is the boxed PricingFeatureId.
            return this._pricingFeatureId;
        }
    }
}
