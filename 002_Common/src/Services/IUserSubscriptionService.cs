/*
 * Contract for a user's subscription: expiry, project, storage and user limits with their current
 * counts, plus a callback lookup, a project-limit increase, a color setting and a submit call.
 */
using System;

namespace Common.Services
{

    public interface IUserSubscriptionService
    {
        int UserSubscriptionID { get; set; }
        DateTime ExpirationDate { get; set; }
        DateTime Created { get; set; }
        int MaxProjects { get; set; }
        int ProjectCount { get; set; }
        int? Color { get; set; }
        double MaxStorage { get; set; }
        double CurrentStor { get; set; }

        int MaxUserCount { get; set; }
        int UserCount { get; set; }

        void GetUserSubscription(Guid userId, Action<IUserSubscriptionService> callback);
        void IncreaseMaxProject(Guid userId, int count);
        void SubmitChange();
        void SetColor(int color);
    }

}
