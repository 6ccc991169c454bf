/*
 * Shows the application's modal dialogs and turns each window's Closed event into an awaitable
 * DialogResult through a TaskCompletionSource. Each method built that way checks and sets one
 * shared popUpLoaded flag. While one of these windows is open, another call returns
 * DialogResult.Undefined at once instead of stacking a second window. The string overloads build
 * an IMessageAggregator with MessageFactory and forward to the aggregator overloads.
 * ShowValidationmessage maps a payment validation outcome to text and shows it in the payment
 * window or sends it with a sign-in event; from the payment window it can open the plan picker,
 * which keeps its own single-instance field and close callback outside the flag.
 */
using System;
using System.Windows;
using Common;
using TeldeRex.Dialogs;
using Common.IServices;
using Common.MessageAggregator;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using System.Threading.Tasks;
using TeldeRex.Dialogs.PricePlan;
using TeldeRex.LocalControls;
using Common.Communication;
using Common.Assets.Resources;
using Common.StaticInformation;
using TeldeRex.RIA.Services.Web.Enum;
using Common.Communication.MessegeEvent;
using System.ServiceModel.DomainServices.Client;
using Common.ICustomControls.ICustomPopup;
using TeldeRex.RIA.Services.Web;

namespace TeldeRex.Services
{
    /// <summary>
    /// The constructor takes no dependencies; the loader service is resolved through ServiceLocator
    /// on each call that needs it. All state lives in popUpLoaded and the two plan-picker members.
    /// </summary>
    public class PopupService : IPopupService
    {
        public PopupService()
        {
        }

        #region Notification Window

        /// <summary>
        /// Wraps the plain message and title in an aggregator; the result and the busy check come
        /// from the overload below.
        /// </summary>
        public async Task<DialogResult> ShowNotificationWindow(string message, string title)
        {
            return await ShowNotificationWindow(MessageFactory.Create(message, title));
        }

        /// <summary>
        /// The returned task completes only from the Closed handler, so an awaiting caller resumes
        /// after the user closes the window. It gets Undefined without any window when another
        /// popup is already open.
        /// </summary>
        public async Task<DialogResult> ShowNotificationWindow(IMessageAggregator messageAggregator)
        {
            if (popUpLoaded)
                return DialogResult.Undefined;

            TaskCompletionSource<DialogResult> tcs = new TaskCompletionSource<DialogResult>();
            var notitfication = new NotificationChildWindow(messageAggregator.Message, messageAggregator.Title);
            // The flag is cleared before SetResult, so the caller's continuation finds the service
            // free and can open the next dialog.
            notitfication.Closed += (sender, args) =>
            {
                popUpLoaded = false;
                tcs.SetResult(notitfication.DialogResult);
            };

            // The flag is set before Show, so a call made while this window is up is refused.
            popUpLoaded = true;
            notitfication.Show();

            return await tcs.Task;
        }

        #endregion

        #region Confirmation Window

        public async Task<DialogResult> ConfirmationChildWindowShow(string message, string title, string okButtonText,
                                                        string cancelButtonText, object senderCaller)
        {
            return
                await ConfirmationChildWindowShow(
                    MessageFactory.Create(message, title, okButtonText, cancelButtonText, ""), senderCaller);
        }

        public async Task<DialogResult> ConfirmationChildWindowShow(IMessageAggregator messageAggregator, object senderCaller)
        {
            if (popUpLoaded)
                return DialogResult.Undefined;
            TaskCompletionSource<DialogResult> tcs = new TaskCompletionSource<DialogResult>();
            // ConfirmationDialog takes the title before the message, the reverse of
            // NotificationChildWindow's argument order above.
            var confirmationWindow = new ConfirmationDialog(messageAggregator.Title, messageAggregator.Message,
                                                            messageAggregator.LeftButtonCaption,
                                                            messageAggregator.RightButtonCaption);
            confirmationWindow.Closed += (sender, args) => { popUpLoaded = false; tcs.SetResult(confirmationWindow.DialogResult); };
            popUpLoaded = true;
            confirmationWindow.Show();
            return await tcs.Task;
        }

        #endregion

        #region Payment Confirmation Window

        public async Task<DialogResult> PaymentConfirmationChildWindowShow(string message, string title, string okButtonText, string cancelButtonText, object senderCaller)
        {
            return await PaymentConfirmationChildWindowShow(MessageFactory.Create(message, title, okButtonText, cancelButtonText, ""), senderCaller);
        }

