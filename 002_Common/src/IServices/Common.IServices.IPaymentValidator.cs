/*
 * Checks plan limits. The asynchronous checks give a PaymentValidationResult for a project owner
 * or a user, or a bool for project, editor and reviewer counts. The save-as and screen-count
 * checks return a bool at once.
 */
using TeldeRex.RIA.Services.Web.Enum;
using System.Threading.Tasks;
using System.Windows.Controls;
using TeldeRex.RIA.Services.Web;
using System;

namespace Common.IServices
{
    public interface IPaymentValidator
    {
        Task<PaymentValidationResult> ValidateProjectToLoad(Guid ownerId);

        Task<PaymentValidationResult> ValidateUser(Guid userId);

        Task<bool> ValidateProjectCount(Guid userId);

        Task<bool> ValidateEditorsCount(Guid userId);

        Task<bool> ValidateReviewersCount(Guid userId);

        bool CheckProjectSaveAs();

        bool CheckScreenCount(int screenCount);
    }
}
