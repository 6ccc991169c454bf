/*
 * Answers licensing questions for the UI. The async checks ask the server through the domain
 * context and treat a failed request as a refusal, while the synchronous checks look at the
 * signed-in user and the loaded project's limits. The context and load service are resolved from
 * the service locator on each access.
 */
using System;
using System.Threading.Tasks;
using Common.IServices;
using Common.Models;
using Common.StaticInformation;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.Enum;
using TeldeRex.Helpers;
using Microsoft.Practices.ServiceLocation;

namespace TeldeRex.Models.PaymentValidation
{
    public class PaymentValidator : IPaymentValidator
    {
        private TeldeRexDomainContext Ctx
        {
            get { return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx; }
        }

        private ILoadProjectService LoadProjectService
        {
            get { return ServiceLocator.Current.GetInstance<ILoadProjectService>(); }
        }

        /// <summary>
        /// A check the server could not answer counts as refused.
        /// </summary>
        public async Task<PaymentValidationResult> ValidateProjectToLoad(Guid ownerId)
        {
            var result = await Ctx.ValidateProjectToLoad(ownerId).ToRequestResult();
            return result.Successful ? result.Result : PaymentValidationResult.Denied;
        }

        public async Task<PaymentValidationResult> ValidateUser(Guid userId)
        {
            var result = await Ctx.ValidateUser(userId).ToRequestResult();
            return result.Successful ? result.Result : PaymentValidationResult.Denied;
        }

        /// <summary>
        /// True only when the request succeeded and the server answered true. A failed request
        /// counts as false.
        /// </summary>
        public async Task<bool> ValidateProjectCount(Guid userId)
        {
            var result = await Ctx.ValidateProjectCount(userId).ToRequestResult();
            return result.Successful && result.Result;
        }

        public async Task<bool> ValidateEditorsCount(Guid userId)
        {
            var result = await Ctx.ValidateEditorsCount(userId).ToRequestResult();
            return result.Successful && result.Result;
        }

        public async Task<bool> ValidateReviewersCount(Guid userId)
        {
            var result = await Ctx.ValidateReviewersCount(userId).ToRequestResult();
            return result.Successful && result.Result;
        }

        /// <summary>
        /// Requires an authorized user who is allowed save-as and who owns the loaded project.
        /// </summary>
        public bool CheckProjectSaveAs()
        {
            if (!UserInformation.CurrentUserModel.IsAuthorized || !UserInformation.CurrentUserModel.AllowSaveAs)
            {
                return false;
            }

            return LoadProjectService.LoadedProjectInformation.UserOwnerID ==
                   UserInformation.CurrentUserModel.UserId;
        }

        public bool CheckScreenCount(int screenCount)
        {
            ProjectInfoModel projectInformation = ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadedProjectInformation;
            // With no project loaded, only a count of 0 passes.
            if (projectInformation == null)
            return screenCount < 1;
            else
            {
                // The count must be strictly below the limit: with MaxSxreensCount 5, a count of 4
                // passes and 5 fails.
                return projectInformation.MaxSxreensCount > screenCount;
            }
        }

        const int minScreenCount = 1;
    }
}
