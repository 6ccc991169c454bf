/*
 * Builds display models for pricing plans. PricingPlanModel copies a plan's ID, name, subtitle,
 * price and features, either from a PricingPlanDTO or from explicit arguments, and each DTO
 * feature is wrapped in a PricingFeatureModel. A feature value that parses to int.MaxValue is
 * replaced with the text "Unlimited". After construction, only UpdateToPeriod can change a plan's
 * price; the expiration, trial, subscription and selection values stay publicly settable. Neither
 * class raises change notifications.
 */
using System;

namespace Common.Models
{
    public class PricingFeatureModel
    {
        /// <summary>
        /// Display text that replaces a feature value equal to int.MaxValue.
        /// </summary>
        const string _UNLIMITED_ = "Unlimited";

        int pPricingFeatureID;
        public int PricingFeatureID
        {
            get
            {
                return pPricingFeatureID;
            }
            private set
            {
                pPricingFeatureID = value;
            }
        }

        string pFeatureName;
        public string FeatureName
        {
            get
            {
                return pFeatureName;
            }
            private set
            {
                pFeatureName = value;
            }
        }

        string pFeatureValue;
        public string FeatureValue
        {
            get
            {
                return pFeatureValue;
            }
            private set
            {
                pFeatureValue = value;
            }
        }

        /// <summary>
        /// The raw value is stored first and is rewritten only when int.TryParse succeeds and
        /// yields int.MaxValue. For example, "2147483647" becomes "Unlimited", while "10", "abc" or
        /// null stay as given.
        /// </summary>
        public PricingFeatureModel(int pricingFeatureID, string featureName, string featureValue) 
        {
            this.PricingFeatureID = pricingFeatureID;
            this.FeatureName = featureName;
            this.FeatureValue = featureValue;

            int value;
            if (!int.TryParse(featureValue, out value))
                return;

            if (value == int.MaxValue)  //special case for Unlimited
                this.FeatureValue = _UNLIMITED_;
        }
    }

    public class PricingPlanModel
    {
        int pPricingPlanId;
        public int PricingPlanId
        {
            get
            {
                return pPricingPlanId;
            }
            private set
            {
                pPricingPlanId = value;
            }
        }

        string pName;
        public string Name
        {
            get
            {
                return pName;
            }
            private set
            {
                pName = value;
            }
        }

        string pSubTitle;
        public string SubTitle
        {
            get
            {
                return pSubTitle;
            }
            private set
            {
                pSubTitle = value;
            }
        }

        decimal pPrice;
        public decimal Price
        {
            get
            {
                return pPrice;
            }
            private set
            {
                pPrice = value;
            }
        }

        System.Collections.Generic.List<PricingFeatureModel> pPricingPlanFeatureList;
        public System.Collections.Generic.List<PricingFeatureModel> PricingPlanFeatureList
        {
            get
            {
                return pPricingPlanFeatureList;
            }
            private set
            {
                pPricingPlanFeatureList = value;
            }
        }

        DateTime? pExpirationDate;
        public DateTime? ExpirationDate
        {
            get
            {
                return pExpirationDate;
            }
            set
            {
                pExpirationDate = value;
            }
        }

        DateTime? pTrialExpirationDate;
        public DateTime? TrialExpirationDate
        {
            get
            {
                return pTrialExpirationDate;
            }
            set
            {
                pTrialExpirationDate = value;
            }
        }

        bool pIsSubscribed;
        public bool IsSubscribed
        {
            get
            {
                return pIsSubscribed;
            }
            set
            {
                pIsSubscribed = value;
            }
        }

        bool pIsSelected;
        public bool IsSelected
        {
            get
            {
                return pIsSelected;
            }
            set
            {
                pIsSelected = value;
            }
        }

        /// <summary>
        /// Maps the DTO's Id to PricingPlanId and its Title to Name, and builds a new feature list
        /// with one PricingFeatureModel per DTO feature, in the same order. Both expiration dates
        /// stay null. The DTO and its Features collection must be non-null, or the constructor
        /// throws.
        /// </summary>
        public PricingPlanModel(TeldeRex.RIA.Services.Web.DTO.PricingPlanDTO pricingPlanDTO)
        {
            this.PricingPlanId = pricingPlanDTO.Id;
            this.Name = pricingPlanDTO.Title;
            this.SubTitle = pricingPlanDTO.SubTitle;
            this.Price = pricingPlanDTO.Price;
            this.IsSubscribed = false;
            this.PricingPlanFeatureList = new System.Collections.Generic.List<PricingFeatureModel>();
            foreach (var feature in pricingPlanDTO.Features)
            {
                this.PricingPlanFeatureList.Add(
                    new PricingFeatureModel(feature.Id, feature.Name, feature.Value));
            }
        }

        /// <summary>
        /// The value argument becomes Price, expiredDate becomes ExpirationDate, and the list
        /// reference is stored as passed, so later changes the caller makes to that list show up in
        /// PricingPlanFeatureList. IsSubscribed is left at its default of false.
        /// </summary>
        public PricingPlanModel(int pricingPlanId, string name, string subtitle, decimal value, int i, DateTime? expiredDate, 
            DateTime? trialExpirationDate, System.Collections.Generic.List<PricingFeatureModel> list)
        {
            this.PricingPlanId = pricingPlanId;
            this.Name = name;
            this.SubTitle = subtitle;
            this.Price = value;
            this.ExpirationDate = expiredDate;
            this.TrialExpirationDate = trialExpirationDate;
            this.PricingPlanFeatureList = list;
        }

        /// <summary>
        /// Adopts the period's price only when the period belongs to this plan. For example, a
        /// period for plan 3 leaves plan 5's Price unchanged. A null planPeriod throws.
        /// </summary>
        public void UpdateToPeriod(PricingPeriodModel planPeriod)
        {
            if (this.PricingPlanId != planPeriod.PricingPlanId)
                return;

            this.Price = planPeriod.Price;
        }
    }
}
