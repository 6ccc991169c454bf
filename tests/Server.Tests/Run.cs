using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Common;
using Common.Communication;
using Common.Helpers;
using Common.StaticInformation;
using TeldeRex;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.LocalControls.Login;
using TeldeRex.Tests.Shared;
using TeldeRex.View.DashboardView;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// The program as a user runs it against the server's site (ServerSite): signed in from the page's dialog, driven
    /// through the controls the page shows.
    /// </summary>
    public static class Run
    {
        /// <summary>The work the program still has queued ends with its page, as a test of the shared site leaves it.</summary>
        public static void Idle()
        {
            var idle = Stopwatch.StartNew();
            while (idle.ElapsedMilliseconds < 300)
                if (PluginHostSettings.RunDispatcher() > 0)
                    idle.Restart();
                else
                    Thread.Sleep(10);
        }

        /// <summary>A user the server holds, activated, on the free plan.</summary>
        public static UserDTO AddUser(ServerSite site, string name, string password)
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

        /// <summary>Signs in from the dialog the page shows with ShowDashboard=true.</summary>
        public static void SignIn(MainPage page, string name, string password)
        {
            var dialog = ServerSite.Wait(() => page.FindName("CustomPopup") is ContentControl popup ? popup.Content as SignInDialog : null);
            ((TextBox)dialog.FindName("Login")).Text = name;
            ((PasswordBox)dialog.FindName("Password")).Password = password;
            ServerSite.Click((Button)dialog.FindName("SignInButton"));
        }

        /// <summary>Signs in, then takes the Home button of the page's login control to the dashboard.</summary>
        public static DashboardView Dashboard(MainPage page, string name, string password)
        {
            SignIn(page, name, password);
            DashboardMainPageView main = Home(page, name);
            return ServerSite.Wait(() => ((ContentControl)main.FindName("CurrentPage")).Content as DashboardView);
        }

        /// <summary>Once the user is signed in, the Home button of the editor's login control to the dashboard page.</summary>
        public static DashboardMainPageView Home(MainPage page, string name)
        {
            var login = ServerSite.Wait(() => Below<LoginButton>(page).FirstOrDefault());
            ServerSite.Wait(() => Below<TextBlock>(login).Single(t => t.Name == "UserNameText").Text == name);
            ServerSite.Click(Below<Button>(login).Single(b => b.Name == "HomeButton"));
            return ServerSite.Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as DashboardMainPageView);
        }

        /// <summary>The editor page, once the frame shows it.</summary>
        public static EditorMainPageView Editor(MainPage page)
        {
            return ServerSite.Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);
        }

        /// <summary>The child window of this type open over the page.</summary>
        public static T Window<T>() where T : class
        {
            return ServerSite.Wait(() => VisualTreeHelper.GetOpenPopups().Select(p => p.Child).OfType<T>().FirstOrDefault());
        }

        /// <summary>The popup the page shows, once it is of this type.</summary>
        public static T Popup<T>(MainPage page) where T : class
        {
            return ServerSite.Wait(() => ((ContentControl)page.FindName("CustomPopup")).Content as T);
        }

        /// <summary>The elements of this type below the element, in tree order.</summary>
        public static IEnumerable<T> Below<T>(DependencyObject element) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T)
                    yield return (T)child;
                foreach (T below in Below<T>(child))
                    yield return below;
            }
        }
    }
}
