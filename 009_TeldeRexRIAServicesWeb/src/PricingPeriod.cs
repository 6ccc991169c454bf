/*
 * Client-side entity for a pricing period. It holds a nullable discount coefficient, discount
 * price, period count and name, is keyed by a store-generated integer, and links to one
 * PricingPlan through the nullable PricingPlanId. Each scalar setter runs the same steps: change
 * check, changing notification, validation, assignment, changed notification. Setting PricingPlan
 * keeps three things in step: the foreign key, the lazily built EntityRef, and the plan's
 * PricingPeriod collection, whose attach and detach handlers call back into that setter.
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
    public sealed class PricingPeriod : Entity {

        #region Primitive Properties
        
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        public double? DiscountCoefficient {
            get {
                return this._discountCoefficient;
            }
            set {
                // The lifted != on double? treats null and null as equal and treats null against a
                // number as unequal. So assigning null over null, or 0.5 over 0.5, raises no
                // events and skips validation.
                if ((this._discountCoefficient != value)) {
                    // Validation runs after the changing notification and before the field is
                    // written, so the attribute checks see the incoming value while the old one is
                    // still stored.
                    this.RaiseDataMemberChanging("DiscountCoefficient");
                    this.ValidateProperty("DiscountCoefficient", value);
                    this._discountCoefficient = value;
                    this.RaiseDataMemberChanged("DiscountCoefficient");
                }
            }
        }
        private double? _discountCoefficient;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        public decimal? DiscountPrice {
            get {
                return this._discountPrice;
            }
            set {
                if ((this._discountPrice != value)) {
                    this.RaiseDataMemberChanging("DiscountPrice");
                    this.ValidateProperty("DiscountPrice", value);
                    this._discountPrice = value;
                    this.RaiseDataMemberChanged("DiscountPrice");
                }
            }
        }
        private decimal? _discountPrice;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        public int? Period {
            get {
                return this._period;
            }
            set {
                if ((this._period != value)) {
                    this.RaiseDataMemberChanging("Period");
                    this.ValidateProperty("Period", value);
                    this._period = value;
                    this.RaiseDataMemberChanged("Period");
                }
            }
        }
        private int? _period;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string PeriodName {
            get {
                return this._periodName;
            }
            set {
                // String != compares by value, so an equal string from elsewhere counts as no
                // change; ValidateProperty applies the StringLength(250) limit.
                if ((this._periodName != value)) {
                    this.RaiseDataMemberChanging("PeriodName");
                    this.ValidateProperty("PeriodName", value);
                    this._periodName = value;
                    this.RaiseDataMemberChanged("PeriodName");
                }
            }
        }
        private string _periodName;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [Key()]
        [RoundtripOriginal()]
        [Editable(false, AllowInitialValue=true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int PricingPeriodId {
            get {
                return this._pricingPeriodId;
            }
            set {
                // Unlike the other setters, the key setter raises no changing notification and
                // uses RaisePropertyChanged instead of RaiseDataMemberChanged; the Editable
                // attribute marks the key read-only apart from its initial value.
                if ((this._pricingPeriodId != value)) {
                    this.ValidateProperty("PricingPeriodId", value);
                    this._pricingPeriodId = value;
                    this.RaisePropertyChanged("PricingPeriodId");
                }
            }
        }
        private int _pricingPeriodId;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int? PricingPlanId {
            get {
                return this._pricingPlanId;
            }
            set {
                // This is the foreign key that FilterPricingPlan compares against; the PricingPlan
                // setter writes it itself.
                if ((this._pricingPlanId != value)) {
                    this.RaiseDataMemberChanging("PricingPlanId");
                    this.ValidateProperty("PricingPlanId", value);
                    this._pricingPlanId = value;
                    this.RaiseDataMemberChanged("PricingPlanId");
                }
            }
        }
        private int? _pricingPlanId;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [Association("PricingPlan_PricingPeriod", "PricingPlanId", "PricingPlanId", IsForeignKey=true)]
        [XmlIgnore()]
        public PricingPlan PricingPlan {
            get {
                if ((this._pricingPlanReference == null)) {
                    // Built lazily on first read; the EntityRef resolves the related plan through
                    // FilterPricingPlan, so the result depends on the current PricingPlanId.
                    this._pricingPlanReference = new EntityRef<PricingPlan>(this, "PricingPlan", this.FilterPricingPlan);
                }
                return this._pricingPlanReference.Entity;
            }
            set {
                // Reading this.PricingPlan first also creates _pricingPlanReference, so the field
                // is non-null when the following lines use it directly.
                if ((this.PricingPlan != value)) {
                    this.ValidateProperty("PricingPlan", value);
                    PricingPlan previousValue = this._pricingPlanReference.Entity;
                    if ((previousValue != null)) {
                        // The reference is cleared before Remove because Remove calls
                        // DetachPricingPeriod, which sets PricingPlan to null on this entity. With
                        // the reference already null, that nested call finds no change and returns
                        // instead of entering this block again.
                        this._pricingPlanReference.Entity = null;
                        previousValue.PricingPeriod.Remove(this);
                    }
                    if ((value != null)) {
                        // Example: assigning a plan whose PricingPlanId is 7 sets PricingPlanId to
                        // 7; assigning null sets it to null.
                        this.PricingPlanId = value.PricingPlanId;
                    }
                    else {
                        this.PricingPlanId = default(Nullable<int>);
                    }
                    this._pricingPlanReference.Entity = value;
                    if ((value != null)) {
                        // Add calls AttachPricingPeriod, which sets PricingPlan to this plan
                        // again; the reference was already set above, so that call sees no change
                        // and stops.
                        value.PricingPeriod.Add(this);
                    }
                    this.RaisePropertyChanged("PricingPlan");
                }
            }
        }
        private EntityRef<PricingPlan> _pricingPlanReference;
        private bool FilterPricingPlan(PricingPlan entity) {
            // Comparing int with int? is lifted, so a null PricingPlanId matches no plan: with
            // PricingPlanId null and a plan key of 7 the result is false.
            return (entity.PricingPlanId == this.PricingPlanId);
        }
        #endregion
        #region Private Helpers
        public override System.Object GetIdentity() {
            // Returns the boxed key as the entity's identity; before a key is assigned this is the
            // int default 0.
            return _pricingPeriodId;
        }
        #endregion
    }
}
