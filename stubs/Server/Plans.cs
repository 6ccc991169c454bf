// Stand-in for the program's plans and its billing service. The plans (names, prices, periods, features and the limits
// the checks read: Projects, Screens, Editors, Reviewers) are the data file Plans.json. Billing is an outside payment
// service that can't be had here: every account is the unpaid free-plan account, the free plan can be taken, a paid
// plan or a trial is refused, there is no cart, and the payment page says that nothing can be paid. No start, setting or
// file makes a user paid; only a test's own call may put another account in the store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.RIA.Services.Web.Enum;

namespace Server
{
    public sealed partial class Store
    {
        /// <summary>The plan every account starts on and the only one that can be taken here.</summary>
        public const int FreePlanId = 5;

        /// <summary>The plans, as GetPricingInfo answers them.</summary>
        public readonly PricingDTO Plans = ReadPlans();

        /// <summary>Each user's account at the billing service, by user id.</summary>
        public readonly Dictionary<Guid, Account> Accounts = new Dictionary<Guid, Account>();

        /// <summary>The user's account; a user who has none gets the unpaid free-plan account.</summary>
        public Account AccountOf(Guid userId)
        {
            Account account;
            if (!Accounts.TryGetValue(userId, out account))
            {
                account = new Account { AccountId = Accounts.Count + 1, UserId = userId, PricingPlanId = FreePlanId, PricingPeriod = 1, CreatedDate = DateTime.Now };
                Accounts[userId] = account;
            }
            return account;
        }

        /// <summary>A limit of the user's plan (a feature's value; "Unlimited" has none).</summary>
        public int Limit(Guid userId, string feature)
        {
            PricingPlanDTO plan = Plans.Plans.Single(p => p.Id == AccountOf(userId).PricingPlanId);
            int limit;
            return int.TryParse(plan.Features.Single(f => f.Name == feature).Value, out limit) ? limit : int.MaxValue;
        }

        private static PricingDTO ReadPlans()
        {
            using (Stream stream = typeof(Store).Assembly.GetManifestResourceStream("Server.Plans.json"))
                return (PricingDTO)new DataContractJsonSerializer(typeof(PricingDTO)).ReadObject(stream);
        }
    }

    public sealed class PlanOperations : DomainOperations
    {
        public PricingDTO GetPricingInfo()
        {
            return Store.Plans;
        }

        public Account GetUserAccountByUserId(Guid userId)
        {
            return Store.AccountOf(userId);
        }

        /// <summary>The time left until the date; null for no date.</summary>
        public TimeSpan? GetExpirationTime(DateTime? expirationDate)
        {
            return expirationDate - DateTime.Now;
        }

        /// <summary>Billing stands in unpaid: the free plan is taken, a paid one is refused.</summary>
        public bool SetPricingPlan(Guid userId, int pricingPlanId)
        {
            if (pricingPlanId != Store.FreePlanId)
                return false;
            Account account = Store.AccountOf(userId);
            account.PricingPlanId = pricingPlanId;
            account.ExpiredDate = null;
            return true;
        }

        /// <summary>Billing stands in unpaid: no trial is started.</summary>
        public bool StartTrial(Guid userId, string name)
        {
            return false;
        }

        /// <summary>The site's settings: the billing service's cart (CarLinkUrl) is not there, nor is any other.</summary>
        public string GetAppSetting(string settingKey)
        {
            return null;
        }

        /// <summary>One more project fits the plan: the user's own projects, archived ones aside, are under its limit.</summary>
        public bool ValidateProjectCount(Guid userId)
        {
            return Store.Projects.Count(p => p.OwnerId == userId && !p.IsArchive) < Store.Limit(userId, "Projects");
        }

        /// <summary>One more editor fits the plan: the editors of the user's own projects are under its limit.</summary>
        public bool ValidateEditorsCount(Guid userId)
        {
            return Members(userId, ProjectOperations.EditorRole) < Store.Limit(userId, "Editors");
        }

        /// <summary>One more reviewer fits the plan: the reviewers of the user's own projects are under its limit.</summary>
        public bool ValidateReviewersCount(Guid userId)
        {
            return Members(userId, ProjectOperations.ReviewerRole) < Store.Limit(userId, "Reviewers");
        }

        /// <summary>A project can be loaded unless its owner's paid time has run out.</summary>
        public PaymentValidationResult ValidateProjectToLoad(Guid ownerId)
        {
            Account account = Store.AccountOf(ownerId);
            return account.ExpiredDate < DateTime.Now ? PaymentValidationResult.OwnerExpiration : PaymentValidationResult.Allowed;
        }

        /// <summary>The members (users or invited addresses) who hold the role in the owner's projects.</summary>
        private int Members(Guid ownerId, int role)
        {
            return Store.Projects.Where(p => p.OwnerId == ownerId).SelectMany(p => p.Team)
                .Where(m => m.RoleId == role).Select(m => m.IsTempUser ? m.Email : m.UserId.ToString()).Distinct().Count();
        }
    }

    public static class Plans
    {
        /// <summary>The payment page a plan's button navigates to: nothing can be paid here.</summary>
        public static void Map(WebApplication app)
        {
            app.MapGet("/Pricing/Payment", (string planName) =>
                Results.Text("Payment for the plan '" + planName + "' is not available: the billing service stands in unpaid in this build, so every account stays on the free plan."));
        }
    }
}
