/*
 * Delivers all pricing plans through the callback rather than as a return value.
 */
using System;
using System.Collections.Generic;
using Common.Models;

namespace Common.Services
{
    public interface IPricingPlanService
    {
        void GetAllPricingPlans(Action<List<PricingPlanModel>> callback);
    }
}
