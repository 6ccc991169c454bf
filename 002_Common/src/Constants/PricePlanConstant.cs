/*
 * Compile-time defaults for a price plan: its name, numeric id and trial-period value.
 */
namespace Common.Constants
{
    public sealed class PricePlanConstant
    {
        public const string DEFAULT_PRICE_PLAN_NAME = "Free Base";
        public const int DEFAULT_PRICE_PLAN_ID = 5;
        public const int DEFAULT_TRIAL_PERIOD = 30;
    }
}
