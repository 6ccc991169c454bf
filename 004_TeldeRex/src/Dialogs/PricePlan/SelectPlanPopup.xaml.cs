/*
 * Shows the pricing plan choices bound to the PricingPlans control's view model and closes with
 * Cancel on the close button or Escape. When the current plan has the free plan id and the user is
 * not yet informed, closing also shows a notification that the free plan has started.
 */
using System;
using TeldeRex.LocalControls.Popups;
using TeldeRex.ViewModel.PricePlan;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Common.Assets.Resources;
using Common.IServices;
using Common.StaticInformation;

namespace TeldeRex.Dialogs.PricePlan
{
    public partial class SelectPlanPopup : BasePopup
    {
        private string _validationMessage;
        private const int FreePlanId = 5;

        public SelectPlanPopup()
        {
            InitializeComponent();
            // The popup takes the same DataContext as the embedded PricingPlans control, so
            // HideChildWindow reads that view model's current plan.
            DataContext = PricingPlans.DataContext;
        }


        public SelectPlanPopup(string validationMessage)
        {
            InitializeComponent();
            DataContext = PricingPlans.DataContext;
            _validationMessage = validationMessage;
        }

        private void LayoutRootKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                HideChildWindow();
            }
        }

        private void HideChildWindow()
        {
            var viewModel = DataContext as PricingPlanViewModel;

            if (viewModel != null && viewModel.CurrentPlanModel != null )
            {
               if (viewModel.CurrentPlanModel.PricingPlanId == FreePlanId
                   && !UserInformation.CurrentUserModel.IsInformed)
               {
                   // Subscribing before DialogResult is set matters, because the setter closes the
                   // popup and raises Closed right away; a later subscription would miss the
                   // event.
                   Closed += FreePlanStart;
               }
            }

            DialogResult = global::Common.DialogResult.Cancel;
        }

        private void ButtonCloseClick(object sender, RoutedEventArgs e)
        {
            HideChildWindow();
        }

        private static void FreePlanStart(object sender, EventArgs e)
        {
            ServiceLocator.Current.GetInstance<IPopupService>()
                          .ShowNotificationWindow(DialogMessageResources.BaseFreePlanStartedNotification,
                                                  DialogMessageResources.NotificationChildWindowTitle);
        }
    }
}
