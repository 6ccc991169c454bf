/*
 * Runs the account flows end to end against the ServerSite fixture shared by the "Server"
 * collection. Each test starts the program with arguments and drives its dialogs by finding named
 * controls and clicking them. It then checks the server's store, its outbox of mails or the
 * account view model. The statically imported Wait is used both to poll a condition and to fetch a
 * value once it appears. Some tests skip the UI and call MembershipService, the domain context or
 * the authentication factory directly.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.ServiceModel.DomainServices.Client;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Common.Assets.Resources;
using Common;
using Common.Helpers;
using Common.StaticInformation;
using TeldeRex;
using TeldeRex.Dialogs;
using TeldeRex.Dialogs.PricePlan;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.Dialogs.UserRegistrationDialog;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Services;
using TeldeRex.Tests.Shared;
using TeldeRex.ViewModel;
using TeldeRex.ViewModel.AccountViewModel;
using Xunit;
using static TeldeRex.Tests.Shared.ServerSite;

namespace Server.Tests
{
    /// <summary>
    /// The account jobs as a user runs them: the program started from the replacement server and driven through the
    /// dialogs the page shows. With ShowDashboard=true and nobody signed in, the page asks for a sign-in at start.
    /// </summary>
    [Collection("Server")]
    public class AccountTests
    {
        /// <summary>
        /// One client is shared by all tests to follow mailed links and fetch the server's pages.
        /// </summary>
        private static readonly HttpClient http = new HttpClient();
        private readonly ServerSite site;

        public AccountTests(ServerSite site)
        {
            this.site = site;
            // xUnit builds a new instance per test, so NewStore runs before every test.
            site.NewStore();
        }

        [Fact]
        public void SignUp_ATakenNameKeepsTheDialogOpen_TheLinkMailedToANewUserActivatesIt()
        {
            MainPage page = site.Start("ShowDashboard=true");
            // The first registration succeeds, and its notification is dismissed before the second
            // attempt.
            Register(SignUpDialog(page), "anna", "anna@example.org");
            Click((Button)Wait(() => Popup(page) as NotificationChildWindow).FindName("OKButton"));

            var registration = SignUpDialog(page);
            // The second name differs from the first only in case, yet it is reported AlreadyUsed.
            // The same dialog stays open with that status.
            Register(registration, "Anna", "bob@example.org");
            Wait(() => ((SignUpViewModel)registration.DataContext).ValidateStatus.UserNameStatus == ValidateUserStatus.AlreadyUsed);
            Assert.Same(registration, Popup(page));
            ((TextBox)registration.FindName("UsernameTextBox")).Text = "bob";
            Click((Button)registration.FindName("RegisterButton"));
            Wait(() => Popup(page) is NotificationChildWindow);

            // Exactly one user matches the first name case-insensitively, so the refused attempt
            // stored nothing.
            Assert.Single(site.Store.Users, u => u.UserName.Equals("anna", StringComparison.OrdinalIgnoreCase));
            Assert.Contains("anna@example.org", site.Store.Subscribers);
            Assert.False(site.Store.FindUser("anna").IsActivated);
            // The activation link is the first http URL in the mail, up to the next whitespace.
            string link = Regex.Match(site.Outbox.Mails.Single(m => m.To == "anna@example.org" && m.Body.Contains("activate")).Body, @"http://\S+").Value;
            // Following the link activates only the user it was mailed to; the second user stays
            // inactive.
            Assert.True(http.GetAsync(link).Result.IsSuccessStatusCode);
            Assert.True(site.Store.FindUser("anna").IsActivated);
            Assert.False(site.Store.FindUser("bob").IsActivated);
        }

        [Fact]
        public void SignIn_AWrongPasswordGetsTheCodesMessage_TheRightOneShowsTheSignedInName()
        {
            AddUser("carl", "secret1", true);
            MainPage page = site.Start("ShowDashboard=true");
            var dialog = Wait(() => Popup(page) as SignInDialog);

            SignIn(dialog, "carl", "wrong");
            // A wrong password shows the SignInErrorUserName text in the dialog's error block; the
            // dialog stays up for the second try.
            Wait(() => ((TextBlock)dialog.FindName("InvalidLoginPassword")).Text == ApplicationStringsResources.SignInErrorUserName);

            SignIn(dialog, "carl", "secret1");
            Wait(() => Account(page).UserName == "carl");
        }

        [Fact]
        public void AUserNotYetActivated_IsOfferedTheActivationMailAgain()
        {
            AddUser("dora", "secret1", false);
            MainPage page = site.Start("ShowDashboard=true");
            SignIn(Wait(() => Popup(page) as SignInDialog), "dora", "secret1");

            // A user who is not activated gets this confirmation instead of being signed in; OK
            // asks for the mail again.
            var offer = Wait(() => Popup(page) as ConfirmationDialog);
            Assert.Equal(ApplicationStringsResources.MessageYouNotActivatedText, ((TextBlock)offer.FindName("MessageTextBlock")).Text);
            Click((Button)offer.FindName("OKButton"));

            // A fresh activation mail with a key arrives, and the account still shows no signed-in
            // name.
            Wait(() => site.Outbox.Mails.Any(m => m.To == "dora@example.org" && m.Body.Contains("/Account/Activate?key=")));
            Assert.NotEqual("dora", Account(page).UserName);
        }

        [Fact]
        public void ForgotPassword_TheMailedPasswordSignsIn()
        {
            AddUser("emma", "secret1", true);
            MainPage page = site.Start("ShowDashboard=true");
            Click((Button)Wait(() => Popup(page) as SignInDialog).FindName("ForgotPasswordButton"));
            var forgot = Wait(() => Popup(page) as FrogotPasswordEnterEmailView);
            ((TextBox)forgot.FindName("Login")).Text = "emma@example.org";
            Click((Button)forgot.FindName("Helper"));
            Click((Button)Wait(() => Popup(page) as NotificationChildWindow).FindName("OKButton"));

            // The new password is read from the mail text after "password is: ".
            string password = Regex.Match(site.Outbox.Mails.Single(m => m.To == "emma@example.org").Body, @"password is: (\S+)").Groups[1].Value;
            // LoginCommand opens the sign-in dialog again after the reset.
            Account(page).LoginCommand.Execute();
            SignIn(Wait(() => Popup(page) as SignInDialog), "emma", password);
            Wait(() => Account(page).UserName == "emma");
        }

        [Fact]
        public void ASecondStartWithTheCookieTheFirstWrote_IsSignedIn()
        {
            string cookies = SignedInCookies("fred");
            // The cookie string written by the sign-in begins with the UserLogin cookie.
            Assert.StartsWith("UserLogin=", cookies);

            // A second start given those cookies reaches the signed-in name with no dialog.
            MainPage page = site.Start("cookies=" + cookies);
            Wait(() => Account(page).UserName == "fred");
        }

        [Fact]
        public void TheStartWithTheCookie_EndsByItselfAfterItsExit_WhileItsRequestsAreOut()
        {
            string cookies = SignedInCookies("hugo");
            Run.NewProcess();

            int result = -1;
            // Run on a background thread so a start that never returns cannot keep the test
            // process alive. The join timeout turns a hang into a failure, and the exit code must
            // be 0.
            var start = new System.Threading.Thread(() => result = PluginHost.Program.Run(new[] { "source=" + site.Source, "cookies=" + cookies, "seconds=0.3" }, System.IO.TextWriter.Null)) { IsBackground = true };
            start.Start();
            Assert.True(start.Join(TimeSpan.FromSeconds(20)), "The start did not end after its Exit.");
            Assert.Equal(0, result);
        }

        [Fact]
        public void TheProfilesNameAndColour_ComeBackOnTheNextSignIn()
        {
            AddUser("gina", "secret1", true);
            MainPage page = site.Start("ShowDashboard=true");
            SignIn(Wait(() => Popup(page) as SignInDialog), "gina", "secret1");
            Wait(() => Account(page).UserName == "gina");

            var profile = ((MainPageViewModel)page.DataContext).DashboardMainPageViewModel.ProfileViewModel;
            profile.NicName = "Gigi";
            profile.Color = 0x3366CC;
            profile.SaveChangesCommand.Execute(null);
            // The save is confirmed from the store before the popup that follows is handled.
            Wait(() => site.Store.FindUser("gina").NickName == "Gigi");

            // The SelectPlanPopup's LayoutRoot must hold exactly one Button, which Single
            // enforces; clicking it closes the popup before the next sign-in.
            Click(((Grid)Wait(() => Popup(page) as SelectPlanPopup).FindName("LayoutRoot")).Children.OfType<Button>().Single());
            Account(page).LoginCommand.Execute();
            SignIn(Wait(() => Popup(page) as SignInDialog), "gina", "secret1");
            // Once the sign-in dialog has gone, the current user model has been loaded from the
            // server.
            Wait(() => !(Popup(page) is SignInDialog));
            Assert.Equal("Gigi", UserInformation.CurrentUserModel.NickName);
            Assert.Equal(0x3366CC, UserInformation.CurrentUserModel.Color);
        }

        [Fact]
        public void Google_OpensTheServersPage_WhichSignsNobodyIn()
        {
            MainPage page = site.Start("ShowDashboard=true", "balsamicUrl=" + site.Address, "bgUrl=" + site.Address + "bg.png");
            Click((Button)Wait(() => Popup(page) as SignInDialog).FindName("GoogleButton"));

            // Navigation entries carry a suffix after '|'; the address opened is the part before
            // it.
            string google = PluginHostSettings.Navigations.Last().Split('|')[0];
            Assert.Equal(site.Address + "GoogleAccount/LogOn", google);
            Assert.Contains("not available", http.GetStringAsync(google).Result);
            // Validating a social user with a code still returns false, so the page signs nobody
            // in.
            var signedIn = new MembershipService().ValidateSocialUser("code", true);
            Wait(() => signedIn.IsCompleted);
            Assert.False(signedIn.Result);
        }

        [Fact]
        public void PasswordHash_OnlyTheHashIsStored_AndOnlyTheRightPasswordSignsIn()
        {
            site.Start();
            var membership = new MembershipService();
            MembershipCreateStatus? status = null;

            membership.CreateUser("hans", "secret1", "hans@example.org", false, s => status = s);
            // Wait returns the status once the CreateUser callback has set it.
            Assert.Equal(MembershipCreateStatus.Success, Wait(() => status));
            // The stored password field must not contain the plain text.
            Assert.DoesNotContain("secret1", site.Store.FindUser("hans").UserPassword);
            Assert.Equal("hans", Completed(membership.ValidateUser("hans", "secret1")).UserName);
            // ValidateUser yields null for a wrong password and the user for the right one.
            Assert.Null(Completed(membership.ValidateUser("hans", "secret2")));

            bool? changed = null;
            // A wrong old password makes ChangePassword return false and leaves the old password
            // working.
            membership.ChangePassword("hans", "secret2", "secret3", r => changed = r);
            Wait(() => changed.HasValue);
            Assert.False(changed);
            Assert.NotNull(Completed(membership.ValidateUser("hans", "secret1")));

            changed = null;
            membership.ChangePassword("hans", "secret1", "secret3", r => changed = r);
            Assert.True(Wait(() => changed));
            Assert.NotNull(Completed(membership.ValidateUser("hans", "secret3")));
            Assert.Null(Completed(membership.ValidateUser("hans", "secret1")));
        }

        [Fact]
        public void TheSitesSignIn_OpensALoginOnlyForTheUsersPassword()
        {
            AddUser("karl", "secret1", true);
            site.Start();

            // LogIn returns an empty string for a wrong password and a non-empty one for the right
            // password.
            Assert.Equal("", Completed(CommonWebService.ServiceFactory.AuthenticationServiceFactory.LogIn("karl", "wrong", false, null)));
            Assert.NotEqual("", Completed(CommonWebService.ServiceFactory.AuthenticationServiceFactory.LogIn("karl", "secret1", false, null)));
        }

        /// <summary>A name taken meanwhile: the server refuses the operation and the client reads its message as the error.</summary>
        [Fact]
        public void CreateNewUser_ForATakenName_FailsThroughTheOperationsErrorWithTheServersMessage()
        {
            site.Start();
            var ctx = new TeldeRexDomainContext();
            // The client hashes the password with PasswordHash.CreateHash before sending it.
            var first = ctx.CreateNewUser("ivan", PasswordHash.CreateHash("secret1"), "ivan@example.org", false, false);
            Wait(() => first.IsComplete);
            // The same name in capitals with a different email is refused, so the server compares
            // names case-insensitively.
            var second = ctx.CreateNewUser("IVAN", PasswordHash.CreateHash("secret1"), "other@example.org", false, false);
            Wait(() => second.IsComplete);

            Assert.False(first.HasError);
            var error = Assert.IsType<DomainOperationException>(second.Error);
            Assert.Contains("exists already", error.Message);
            Assert.Equal(OperationErrorStatus.ServerError, error.Status);
            // The refused call added nothing: one user matches the name in any case.
            Assert.Single(site.Store.Users, u => u.UserName.Equals("ivan", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The task's Result is read only after Wait has seen it complete, so reading it never
        /// blocks.
        /// </summary>
        private static T Completed<T>(System.Threading.Tasks.Task<T> task)
        {
            Wait(() => task.IsCompleted);
            return task.Result;
        }

        /// <summary>A new user signs in from the dialog of a start; the page's cookies as the sign-in wrote them.</summary>
        private string SignedInCookies(string name)
        {
            AddUser(name, "secret1", true);
            MainPage page = site.Start("ShowDashboard=true");
            SignIn(Wait(() => Popup(page) as SignInDialog), name, "secret1");
            Wait(() => Account(page).UserName == name);
            // The page's cookies as the sign-in left them in PluginHostSettings.
            return PluginHostSettings.Cookies;
        }

        private void AddUser(string name, string password, bool activated)
        {
            UserDTO user = Run.AddUser(site, name, password);
            // The flag is changed under a lock on the store, which the running server also reads.
            lock (site.Store)
                user.IsActivated = activated;
        }

        private static AccountViewModel Account(MainPage page)
        {
            // The account view model sits under the editor's page view model, not under the
            // dashboard's.
            return ((MainPageViewModel)page.DataContext).EditorMainPageViewModel.AccountViewModel;
        }

        private static UserRegistrationDialog SignUpDialog(MainPage page)
        {
            // Sign-up is reached only through the sign-in dialog: LoginCommand opens it, and
            // SignUpButton replaces it with the registration dialog.
            Account(page).LoginCommand.Execute();
            Click((Button)Wait(() => Popup(page) as SignInDialog).FindName("SignUpButton"));
            return Wait(() => Popup(page) as UserRegistrationDialog);
        }

        private static void Register(UserRegistrationDialog dialog, string name, string email)
        {
            ((TextBox)dialog.FindName("UsernameTextBox")).Text = name;
            ((TextBox)dialog.FindName("EmailTextBox")).Text = email;
            ((PasswordBox)dialog.FindName("PasswordBox")).Password = "secret1";
            // Every registration uses the same password; only the name and email vary.
            Click((Button)dialog.FindName("RegisterButton"));
        }

        private static void SignIn(SignInDialog dialog, string name, string password)
        {
            ((TextBox)dialog.FindName("Login")).Text = name;
            ((PasswordBox)dialog.FindName("Password")).Password = password;
            Click((Button)dialog.FindName("SignInButton"));
        }
    }
}
