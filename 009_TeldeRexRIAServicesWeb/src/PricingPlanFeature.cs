/*
 * Client-side entity that links one PricingPlan and one PricingFeature and carries a FeatureValue
 * string of at most 250 characters, keyed by a store-generated PricingPlanFeatureId. It holds two
 * nullable foreign keys, FeatureId and PlanId. Each is backed by a lazily built EntityRef and a
 * filter that compares the related entity's key with the foreign key. Both reference setters run
 * the same sequence: detach from the old parent's collection, write the foreign key, set the
 * reference, then add to the new parent's collection.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No documentation is currently available.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web")]
    public sealed class PricingPlanFeature : Entity {

        #region Primitive Properties
        
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int? FeatureId {
            get {
                return this._featureId;
            }
            set {
                if ((this._featureId != value)) {
                    this.RaiseDataMemberChanging("FeatureId");
                    this.ValidateProperty("FeatureId", value);
                    this._featureId = value;
                    this.RaiseDataMemberChanged("FeatureId");
                }
            }
        }
        private int? _featureId;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string FeatureValue {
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
        private string _featureValue;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int? PlanId {
            get {
                return this._planId;
            }
            set {
                // PlanId is the foreign key that FilterPricingPlan compares with
                // PricingPlan.PricingPlanId; the PricingPlan setter writes it.
                if ((this._planId != value)) {
                    this.RaiseDataMemberChanging("PlanId");
                    this.ValidateProperty("PlanId", value);
                    this._planId = value;
                    this.RaiseDataMemberChanged("PlanId");
                }
            }
        }
        private int? _planId;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        [Editable(false, AllowInitialValue=true)]
        public int PricingPlanFeatureId {
            get {
                return this._pricingPlanFeatureId;
            }
            set {
                // As with the other keys, no changing notification is raised here, only a plain
                // property change.
                if ((this._pricingPlanFeatureId != value)) {
                    this.ValidateProperty("PricingPlanFeatureId", value);
                    this._pricingPlanFeatureId = value;
                    this.RaisePropertyChanged("PricingPlanFeatureId");
                }
            }
        }
        private int _pricingPlanFeatureId;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [Association("PricingFeature_PricingPlanFeature", "FeatureId", "PricingFeatureId", IsForeignKey=true)]
        [XmlIgnore()]
        public PricingFeature PricingFeature {
            get {
                if ((this._pricingFeatureReference == null)) {
                    // Created on first read and resolved through FilterPricingFeature, so the
                    // referenced feature follows the current FeatureId.
                    this._pricingFeatureReference = new EntityRef<PricingFeature>(this, "PricingFeature", this.FilterPricingFeature);
                }
                return this._pricingFeatureReference.Entity;
            }
            set {
                // Reading the property first creates the reference field, which the next lines use
                // directly.
                if ((this.PricingFeature != value)) {
                    this.ValidateProperty("PricingFeature", value);
                    PricingFeature previousValue = this._pricingFeatureReference.Entity;
                    if ((previousValue != null)) {
                        // Cleared before Remove, so any nested assignment of null to this property
                        // caused by the removal finds no change and returns.
                        this._pricingFeatureReference.Entity = null;
                        previousValue.PricingPlanFeature.Remove(this);
                    }
                    if ((value != null)) {
                        // Example: a feature with PricingFeatureId 4 sets FeatureId to 4; null
                        // clears FeatureId to null.
                        this.FeatureId = value.PricingFeatureId;
                    }
                    else {
                        this.FeatureId = default(Nullable<int>);
                    }
                    this._pricingFeatureReference.Entity = value;
                    if ((value != null)) {
                        value.PricingPlanFeature.Add(this);
                    }
                    this.RaisePropertyChanged("PricingFeature");
                }
            }
        }
        private EntityRef<PricingFeature> _pricingFeatureReference;
        private bool FilterPricingFeature(PricingFeature entity) {
            // A null FeatureId makes this lifted comparison false, so no feature is resolved.
            return (entity.PricingFeatureId == this.FeatureId);
        }
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [Association("PricingPlan_PricingPlanFeature", "PlanId", "PricingPlanId", IsForeignKey=true)]
        [XmlIgnore()]
        public PricingPlan PricingPlan {
            get {
                if ((this._pricingPlanReference == null)) {
                    this._pricingPlanReference = new EntityRef<PricingPlan>(this, "PricingPlan", this.FilterPricingPlan);
                }
                return this._pricingPlanReference.Entity;
            }
            set {
                // Same sequence as PricingFeature, but the parent collection is
                // PricingPlan.PricingPlanFeature, whose detach and attach handlers set this
                // property again and are stopped by this equality check.
                if ((this.PricingPlan != value)) {
                    this.ValidateProperty("PricingPlan", value);
                    PricingPlan previousValue = this._pricingPlanReference.Entity;
                    if ((previousValue != null)) {
                        this._pricingPlanReference.Entity = null;
                        previousValue.PricingPlanFeature.Remove(this);
                    }
                    if ((value != null)) {
                        // PlanId takes the plan's key: a plan with PricingPlanId 7 gives PlanId 7.
                        this.PlanId = value.PricingPlanId;
                    }
                    else {
                        this.PlanId = default(Nullable<int>);
                    }
                    this._pricingPlanReference.Entity = value;
                    if ((value != null)) {
                        // Add calls AttachPricingPlanFeature, which assigns this plan again; the
                        // reference already holds it, so the nested call does nothing.
                        value.PricingPlanFeature.Add(this);
                    }
                    this.RaisePropertyChanged("PricingPlan");
                }
            }
        }
        private EntityRef<PricingPlan> _pricingPlanReference;
        private bool FilterPricingPlan(PricingPlan entity) {
            // Matches the plan whose key equals PlanId; a null PlanId matches none.
            return (entity.PricingPlanId == this.PlanId);
        }
        #endregion
        #region Private Helpers
        public override System.Object GetIdentity() {
            // The boxed PricingPlanFeatureId serves as identity; it is 0 until a key is assigned.
            return _pricingPlanFeatureId;
        }
        #endregion
    }
}