        public async Task<DialogResult> PaymentConfirmationChildWindowShow(IMessageAggregator messageAggregator, object senderCaller)
        {
            if (popUpLoaded)
                return DialogResult.Undefined;
            TaskCompletionSource<DialogResult> tcs = new TaskCompletionSource<DialogResult>();
            // Same flow as the confirmation window but with PaymentNotificationWindow;
            // ShowValidationmessage reaches this overload.
            var confirmationWindow = new PaymentNotificationWindow(messageAggregator.Title, messageAggregator.Message,
                                                                    messageAggregator.LeftButtonCaption,
                                                                    messageAggregator.RightButtonCaption);
            confirmationWindow.Closed += (sender, args) => { popUpLoaded = false; tcs.SetResult(confirmationWindow.DialogResult); };
            popUpLoaded = true;
            confirmationWindow.Show();
            return await tcs.Task;
        }

        #endregion

        #region Popups

        /// <summary>
        /// Maps ChildWindow's nullable bool result: true gives Yes, false gives No, null gives
        /// Undefined.
        /// </summary>
        public async Task<DialogResult> ShowPopup(ChildWindow window, object sender)
        {
            if (popUpLoaded)
                return DialogResult.Undefined;

            EventHandler handler = null;

            TaskCompletionSource<DialogResult> tcs = new TaskCompletionSource<DialogResult>();
            // The loader is asked to close before the null check on the window, so this runs for
            // any call that passes the busy check.
            ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
            if (window != null)
            {
                window.Closed += handler = (windowSender, args) =>
                {
                    popUpLoaded = false;
                    DialogResult result = DialogResult.Undefined;
                    // A window closed without setting DialogResult, for example by its close
                    // button, leaves result at Undefined.
                    if (window.DialogResult != null)
                        result = window.DialogResult.Value
                                     ? DialogResult.Yes
                                     : DialogResult.No;
                    tcs.SetResult(result);
                };
                popUpLoaded = true;
                window.Show();
            }
            return await tcs.Task;
        }

        /// <summary>
        /// One flag shared by every dialog method in this service, not one per dialog type.
        /// </summary>
        bool popUpLoaded = false;
        /// <summary>
        /// Unlike the ChildWindow overload, the popup's own DialogResult is passed through
        /// unconverted.
        /// </summary>
        public async Task<DialogResult> ShowPopup(ICustomPopupBase popup)
        {
            if (popUpLoaded)
                return DialogResult.Undefined;

            EventHandler handler = null;

            TaskCompletionSource<DialogResult> tcs = new TaskCompletionSource<DialogResult>();
            ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
            if (popup != null)
            {
                popup.Closed += handler = (windowSender, args) =>
                {
                    popUpLoaded = false;
                    tcs.SetResult(popup.DialogResult);
                };
                popUpLoaded = true;
                popup.Show();
            }
            return await tcs.Task;
        }

        #endregion

        #region Share

        /// <summary>
        /// Opens the share screen with the same busy check and loader close as ShowPopup.
        /// </summary>
        public async Task<DialogResult> ShowShareMockupPopup()
        {
            if (popUpLoaded)
                return DialogResult.Undefined;

            TaskCompletionSource<DialogResult> tcs = new TaskCompletionSource<DialogResult>();
            ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
            var shareScreenPopup = new ShareScreen();
            shareScreenPopup.Closed += (sender, args) =>
                {
                    popUpLoaded = false;
                    tcs.SetResult(shareScreenPopup.DialogResult);
                };
            popUpLoaded = true;
            shareScreenPopup.Show();
            return await tcs.Task;
        }

        #endregion

