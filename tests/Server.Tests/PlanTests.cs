/*
 * Checks pricing-plan behaviour by driving a started program against the shared test server. Each
 * test seeds the server's store under its lock, starts a page with start arguments and signs a
 * user in. It then clicks through popups and views, and finally reads the store back to see what
 * the server recorded. Run.Wait is handed lambdas that give null or false until the UI or the
 * store catches up, and it returns the value it found. The constructor gives every test an empty
 * store, and Dispose calls Run.NewProcess after each one.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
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
            // xUnit builds a new instance of the class for each test, so every test starts with a
            // fresh store.
            this.site = site;
            site.NewStore();
        }

        public void Dispose()
        {
            // Runs after every test, because xUnit disposes each instance when its test ends.
            Run.NewProcess();
        }

        [Fact]
        public void ThePlanPopupShowsThePlans_TheFreePlanIsTaken_APaidPlanAndTheTrialAreRefusedAsUnpaid()
        {
            UserDTO user = Run.AddUser(site, "ida", "secret1");
            // The account's ExpiredDate lies an hour in the past. The lock is taken because the
            // server works on the same store.
            lock (site.Store)
                site.Store.Accounts[user.UserId] = new Account { UserId = user.UserId, PricingPlanId = 1, PricingPeriod = 1, ExpiredDate = DateTime.Now.AddHours(-1) };
            // Both URL arguments point at the test server's address, so the program's requests go
            // to it.
            MainPage page = Run.Start(site, "ShowDashboard=true", "balsamicUrl=" + site.Address, "bgUrl=" + site.Address);
            Run.SignIn(page, "ida", "secret1");

            // A user not yet informed gets the plan popup after signing in.
            var popup = Run.Popup<SelectPlanPopup>(page);
            // Waits until the PaidPlans list holds all three plans, so the buttons below are read
            // only once its items exist.
            var plans = Run.Wait(() => Run.Below<ItemsControl>(popup).FirstOrDefault(c => c.Name == "PaidPlans" && c.Items.Count == 3));
            Assert.Equal(new[] { "Personal", "Team", "Business" }, plans.Items.Cast<Common.Models.PricingPlanModel>().Select(p => p.Name));
            // Both arrays are read from the same list, so with one button of each name per plan,
            // choose[0] belongs to the first plan and trial[1] to the second.
            Button[] choose = Run.Below<Button>(plans).Where(b => b.Name == "ChoosePlan").ToArray(), trial = Run.Below<Button>(plans).Where(b => b.Name == "StartTrial").ToArray();

            Run.Click(choose[0]);
            // The address the click navigated to is read from the last entry in
            // PluginHostSettings.Navigations.
            string payment = PluginHostSettings.Navigations.Last();
            Assert.StartsWith(site.Address + "Pricing/Payment", payment);
            // Fetches that page from the server and blocks on the result. The page answers that
            // payment is not available, which is how a paid plan is refused here.
            Assert.Contains("not available", new HttpClient().GetStringAsync(payment).Result);

            Run.Click(trial[1]);
            Run.Click(Run.Below<Button>(popup).Single(b => b.Name == "ChooseFreePlan"));
            // Polls under the lock until the server has switched the account to the free plan.
            Run.Wait(() => { lock (site.Store) return site.Store.Accounts[user.UserId].PricingPlanId == Store.FreePlanId; });
            // The trial date is still null, so the earlier trial click left no trial on the
            // account.
            lock (site.Store)
                Assert.Null(site.Store.Accounts[user.UserId].TrialExpirationDate);
        }

        [Fact]
        public void AFreeUserAtTheProjectLimitGetsTheCodesMessageAndThePlanPopup()
        {
            UserDTO user = Run.AddUser(site, "jan", "secret1");
            // With IsInformed set, no plan popup comes up at sign-in, unlike in the first test.
            user.IsInformed = true;
            // Adds exactly as many projects as the server's project limit allows, each with empty
            // data, so the account is full before the program starts.
            lock (site.Store)
                for (int i = 0; i < site.Store.Limit(user.UserId, "Projects"); i++)
                    site.Store.AddProject("Project " + i, user.UserId, new byte[0]);
            MainPage page = Run.Start(site, "ShowDashboard=true");
            DashboardView dashboard = Run.Dashboard(page, "jan", "secret1");

            Run.Click(Run.Below<Button>(dashboard).Single(b => b.Name == "AddNewProject"));
            var message = Run.Popup<PaymentNotificationWindow>(page);
            // The expected text is the free-plan message filled with
            // UserSubscriptionsInformation.MaxProjectCount.
            Assert.Equal(string.Format(DialogMessageResources.PaymenProjectCountValidationMessage_freeplan, UserSubscriptionsInformation.MaxProjectCount),
                ((TextBlock)message.FindName("MessageTextBlock")).Text);
            Run.Click((Button)message.FindName("_okButton"));
            // Dismissing the message has to bring up the plan popup.
            Run.Popup<SelectPlanPopup>(page);
            // Three projects means the limit the loop filled up to was three and the refused click
            // added none.
            lock (site.Store)
                Assert.Equal(3, site.Store.Projects.Count(p => p.OwnerId == user.UserId));
        }

        [Fact]
        public void ASignedInFreePlanUserSeesTheUpgradeNowBannerInTheEditor()
        {
            Run.AddUser(site, "lea", "secret1").IsInformed = true;
            MainPage page = Run.Start(site, "ShowDashboard=true");
            Run.Dashboard(page, "lea", "secret1");
            // Leaves the dashboard through the BackToEditor button of the view shown in
            // ContentFrame.
            Run.Click((Button)((DashboardMainPageView)((ContentControl)page.FindName("ContentFrame")).Content).FindName("BackToEditor"));
            var editor = Run.Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as TeldeRex.View.EditorView.EditorMainPageView);

            Assert.True(UserInformation.CurrentUserModel.IsAuthorized);
            Assert.Equal(Visibility.Visible, ((UIElement)editor.FindName("UpgradeNow")).Visibility);
        }

        [Fact]
        public void AFreeUsersChangePlanOnTheProfilePage_ShowsThePlanPopupWithThePlans()
        {
            Run.AddUser(site, "kai", "secret1").IsInformed = true;
            MainPage page = Run.Start(site, "ShowDashboard=true");
            Run.Dashboard(page, "kai", "secret1");
            var main = Run.Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as DashboardMainPageView);
            Run.Click((Button)main.FindName("Profile"));
            var profile = Run.Wait(() => ((ContentControl)main.FindName("CurrentPage")).Content as ProfileView);

            var changePlan = (Button)profile.FindName("ChangePlan");
            // Walks from the button up the visual tree to the profile view and requires each
            // element to be Visible. A hidden container would fail the test even if the button
            // itself is visible.
            for (DependencyObject shown = changePlan; shown != profile; shown = VisualTreeHelper.GetParent(shown))
                Assert.Equal(Visibility.Visible, ((UIElement)shown).Visibility);
            Run.Click(changePlan);
            var popup = Run.Popup<SelectPlanPopup>(page);
            // The popup must load the same three paid plans as in the first test.
            Run.Wait(() => Run.Below<ItemsControl>(popup).FirstOrDefault(c => c.Name == "PaidPlans" && c.Items.Count == 3));
        }
    }
}
