/*
 * Loads the current user's subscription limits and usage from the shared domain context into this
 * object, and writes project-limit and color changes back through it. Loading takes two steps: the
 * subscription query completes, then a separate storage-size service call fills CurrentStor, and
 * only after that does the callback receive this instance. Failures are logged and shown to the
 * user in a notification window.
 */
using System;
using System.Linq;
using TeldeRex.Web.Services;
using NLog;
using TeldeRex.Dialogs;
using TeldeRex.AuthenticationHelperServiceReference;

namespace TeldeRex.Models
{
    public class UserSubscriptionService : global::Common.Services.IUserSubscriptionService
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        public int UserSubscriptionID { get; set; }
        public int MaxProjects { get; set; }
        public int ProjectCount { get; set; }
        public int? Color { get; set; }
        public double MaxStorage { get; set; }
        public double CurrentStor { get; set; }
        public int MaxUserCount { get; set; }
        public int UserCount { get; set; }
        public DateTime ExpirationDate { get; set; }
        public DateTime Created { get; set; }

        /// <summary>
        /// The callback receives null when there is no context, the id is empty, the load fails or
        /// no subscription exists. If Load itself throws, the error is shown but the callback is
        /// never invoked.
        /// </summary>
        public void GetUserSubscription(Guid userId, Action<global::Common.Services.IUserSubscriptionService> callback)
        {
            var context = MainPage.TeldeRexDomainContext;
            if (context == null || userId == Guid.Empty) 
            {
                if (callback != null)
                    callback(null);
                return;
            }

            try
            {
                var loadOp = context.Load(context.GetUserSubscriptionsByUserIDQuery(userId));
                loadOp.Completed += (sender, rez) =>
                {
                    if (loadOp.HasError)
                    {
                        // Marking the error as handled stops the load operation from raising it as
                        // an exception after Completed returns.
                        loadOp.MarkErrorAsHandled();
                        logger.Error(Resources.UserSubscriptionManager.logGetFolder, loadOp.Error.GetType(), loadOp.Error.Message, loadOp.Error.StackTrace);
                        var msg = new NotificationChildWindow(string.Concat(Resources.UserSubscriptionManager.serviceGetFolder, loadOp.Error.Message), Resources.UserSubscriptionManager.serviceCaptionGetFolder, true, false);
                        msg.Show();
                        if (callback != null)
                            callback(null);
                        return;
                    }

                    if (loadOp.Entities.Any())
                    {
                        var subscription = loadOp.Entities.First();
                        UserSubscriptionID = subscription.SubscriptionID;
                        MaxProjects = subscription.maxProject;

                        // Only the first row is used. The nullable team size and expiration date
                        // overwrite the current values only when they are present, so earlier
                        // values survive a null.
                        if (subscription.MaxUserInTeam != null) MaxUserCount = (int)subscription.MaxUserInTeam;
                        ProjectCount = subscription.projectCount;
                        if (subscription.ExpirationDate != null) ExpirationDate = (DateTime)subscription.ExpirationDate;

                        if (subscription.User != null) Color = subscription.User.Color;

                        //Get current storage usage
                        var authenticationHelperServiceReference = new AuthenticationHelperServiceSoapClient();
                        authenticationHelperServiceReference.OwnerFolderSizeCompleted += (auSender, e) =>
                        {
                            // Storage defaults to 0 when the size call fails, and the callback
                            // still runs, so a caller cannot tell a failure from an empty folder.
                            CurrentStor = 0;

                            if (e.Error == null)
                                CurrentStor = e.Result;

                            if (callback != null)
                                callback(this);

                        };
                        // The folder name is "Mockup" followed by the GUID in its default string
                        // form.
                        authenticationHelperServiceReference.OwnerFolderSizeAsync(@"Mockup" + userId);
                    }
                    else
                    {
                        if (callback != null)
                            callback(null);
                    }
                };
            }
            catch (Exception ex)
            {
                logger.Error(Resources.UserSubscriptionManager.logGetFolder, ex.GetType(), ex.Message, ex.StackTrace);
                var msg = new NotificationChildWindow(string.Concat(Resources.UserSubscriptionManager.serviceGetFolder, ex.Message), Resources.UserSubscriptionManager.serviceCaptionGetFolder, true, false);
                msg.Show();
            }
        }
        public void IncreaseMaxProject(Guid userId, int count)
        {
            var context = MainPage.TeldeRexDomainContext;
            // First searches only the entities already loaded into the context and throws if the
            // user's subscription is not there. The local MaxProjects is raised together with the
            // entity.
            var subscription = context.UserSubscriptions.First(c => c.userID == userId);
            subscription.maxProject += count;
            MaxProjects += count;

            SubmitChange();
        }
        public void SubmitChange()
        {
            try
            {
                var context = MainPage.TeldeRexDomainContext;
                // While a submit is running, this skips the call, so the edit stays pending in the
                // context until a later submit sends it.
                if (!context.IsSubmitting)
                    context.SubmitChanges();
            }
            catch (Exception ex)
            {
                logger.Error(Resources.UserSubscriptionManager.logSubmitChanges, ex.GetType(), ex.Message, ex.StackTrace);
                var msg = new NotificationChildWindow(Resources.UserSubscriptionManager.serviceSubmitChanges + ex.Message, Resources.UserSubscriptionManager.serviceCaptionSubmitChanges, true, false);
                msg.Show();
            }
        }
        public void SetColor(int color)
        {
            var context = MainPage.TeldeRexDomainContext;
            // Uses the globally stored current user instead of a parameter. It submits without the
            // IsSubmitting check or error handling used in SubmitChange, so exceptions reach the
            // caller and Color stays unchanged.
            context.Users.First(user => user.UserID == global::Common.StaticInformation.UserInformation.UserID).Color = color;
            context.SubmitChanges();
            Color = color;
        }
    }
}
