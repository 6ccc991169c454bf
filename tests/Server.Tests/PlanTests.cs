using System;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using Common.Assets.Resources;
using Common.StaticInformation;
using TeldeRex;
using TeldeRex.Dialogs;
using TeldeRex.Dialogs.PricePlan;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.View.DashboardView;
using Xunit;

namespace Server.Tests
{
    /// <summary>The plan jobs against the server: the plans it offers, its limits, and billing standing in unpaid.</summary>
    [Collection("Server")]
    public class PlanTests : IDisposable
    {
        private readonly ServerSite site;

        public PlanTests(ServerSite site)
        {
            this.site = site;
            site.NewStore();
        }

        public void Dispose()
        {
            Run.Idle();
        }

        [Fact]
        public void H1_ThePlanPopupShowsThePlans_TheFreePlanIsTaken_APaidPlanAndTheTrialAreRefusedAsUnpaid()
        {
            UserDTO user = Run.AddUser(site, "paula", "secret1");
            lock (site.Store)
                site.Store.Accounts[user.UserId] = new Account { UserId = user.UserId, PricingPlanId = 1, PricingPeriod = 1, ExpiredDate = DateTime.Now.AddHours(-1) };
            MainPage page = site.Start("ShowDashboard=true", "balsamicUrl=" + site.Address, "bgUrl=" + site.Address);
            Run.SignIn(page, "paula", "secret1");

            // A user not yet informed gets the plan popup after signing in.
            var popup = Run.Popup<SelectPlanPopup>(page);
            var plans = ServerSite.Wait(() => Run.Below<ItemsControl>(popup).FirstOrDefault(c => c.Name == "PaidPlans" && c.Items.Count == 3));
            Assert.Equal(new[] { "Personal", "Team", "Business" }, plans.Items.Cast<Common.Models.PricingPlanModel>().Select(p => p.Name));
            Button[] choose = Run.Below<Button>(plans).Where(b => (string)b.Content == "Choose").ToArray(), trial = Run.Below<Button>(plans).Where(b => (string)b.Content == "Free trial").ToArray();

            ServerSite.Click(choose[0]);
            string payment = PluginHostSettings.Navigations.Last();
            Assert.StartsWith(site.Address + "Pricing/Payment", payment);
            Assert.Contains("not available", new HttpClient().GetStringAsync(payment).Result);

            ServerSite.Click(trial[1]);
            ServerSite.Click(Run.Below<Button>(popup).Single(b => b.Name == "ChooseFreePlan"));
            ServerSite.Wait(() => { lock (site.Store) return site.Store.Accounts[user.UserId].PricingPlanId == Store.FreePlanId; });
            lock (site.Store)
                Assert.Null(site.Store.Accounts[user.UserId].TrialExpirationDate);
        }

        [Fact]
        public void H2_H3_AFreeUserAtTheProjectLimitGetsTheCodesMessageAndThePlanPopup()
        {
            UserDTO user = Run.AddUser(site, "petra", "secret1");
            user.IsInformed = true;
            lock (site.Store)
                for (int i = 0; i < site.Store.Limit(user.UserId, "Projects"); i++)
                    site.Store.AddProject("Project " + i, user.UserId, new byte[0]);
            MainPage page = site.Start("ShowDashboard=true");
            DashboardView dashboard = Run.Dashboard(page, "petra", "secret1");

            ServerSite.Click(Run.Below<Button>(dashboard).Single(b => b.Name == "AddNewProject"));
            var message = Run.Popup<PaymentNotificationWindow>(page);
            Assert.Equal(string.Format(DialogMessageResources.PaymenProjectCountValidationMessage_freeplan, UserSubscriptionsInformation.MaxProjectCount),
                ((TextBlock)message.FindName("MessageTextBlock")).Text);
            ServerSite.Click((Button)message.FindName("_okButton"));
            var plans = Run.Popup<SelectPlanPopup>(page);
            lock (site.Store)
                Assert.Equal(3, site.Store.Projects.Count(p => p.OwnerId == user.UserId));
            ServerSite.Click(Run.Below<Button>(plans).Single(b => (string)b.Content == "Close"));
        }
    }
}
