/*
 * Shows dialogs and completes with their DialogResult. Notifications, confirmations and payment
 * confirmations each come in two forms: one takes message, title and button texts, and one takes
 * an IMessageAggregator that supplies them.
 */
using System.Threading.Tasks;
using Common.ICustomControls.ICustomPopup;
using Common.MessageAggregator;
using TeldeRex.RIA.Services.Web.Enum;
using System.Windows.Controls;

namespace Common.IServices
{
    public interface IPopupService
    {
        Task<DialogResult> ShowNotificationWindow(string message, string title);

        Task<DialogResult> ShowNotificationWindow(IMessageAggregator messageAggregator);

        Task<DialogResult> ConfirmationChildWindowShow(string message, string title, string okButtonText, string cancelButtonText, object sender);

        Task<DialogResult> ConfirmationChildWindowShow(IMessageAggregator messageAggregator, object sender);

        Task<DialogResult> PaymentConfirmationChildWindowShow(string message, string title, string okButtonText, string cancelButtonText, object sender);

        Task<DialogResult> PaymentConfirmationChildWindowShow(IMessageAggregator messageAggregator, object sender);

        /// <summary>
        /// Either overload shows an existing ChildWindow or ICustomPopupBase and completes with its
        /// DialogResult.
        /// </summary>
        Task<DialogResult> ShowPopup(ChildWindow window, object sender);

        Task<DialogResult> ShowPopup(ICustomPopupBase popup);

        Task<DialogResult> ShowShareMockupPopup();

        /// <summary>
        /// Shows the validationmessage.
        /// </summary>
        /// <param name="paymentValidationResult">The payment validation result.</param>
        void ShowValidationmessage(PaymentValidationResult paymentValidationResult);

        /// <summary>
        /// Plan selection can be shown with or without a validation message and takes an optional
        /// closedCallback; SelectPlanHide hides it.
        /// </summary>
        void SelectPlanShow(System.Action closedCallback = null);

        void SelectPlanShow(string validationMessage, System.Action closedCallback = null);

        void SelectPlanHide();
    }
}
