/*
 * Holds one pricing plan period as a RIA Services complex object: a discount, a period number and
 * its name, a price, and the id of the plan it belongs to. It is not a standalone entity. Every
 * setter follows one sequence: compare the new value with the backing field, and only if they
 * differ raise the changing notification, validate the value, store it, then raise the changed
 * notification. Because equal values are skipped, change tracking and bound views never see a
 * no-op edit.
 */
namespace TeldeRex.RIA.Services.Web.DTO
{
    /// <summary>
    /// The 'PricingPlanPeriodDTO' class.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.RIA.Services.Web.DTO")]
    public sealed partial class PricingPlanPeriodDTO : System.ServiceModel.DomainServices.Client.ComplexObject
    {
        /// <summary>
        /// Backing field for Discount. Because it is a double, NaN never equals itself, so
        /// assigning NaN over a stored NaN still passes the setter's inequality check and raises
        /// both notifications.
        /// </summary>
        private double _discount;
        
        private int _period;
        
        private string _periodName;
        
        private decimal _price;
        
        private int _pricingPlanId;
        
        #region Extensibility Method Declarations
        
        /// <summary>
        /// This method is invoked from the constructor and can be used for "create" scenario initialization.
        /// </summary>
        partial void OnCreated();
    
        #endregion
        
        
        /// <summary>
        /// Creates a new 'PricingPlanPeriodDTO' object.
        /// </summary>
        public PricingPlanPeriodDTO()
        {
            // If no other part of this partial class implements OnCreated, the compiler removes
            // this call and the constructor only runs base construction.
            this.OnCreated();
        }

        /// <summary>
        /// DataMember marks the property for serialization under the class's contract namespace.
        /// Without it the value would be left out of what is sent and received.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Discount
        {
            get
            {
                return this._discount;
            }
            set
            {
                // Assigning the value already stored does nothing: there is no validation and no
                // notification.
                if ((this._discount != value))
                {
                    // Changing is raised while the old value is still in the field. Changed is
                    // raised only after the assignment, so listeners can observe both states.
                    this.RaiseDataMemberChanging("Discount");
                    this.ValidateProperty("Discount", value);
                    this._discount = value;
                    this.RaiseDataMemberChanged("Discount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Period
        {
            get
            {
                return this._period;
            }
            set
            {
                if ((this._period != value))
                {
                    this.RaiseDataMemberChanging("Period");
                    this.ValidateProperty("Period", value);
                    this._period = value;
                    this.RaiseDataMemberChanged("Period");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PeriodName
        {
            get
            {
                return this._periodName;
            }
            set
            {
                if ((this._periodName != value))
                {
                    this.RaiseDataMemberChanging("PeriodName");
                    this.ValidateProperty("PeriodName", value);
                    this._periodName = value;
                    this.RaiseDataMemberChanged("PeriodName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Price
        {
            get
            {
                return this._price;
            }
            set
            {
                // Decimal equality ignores scale, so replacing 1.0 with 1.00 counts as equal: no
                // events fire and the field keeps its old scale.
                if ((this._price != value))
                {
                    this.RaiseDataMemberChanging("Price");
                    this.ValidateProperty("Price", value);
                    this._price = value;
                    this.RaiseDataMemberChanged("Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PricingPlanId
        {
            get
            {
                return this._pricingPlanId;
            }
            set
            {
                if ((this._pricingPlanId != value))
                {
                    this.RaiseDataMemberChanging("PricingPlanId");
                    this.ValidateProperty("PricingPlanId", value);
                    this._pricingPlanId = value;
                    this.RaiseDataMemberChanged("PricingPlanId");
                }
            }
        }
    }
}
