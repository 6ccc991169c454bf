/*
 * Copies one pricing plan period from its transfer object and adds a read-only display label that
 * joins the period name with a savings note.
 */
using TeldeRex.RIA.Services.Web.DTO;
namespace Common.Models
{
    public class PricingPeriodModel
    {
        public int PricingPlanId
        {
            get;
            set;
        }

        public decimal Price
        {
            get;
            set;
        }

        public int Period
        {
            get;
            set;
        }
        
        public string Name
        {
            get;
            set;
        }

        public double Discount
        {
            get;
            set;
        }

        public string PeriodName
        {
            get
            {
                // A Discount of exactly 1d shows only Name. Any other value is scaled to a percent
                // and truncated by the int cast; for example, Name "Yearly" with Discount 0.25
                // gives "Yearly; save to 25%".
                return string.Format("{0}{1}", Name, Discount == 1d? string.Empty: string.Format("; save to {0}%", (int)(Discount * 100d)));
            }
        }

        public PricingPeriodModel(PricingPlanPeriodDTO planPeriodDTO)
        {
            this.PricingPlanId = planPeriodDTO.PricingPlanId;
            this.Price = planPeriodDTO.Price;
            this.Period = planPeriodDTO.Period;
            this.Name = planPeriodDTO.PeriodName;
            this.Discount = planPeriodDTO.Discount;
        }
    }
}
