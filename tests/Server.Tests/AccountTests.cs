using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Threading;
using Common.Assets.Resources;
using Common.Helpers;
using TeldeRex;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.ViewModel;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// The account jobs as a user runs them: the program started as stubs/PluginHost starts it, loaded from the
    /// replacement server started in this process, and driven through the dialogs the page shows.
    /// </summary>
    public class AccountTests : IDisposable
    {
        private readonly ServerSite site = new ServerSite();

        public void Dispose()
        {
            site.Dispose();
        }

        [Fact]
        public void B2_SignIn_AWrongPasswordGetsTheCodesMessage_TheRightOneShowsTheSignedInName()
        {
            AddUser("anna", "secret1");
            MainPage page = Start("ShowDashboard=true");
            var dialog = Wait(() => page.FindName("CustomPopup") is ContentControl popup ? popup.Content as SignInDialog : null);

            SignIn(dialog, "anna", "wrong");
            Wait(() => ((TextBlock)dialog.FindName("InvalidLoginPassword")).Text == ApplicationStringsResources.SignInErrorUserName);

            SignIn(dialog, "anna", "secret1");
            Wait(() => ((MainPageViewModel)page.DataContext).EditorMainPageViewModel.AccountViewModel.UserName == "anna");
        }

        private UserDTO AddUser(string name, string password)
        {
            var user = new UserDTO
            {
                UserId = Guid.NewGuid(), UserName = name, Email = name + "@example.org", UserPassword = PasswordHash.CreateHash(password), IsActivated = true,
                UserDetailsDTO = new UserDetailsDTO { MaxScreensCount = 5, UserPricePlanName = "Free Plan" }
            };
            lock (site.Store)
                site.Store.Users.Add(user);
            return user;
        }

        private static void SignIn(SignInDialog dialog, string name, string password)
        {
            ((TextBox)dialog.FindName("Login")).Text = name;
            ((PasswordBox)dialog.FindName("Password")).Password = password;
            Click((Button)dialog.FindName("SignInButton"));
        }

        private static void Click(Button button)
        {
            ((IInvokeProvider)new ButtonAutomationPeer(button).GetPattern(PatternInterface.Invoke)).Invoke();
        }

        /// <summary>Starts the program as stubs/PluginHost does, loaded from the server's site.</summary>
        private MainPage Start(params string[] initParams)
        {
            Deployment.Current.Dispatcher.Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
            var app = new TeldeRex.App();
            app.Host.Source = new Uri(site.Source);
            PluginHostSettings.Start(app, initParams.Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]));
            return Wait(() => app.RootVisual as MainPage);
        }

        /// <summary>Runs the program's dispatcher loop until the value is there.</summary>
        private static T Wait<T>(Func<T> value)
        {
            var clock = Stopwatch.StartNew();
            T result;
            while ((result = value()) == null || result.Equals(false))
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "The program did not get there in time.");
                if (PluginHostSettings.RunDispatcher() == 0)
                    Thread.Sleep(10);
            }
            return result;
        }
    }
}
