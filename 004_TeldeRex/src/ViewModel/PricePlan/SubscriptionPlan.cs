namespace TeldeRex.ViewModel.PricePlan
{
    /// <summary>
    /// Pricing plans by their PricingPlanId.
    /// </summary>
    public static class SubscriptionPlan
    {
        public enum Plans
        {
            Free = 5
        }
    }
}
