/*
 * Declares an empty service type that holds no state and whose constructor does nothing.
 */
namespace CommonWebService.Factories
{
    using System.Windows;
    using System.Windows.Resources;

    using CommonWebService.AuthenticationHelperServiceReference;
    using NLog;

    public class PricingPlanService
    {
        public PricingPlanService()
        {
        }
    }
}
