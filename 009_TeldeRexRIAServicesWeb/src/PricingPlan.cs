/*
 * Client-side entity for a pricing plan: an activity flag, name, display order, nullable price and
 * subtitle, keyed by a store-generated PricingPlanId. It owns three one-to-many collections,
 * Account, PricingPeriod and PricingPlanFeature. Each is created lazily with a filter that matches
 * children by foreign key, plus attach and detach handlers. The handlers set or clear the child's
 * PricingPlan reference, and the child's own setter adds or removes it from these collections, so
 * a change made on either side reaches both. GetIdentity exposes the key as the entity's identity.
 */
namespace TeldeRex.RIA.Services.Web {
    using System;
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
    public sealed class PricingPlan : Entity {

        #region Association Properties
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [Association("PricingPlan_Account", "PricingPlanId", "PricingPlanId")]
        [XmlIgnore()]
        public EntityCollection<Account> Account {
            get {
                // Created on first read; the collection keeps children that pass FilterAccount and
                // routes Add and Remove through AttachAccount and DetachAccount.
                if ((this._account == null)) {
                    this._account = new EntityCollection<Account>(this, "Account", this.FilterAccount, this.AttachAccount, this.DetachAccount);
                }
                return this._account;
            }
        }
        private EntityCollection<Account> _account;
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        public bool IsActive {
            get {
                return this._isActive;
            }
            set {
                if ((this._isActive != value)) {
                    this.RaiseDataMemberChanging("IsActive");
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }
        private bool _isActive;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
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
        private string _name;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        public int PlanOrder {
            get {
                return this._planOrder;
            }
            set {
                if ((this._planOrder != value)) {
                    this.RaiseDataMemberChanging("PlanOrder");
                    this.ValidateProperty("PlanOrder", value);
                    this._planOrder = value;
                    this.RaiseDataMemberChanged("PlanOrder");
                }
            }
        }
        private int _planOrder;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        public decimal? Price {
            get {
                return this._price;
            }
            set {
                // The decimal? comparison is lifted: 9.99 over null is a change, null over null is
                // not.
                if ((this._price != value)) {
                    this.RaiseDataMemberChanging("Price");
                    this.ValidateProperty("Price", value);
                    this._price = value;
                    this.RaiseDataMemberChanged("Price");
                }
            }
        }
        private decimal? _price;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        [Editable(false, AllowInitialValue=true)]
        public int PricingPlanId {
            get {
                return this._pricingPlanId;
            }
            set {
                // The key setter skips the changing notification and raises only a plain property
                // change; the Editable attribute allows an initial value but marks later edits as
                // not allowed.
                if ((this._pricingPlanId != value)) {
                    this.ValidateProperty("PricingPlanId", value);
                    this._pricingPlanId = value;
                    this.RaisePropertyChanged("PricingPlanId");
                }
            }
        }
        private int _pricingPlanId;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [DataMember()]
        [StringLength(250)]
        public string Subtitle {
            get {
                return this._subtitle;
            }
            set {
                if ((this._subtitle != value)) {
                    this.RaiseDataMemberChanging("Subtitle");
                    this.ValidateProperty("Subtitle", value);
                    this._subtitle = value;
                    this.RaiseDataMemberChanged("Subtitle");
                }
            }
        }
        private string _subtitle;
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [Association("PricingPlan_PricingPeriod", "PricingPlanId", "PricingPlanId")]
        [XmlIgnore()]
        public EntityCollection<PricingPeriod> PricingPeriod {
            get {
                if ((this._pricingPeriod == null)) {
                    // PricingPeriod children match on their own PricingPlanId; this is the
                    // collection that PricingPeriod.PricingPlan adds to and removes from.
                    this._pricingPeriod = new EntityCollection<PricingPeriod>(this, "PricingPeriod", this.FilterPricingPeriod, this.AttachPricingPeriod, this.DetachPricingPeriod);
                }
                return this._pricingPeriod;
            }
        }
        private EntityCollection<PricingPeriod> _pricingPeriod;
    
        /// <summary>
        /// No documentation is currently available.
        /// </summary>
        [Association("PricingPlan_PricingPlanFeature", "PricingPlanId", "PlanId")]
        [XmlIgnore()]
        public EntityCollection<PricingPlanFeature> PricingPlanFeature {
            get {
                if ((this._pricingPlanFeature == null)) {
                    // Feature children match on their PlanId, following the association's key pair
                    // of PricingPlanId to PlanId.
                    this._pricingPlanFeature = new EntityCollection<PricingPlanFeature>(this, "PricingPlanFeature", this.FilterPricingPlanFeature, this.AttachPricingPlanFeature, this.DetachPricingPlanFeature);
                }
                return this._pricingPlanFeature;
            }
        }
        private EntityCollection<PricingPlanFeature> _pricingPlanFeature;
        #endregion
        #region Attachment Handlers
    
        /// <summary>
        /// Called during an add operation when the attached value for this 'Account' changes.
        /// </summary>
        private void AttachAccount(Account entity) {
            // Runs when an account is added to the Account collection; it points the account's
            // PricingPlan at this plan.
            entity.PricingPlan = this;
        }
        
        /// <summary>
        /// Called during a remove operation when the detached value for this 'Account' changes.
        /// </summary>
        private void DetachAccount(Account entity) {
            // Runs on removal from the collection; clearing the child's reference detaches it on
            // the child side.
            entity.PricingPlan = null;
        }
        
        /// <summary>
        /// Called during an add operation when the attached value for this 'PricingPeriod' changes.
        /// </summary>
        private void AttachPricingPeriod(PricingPeriod entity) {
            // When called from PricingPeriod's setter, the period's reference already points at
            // this plan, so this assignment finds no change. It matters when Add is called
            // directly on the collection: then it sets the period's PricingPlanId and reference.
            entity.PricingPlan = this;
        }
        
        /// <summary>
        /// Called during a remove operation when the detached value for this 'PricingPeriod' changes.
        /// </summary>
        private void DetachPricingPeriod(PricingPeriod entity) {
            // When called from PricingPeriod's setter, the reference is already null and nothing
            // happens. A direct Remove on the collection clears the period's PricingPlanId to
            // null.
            entity.PricingPlan = null;
        }
        
        /// <summary>
        /// Called during an add operation when the attached value for this 'PricingPlanFeature' changes.
        /// </summary>
        private void AttachPricingPlanFeature(PricingPlanFeature entity) {
            // Same round trip as for periods: PricingPlanFeature's setter writes PlanId from this
            // plan's key and adds itself here, and its equality check stops the repeated
            // assignment.
            entity.PricingPlan = this;
        }
        
        /// <summary>
        /// Called during a remove operation when the detached value for this 'PricingPlanFeature' changes.
        /// </summary>
        private void DetachPricingPlanFeature(PricingPlanFeature entity) {
            // On a direct removal from the collection, this sets the feature's PlanId to null.
            entity.PricingPlan = null;
        }
        #endregion
        #region Association Filters
    
        private bool FilterAccount(Account entity) {
            // Returns true only when the account's foreign key equals this plan's key; the
            // negation tested against false yields the same result as the plain equality.
            if (((entity.PricingPlanId == this.PricingPlanId) 
                        == false)) {
                return false;
            }
            return true;
        }
    
        private bool FilterPricingPeriod(PricingPeriod entity) {
            // A period whose PricingPlanId is null never matches; one with 7 matches only the plan
            // whose key is 7.
            if (((entity.PricingPlanId == this.PricingPlanId) 
                        == false)) {
                return false;
            }
            return true;
        }
    
        private bool FilterPricingPlanFeature(PricingPlanFeature entity) {
            // Matches on PlanId, so a feature belongs to the plan whose key equals its PlanId; a
            // null PlanId matches none.
            if (((entity.PlanId == this.PricingPlanId) 
                        == false)) {
                return false;
            }
            return true;
        }
        #endregion
        #region Private Helpers
        public override System.Object GetIdentity() {
            // The boxed key serves as identity; it is 0 until a key is assigned.
            return _pricingPlanId;
        }
        #endregion
    }
}
