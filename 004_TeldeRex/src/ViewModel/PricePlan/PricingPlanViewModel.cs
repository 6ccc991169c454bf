/*
 * Backs a pricing-plan page. The constructor resolves the pricing, account and loader services and
 * starts GetPricingPlansAsync, which loads every plan and period row, picks a starting period,
 * then loads the signed-in user's account and the trial and subscription time it has left. Any
 * period change, whether from ChangePeriodCommand or a property setter, runs
 * UpdatePricingPlanByPeriod: it pushes the matching period row into each plan model and marks the
 * account's plan as current when the account's period is the one shown. The commands either
 * navigate the browser to a start-plan address or call the pricing service and then refresh the
 * user. The methods share state through the pricingPlanModels and pricingPeriodModels lists, the
 * loaded account and the two expiration spans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using Common;
using Common.Helpers;
using Common.IServices;
using Common.Models;
using Common.Services;
using Common.StaticInformation;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ObjectModel.Base;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Services;

namespace TeldeRex.ViewModel.PricePlan
{
    public class PricingPlanViewModel : Model
    {
        #region Public Properties

        /// <summary>
        /// Recomputed on every read from pricingPlanModels, so bindings only see a new list when
        /// "PaidPricingPlanModels" is raised, as UpdatePricingPlanByPeriod and GetPricingPlansAsync
        /// do.
        /// </summary>
        public IEnumerable<PricingPlanModel> PaidPricingPlanModels
        {
            get { return pricingPlanModels.Where(a => a.PricingPlanId != (int) SubscriptionPlan.Plans.Free); }
        }

        public PricingPlanModel BaseFreePricingPlan
        {
            get { return pricingPlanModels.FirstOrDefault(a => a.PricingPlanId == (int) SubscriptionPlan.Plans.Free); }
        }

        public PricingPlanModel CurrentPlanModel
        {
            get { return currentPlanModel; }
            set
            {
                // A reference compare, so assigning the same plan again raises no notification.
                if (currentPlanModel == value)
                {
                    return;
                }

                currentPlanModel = value;
                OnPropertyChanged("CurrentPlanModel");
            }
        }

        public List<string> FeatureTitle
        {
            get { return featureTitle; }
            set { featureTitle = value; }
        }

        /// <summary>
        /// The setter always recomputes plan prices and notifies, even when the value is unchanged.
        /// </summary>
        public int CurrentPricingPeriod
        {
            get { return currentPricingPeriod; }
            set
            {
                currentPricingPeriod = value;
                UpdatePricingPlanByPeriod();
                OnPropertyChanged("CurrentPricingPeriod");
            }
        }

        /// <summary>
        /// Exposes planPeriodsOfCurrentPlan, the ordered periods of one plan, not the private
        /// pricingPeriodModels field, which holds the period rows of all plans.
        /// </summary>
        public List<PricingPeriodModel> PricingPeriodModels
        {
            get { return planPeriodsOfCurrentPlan; }
            set
            {
                planPeriodsOfCurrentPlan = value;
                UpdatePricingPlanByPeriod();
                OnPropertyChanged("PricingPeriodModels");
            }
        }

        public bool CanTrial
        {
            // True until the trial span is known, and afterwards for any span other than exactly
            // zero.
            get { return trialExpirationTimeLeftInDays == null || trialExpirationTimeLeftInDays != TimeSpan.Zero; }
        }

        public int TrialDaysLeft
        {
            get
            {
                // Falls back to 30 while no trial span is loaded; otherwise whole days only, so a
                // span of 2 days 20 hours gives 2.
                return trialExpirationTimeLeftInDays == null
                           ? 30
                           : trialExpirationTimeLeftInDays.Value.Days;
            }
        }

        public int ExpirationLeft
        {
            // Whole days of the paid subscription; 0 both before the account loads and when under
            // one day remains.
            get { return expirationTimeLeftInDaysDays == null ? 0 : expirationTimeLeftInDaysDays.Value.Days; }
        }

        #endregion

        #region Constructors

        public PricingPlanViewModel()
        {
            pricingPlanService = ServiceLocator.Current.GetInstance<IPricingPlanService>();
            accountService = ServiceLocator.Current.GetInstance<IAccountService>();
            loadersService = ServiceLocator.Current.GetInstance<ILoadersService>();
            pricingPlanModels = new List<PricingPlanModel>();
            FeatureTitle = new List<string>();

            // The call is not awaited and its result is not used here.
            pricingPlanService.GetCurrentPricingPlan(UserInformation.CurrentUserModel.UserId);
            // Runs without being awaited, so the constructor returns before plans, periods or the
            // account are filled in.
            GetPricingPlansAsync();
        }

        #endregion

        #region Commands

        public DelegateCommand<object> ChangePeriodCommand
        {
            get
            {
                return changePeriodCommand ?? (changePeriodCommand = new DelegateCommand<object>(obj =>
                    {
                        // The command parameter must be a UI element whose DataContext holds a
                        // period name; anything else is ignored.
                        var period = obj as FrameworkElement;

                        if (period == null || period.DataContext == null)
                        {
                            return;
                        }
                        // Searches the period rows of all plans by name and takes the first match;
                        // setting CurrentPricingPeriod then reprices the plans.
                        var item = pricingPeriodModels.FirstOrDefault(c => (c.PeriodName).Equals(period.DataContext));

                        if (item != null)
                        {
                            CurrentPricingPeriod = item.Period;
                        }
                    }));
            }
        }

        public DelegateCommand<object> ChoosePlanCommand
        {
            get
            {
                return choosePlanCommand ?? (choosePlanCommand = new DelegateCommand<object>(planName =>
                    {
                        // Leaves the current page by navigating the browser window to the
                        // start-plan address built for the chosen plan.
                        HtmlPage.Window.Navigate(UrlHelper.GetStartPlanUri(planName.ToString(), 1));
                    }, CanChoosePlan));
            }
        }

        bool CanChoosePlan(object planName)
        {
            // Needs a non-empty plan name and ExpirationLeft of exactly 0, so a span of 5 days or
            // of minus 3 days both block it, while a span under one day allows it.
            return planName != null && !String.IsNullOrEmpty(planName.ToString()) && ExpirationLeft == 0;
        }

        public DelegateCommand<object> ChooseFreeTrialPlanCommand
        {
            get
            {
                return choosePlanTrialCommand ?? (choosePlanTrialCommand = new DelegateCommand<object>(
                    planName => { StartTrialCommandAsync(planName.ToString()); }, CanStartTrial));
            }
        }

        private bool CanStartTrial(object planName)
        {
            // Only the plan name is checked here; CanTrial and TrialDaysLeft play no part in
            // enabling this command.
            return planName != null && !String.IsNullOrEmpty(planName.ToString());
        }

        public DelegateCommand ChooseFreePlanCommand
        {
            get { return chooseFreePlanCommand ?? (chooseFreePlanCommand = new DelegateCommand(ChooseFreePlanAsync)); }
        }

        private void ChooseFreePlanAsync()
        {
            ChooseFreePlanCommandAsync();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Applies CurrentPricingPeriod to every plan, then decides which plan, if any, is shown as
        /// the user's own.
        /// </summary>
        void UpdatePricingPlanByPeriod()
        {
            var list = pricingPeriodModels.Where(a => a.Period == CurrentPricingPeriod);
            if (list == null) return;

            // Each period row for the current period names one plan; plans with no row for that
            // period keep their previous values.
            foreach (PricingPeriodModel pricingPeriodModel in list)
            {
                PricingPlanModel pricingPlanModel =
                    pricingPlanModels.FirstOrDefault(c => c.PricingPlanId == pricingPeriodModel.PricingPlanId);
                if (pricingPlanModel != null)
                {
                    pricingPlanModel.UpdateToPeriod(pricingPeriodModel);
                }
            }
            // A missing PricingPeriod on the account counts as 0. For example, if the account is
            // on period 12 and the user views period 1, the else branch runs and no plan stays
            // highlighted.
            if (this.account != null && account.PricingPeriod.GetValueOrDefault() == this.CurrentPricingPeriod)
            {
                CurrentPlanModel = pricingPlanModels.FirstOrDefault(a => a.PricingPlanId == account.PricingPlanId);
                if (CurrentPlanModel != null)
                {
                    CurrentPlanModel.ExpirationDate = account.ExpiredDate;
                    CurrentPlanModel.TrialExpirationDate = account.TrialExpirationDate;
                    CurrentPlanModel.IsSelected = true;
                    // The lifted comparison is false when the expiration span is null, so the plan
                    // is only shown as subscribed once a positive span has loaded.
                    CurrentPlanModel.IsSubscribed = expirationTimeLeftInDaysDays > TimeSpan.Zero;
                }
            }
            else
            {
                pricingPlanModels.ForEach(a => a.IsSelected = a.IsSubscribed = false);
                CurrentPlanModel = null;
            }

            OnPropertyChanged("PaidPricingPeriodModels");
            OnPropertyChanged("PaidPricingPlanModels");
        }

        async void ChooseFreePlanCommandAsync()
        {
            try
            {
                // Shows the loader before the request. The finally block closes it whether the
                // request succeeds, returns false or throws.
                loadersService.ShowTeldeRexLoader(false);
                RequestResult<bool> requestResult =
                    await pricingPlanService.ChangePricingPlan(UserInformation.CurrentUserModel.UserId, (int)SubscriptionPlan.Plans.Free);

                // The pricing service must report both a successful request and a true result
                // before the plan and user data are refreshed.
                if (requestResult.Successful && requestResult.Result)
                {
                    pricingPlanService.GetCurrentPricingPlan(UserInformation.CurrentUserModel.UserId);
                    var svc = new MembershipService();
                    svc.UpdateUser(UserInformation.CurrentUserModel.Name);
                }
            }
            finally
            {
                loadersService.CloseTeldeRexLoader(false);
            }
        }

        async void StartTrialCommandAsync(string planName)
        {
            try
            {
                loadersService.ShowTeldeRexLoader(false);
                RequestResult<bool> requestResult = await pricingPlanService.StartTrial(UserInformation.CurrentUserModel.UserId, planName);

                // Uses the same refresh as the free-plan path: reload the current plan, then
                // update the user by name.
                if (requestResult.Successful && requestResult.Result)
                {
                    pricingPlanService.GetCurrentPricingPlan(UserInformation.CurrentUserModel.UserId);
                    var svc = new MembershipService();
                    svc.UpdateUser(UserInformation.CurrentUserModel.Name);
                }
            }
            finally
            {
                loadersService.CloseTeldeRexLoader(false);
            }
        }

        async void GetPricingPlansAsync()
        {
            RequestResult<PricingDTO> requestResult = await this.pricingPlanService.GetPricingPlans();

            if (requestResult.Successful && requestResult.Result != null)
            {
                // Keeps the period rows of all plans, so UpdatePricingPlanByPeriod can find each
                // plan's row for a period.
                this.pricingPeriodModels = requestResult.Result.Periods
                                                        .Select(m=>new PricingPeriodModel(m))
                                                        .ToList();

                // The plan of the first returned period row decides which periods appear as
                // choices, and its period becomes the starting one.
                var period = requestResult.Result.Periods.FirstOrDefault();

                if (period == null)
                {
                    return;
                }

                // The setter here and the CurrentPricingPeriod setter below both run
                // UpdatePricingPlanByPeriod against the pricingPlanModels list as it stands at
                // that point.
                this.PricingPeriodModels =
                    this.pricingPeriodModels.Where(c => c.PricingPlanId == period.PricingPlanId).OrderBy(c => c.Period).ToList();

                this.CurrentPricingPeriod = period.Period;

                // Plans are ordered by their Order value before wrapping, which fixes the order
                // they are displayed in.
                this.pricingPlanModels = requestResult.Result.Plans.OrderBy(a => a.Order).Select(m => new PricingPlanModel(m)).ToList();
                this.FeatureTitle = requestResult.Result.AllFeatures.Select(c => c.Name).ToList();
                // Appended after the server's feature names, so it is always the last title.
                this.FeatureTitle.Add("Custom Mockup Size");

                // Without a signed-in user name the account is never loaded, so the expiration
                // spans stay null and the defaults of the properties above apply.
                if (string.IsNullOrEmpty(UserInformation.CurrentUserModel.Name))
                {
                    return;
                }

                this.account = await accountService.GetUserAccount(UserInformation.CurrentUserModel.UserId);

                if (account == null)
                {
                    return;
                }

                // Both spans are awaited in turn; nothing is raised until both have arrived.
                trialExpirationTimeLeftInDays =
                    await accountService.GetExpirationTime(account.TrialExpirationDate);

                expirationTimeLeftInDaysDays = await accountService.GetExpirationTime(account.ExpiredDate);

                OnPropertyChanged("TrialDaysLeft");
                OnPropertyChanged("ExpirationLeft");
                OnPropertyChanged("CanTrial");
                OnPropertyChanged("PaidPricingPeriodModels");
                OnPropertyChanged("PaidPricingPlanModels");
                OnPropertyChanged("CurrentPricingPeriod");
                OnPropertyChanged("CurrentPlanModel");
                
                // ExpirationLeft has just changed, so the commands must re-query CanExecute for
                // the buttons to enable or disable.
                ChoosePlanCommand.RaiseCanExecuteChanged();
                ChooseFreeTrialPlanCommand.RaiseCanExecuteChanged();
                ChooseFreePlanCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Private Fields

        /// <summary>
        /// Each command field is created lazily by its property getter on first read and reused
        /// afterwards.
        /// </summary>
        private DelegateCommand<object> choosePlanTrialCommand;

        private DelegateCommand<object> choosePlanCommand;

        private DelegateCommand chooseFreePlanCommand;

        private DelegateCommand<object> changePeriodCommand;

        private readonly IPricingPlanService pricingPlanService;

        private readonly IAccountService accountService;

        private readonly ILoadersService loadersService;

        private PricingPlanModel currentPlanModel;

        /// <summary>
        /// Starts empty in the constructor and is replaced by GetPricingPlansAsync once the plans
        /// load.
        /// </summary>
        private List<PricingPlanModel> pricingPlanModels;

        private List<PricingPeriodModel> pricingPeriodModels;

        /// <summary>
        /// Backs the public PricingPeriodModels property.
        /// </summary>
        private List<PricingPeriodModel> planPeriodsOfCurrentPlan;

        private int currentPricingPeriod;

        /// <summary>
        /// Null until GetPricingPlansAsync loads it, and stays null when there is no signed-in user
        /// name.
        /// </summary>
        private Account account;

        private List<string> featureTitle;

        /// <summary>
        /// Time left on the trial from the account's trial expiration date; null until loaded.
        /// </summary>
        private TimeSpan? trialExpirationTimeLeftInDays;

        /// <summary>
        /// Time left on the paid subscription from the account's expiry date; null until loaded.
        /// </summary>
        private TimeSpan? expirationTimeLeftInDaysDays;

        #endregion
    }
}
