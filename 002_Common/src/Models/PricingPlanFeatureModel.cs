/*
 * Links one pricing feature to a plan by id. All three values are set only by the constructor,
 * which stores them as given, including a null feature.
 */
namespace Common.Models
{
    public class PricingPlanFeatureModel
    {
        public int PricingPlanFeatureId { get; private set; }
        public int PlanId { get; private set; }
        public PricingFeatureModel PricingFeatureModel { get; private set; }

        public PricingPlanFeatureModel(int pricingPlanFeatureId, int planId, PricingFeatureModel pricingFeatureModel)
        {
            PricingPlanFeatureId = pricingPlanFeatureId;
            PlanId = planId;
            PricingFeatureModel = pricingFeatureModel;
        }
    }
}