        #region validation
        /// <summary>
        /// async void: callers cannot await it and carry on as soon as the first await is reached.
        /// </summary>
        public async void ShowValidationmessage(PaymentValidationResult paymentValidationResult)
        {
            // Outcomes not listed in the switch keep this empty text and still reach the dialog or
            // sign-in event with no message.
            string message = string.Empty;
            switch (paymentValidationResult)
            {
                case PaymentValidationResult.ExpiratonDateengPassed:
                    {
                        message = DialogMessageResources.NotificationChildWindowExpirationDatePassed;
                        break;
                    }
                case PaymentValidationResult.NoIDes:
                    {
                        message = ("You aren’t signed up for the plan with this feature. You can choose a different plan in My Settings.");
                        break;
                    }
                // The plan name is compared to "Free Plan" ignoring case, so "free plan" also
                // matches. A free-plan user's text is formatted with MaxProjectCount; any other
                // plan's text is formatted with the plan name.
                case PaymentValidationResult.ProjectConunt:
                    {
                        var text =
                            string.Equals(UserInformation.CurrentUserModel.UserpricePlan, "Free Plan",
                                                                                  StringComparison.OrdinalIgnoreCase)
                                ? string.Format(DialogMessageResources.PaymenProjectCountValidationMessage_freeplan, UserSubscriptionsInformation.MaxProjectCount)
                                : string.Format(DialogMessageResources.PaymenProjectCountValidationMessage,
                                                UserInformation.CurrentUserModel.UserpricePlan);
                        message = text;
                        break;
                    }
                case PaymentValidationResult.ReviewerCount:
                    {
                        message = string.Format(DialogMessageResources.PaymentReviewersCountValidationMessage,
                                                UserInformation.CurrentUserModel.UserpricePlan);
                        break;
                    }
                case PaymentValidationResult.UserConunt:
                    {
                        message = string.Format(DialogMessageResources.PaymentUsersCountValidationMessage,
                                                UserInformation.CurrentUserModel.UserpricePlan);
                        break;
                    }
                // Same free-plan test as the project count case, but the free-plan text is used as
                // it stands, with no formatting.
                case PaymentValidationResult.WrongRole:
                    {
                        var text =
                            string.Equals(UserInformation.CurrentUserModel.UserpricePlan, "Free Plan",
                                                                                  StringComparison.OrdinalIgnoreCase)
                                ? DialogMessageResources.PaymentAccessDeniedValidationMessage_freeplan
                                : string.Format(DialogMessageResources.PaymentAccessDeniedValidationMessage,
                                                UserInformation.CurrentUserModel.UserpricePlan);
                        message = text;
                        break;
                    }
                case PaymentValidationResult.NotExist:
                    {
                        message = ("You aren’t on this project’s guest list. If you think you should be, please contact the project owner, or click the chat icon to contact us.");
                        break;
                    }
                // OK shows nothing and skips the sign-in event as well.
                case PaymentValidationResult.OK:
                    {
                        //not launch for ok
                        return;
                    }
            }

            // Only authorized users are shown the payment dialog. Everyone else is sent to sign-in
            // through the messenger event instead, with the refusal as the dialog's message.
            if (UserInformation.CurrentUserModel.IsAuthorized)
            {
                // The service passes itself as the sender. If another popup is already open, this
                // returns Undefined and nothing is shown.
                var result = await PaymentConfirmationChildWindowShow(MessageFactory.Create(message, DialogMessageResources.NotificationChildWindowTitle, ButtonPattern.LeftRightOkCancel),
                                                                    this);

                // Only the left OK button leads to the plan picker, opened with no close callback;
                // any other result, Undefined included, ends here.
                if (result == DialogResult.OkLeftButton)
                {
                    SelectPlanShow();
                }
            }
            else
            {
                Messenger.Current.GetEvent<ShowSignInWindowEvent>().Publish(message);
            }
        }
        #endregion

        #region Price plans

        /// <summary>
        /// Non-null while a plan picker is open. The Closed handler resets it, which lets the next
        /// SelectPlanShow build a new one.
        /// </summary>
        public SelectPlanPopup SelectPlanPopup { get; set; }

        /// <summary>
        /// The callback kept for the picker's Closed handler; it stays stored until the next
        /// SelectPlanShow replaces it.
        /// </summary>
        private Action SelectPlanClosedCallback;
        /// <summary>
        /// The callback is replaced even when a picker is already open and no new one is made, so
        /// closing the open picker runs the newest callback.
        /// </summary>
        public void SelectPlanShow(Action closedCallback = null)
        {
            SelectPlanClosedCallback = closedCallback;

            if (SelectPlanPopup == null)
            {
                SelectPlanPopup = new SelectPlanPopup();
                SelectPlanPopup.Closed += OnSelectPlanPopupClosed;
                SelectPlanPopup.Show();
            }
        }

        /// <summary>
        /// Same as the overload above, but the validation message goes to the new popup's
        /// constructor; it is ignored when a picker is already open.
        /// </summary>
        public void SelectPlanShow(string validationMessage, Action closedCallback = null)
        {
            SelectPlanClosedCallback = closedCallback;

            if (SelectPlanPopup == null)
            {
                SelectPlanPopup = new SelectPlanPopup(validationMessage);
                SelectPlanPopup.Closed += OnSelectPlanPopupClosed;
                SelectPlanPopup.Show();
            }
        }

        /// <summary>
        /// Does nothing when no picker is open. The field reset and callback happen in the Closed
        /// handler, not here.
        /// </summary>
        public void SelectPlanHide()
        {
            if (SelectPlanPopup != null)
                SelectPlanPopup.Close();
        }

        /// <summary>
        /// Unsubscribes before clearing the field, so the discarded popup keeps no reference back
        /// to this service. The callback runs after the reset, so it can call SelectPlanShow and
        /// get a fresh picker.
        /// </summary>
        private void OnSelectPlanPopupClosed(object a, EventArgs b)
        {
            if (SelectPlanPopup != null)
            {
                SelectPlanPopup.Closed -= OnSelectPlanPopupClosed;
                SelectPlanPopup = null;
            }

            if (SelectPlanClosedCallback != null)
                SelectPlanClosedCallback();
        }

        #endregion
    }
}
