/*
 * Reads and changes pricing plans. GetCurrentPricingPlan has an overload that reports through a
 * callback and one that takes no callback. ChangePricingPlan, StartTrial and GetPricingPlans
 * return a Task of RequestResult. CurrentPricePlan and FuturePricePlan are settable properties for
 * a current plan and a future plan.
 */
namespace Common.IServices
{
    using System;
    using System.Collections.Generic;

    using Common.Models;
    using Common.Services;

    using TeldeRex.RIA.Services.Web.DTO;

    public interface IPricingPlanService
    {
        PricingPlanModel CurrentPricePlan { get; set; }

        PricingPlanModel FuturePricePlan { get; set; }

        void GetCurrentPricingPlan(Guid userId, Action<PricingPlanModel> callback);

        void GetAllPricingPlans(Action<List<PricingPlanModel>> callback);

        void GetCurrentPricingPlan(Guid userId);

        void GetBaseFreePlan(Action<PricingPlanModel> callback);

        void GetFuturePricingPlan(Guid userId);

        void SetFuturePlan(Guid userId);

        System.Threading.Tasks.Task<RequestResult<bool>> ChangePricingPlan(Guid userId, int pricingPlanId);

        System.Threading.Tasks.Task<RequestResult<bool>> StartTrial(Guid userId, string name);

        System.Threading.Tasks.Task<RequestResult<PricingDTO>> GetPricingPlans();
    }
}
