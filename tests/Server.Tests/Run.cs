using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Common;
using Common.Helpers;
using Common.StaticInformation;
using TeldeRex;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.LocalControls.Login;
using TeldeRex.Tests.Shared;
using TeldeRex.View.DashboardView;
using TeldeRex.ViewModel;
using Xunit;

// The program's state is static (the application, the signed-in user): the test classes take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Server.Tests
{
    /// <summary>
    /// The program as a user runs it against the server started in this process: started as stubs/PluginHost starts
    /// it, signed in from the page's dialog, driven through the controls the page shows.
    /// </summary>
    public static class Run
    {
        /// <summary>Starts the program as stubs/PluginHost does, loaded from the server's site.</summary>
        public static MainPage Start(ServerSite site, params string[] initParams)
        {
            NewProcess();
            return site.Start(initParams);
        }

        /// <summary>
        /// As a fresh plug-in process: the state the program keeps for its process starts anew. A test class that starts
        /// the program calls it when it ends too, so the next class's start finds no signed-in user of this one.
        /// </summary>
        public static void NewProcess()
        {
            ServerSite.NewPageLoad();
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
            var dialog = Wait(() => page.FindName("CustomPopup") is ContentControl popup ? popup.Content as SignInDialog : null);
            ((TextBox)dialog.FindName("Login")).Text = name;
            ((PasswordBox)dialog.FindName("Password")).Password = password;
            Click((Button)dialog.FindName("SignInButton"));
        }

        /// <summary>Signs in, then takes the Home button of the page's login control to the dashboard.</summary>
        public static DashboardView Dashboard(MainPage page, string name, string password)
        {
            SignIn(page, name, password);
            DashboardMainPageView main = Home(page, name);
            DashboardView dashboard = Wait(() => ((ContentControl)main.FindName("CurrentPage")).Content as DashboardView);
            ServerSite.Idle(page);
            return dashboard;
        }

        /// <summary>Once the user is signed in, the Home button of the editor's login control to the dashboard page.</summary>
        public static DashboardMainPageView Home(MainPage page, string name)
        {
            var login = Wait(() => Below<LoginButton>(page).FirstOrDefault());
            Wait(() => Below<TextBlock>(login).Single(t => t.Name == "UserNameText").Text == name);
            Click(Below<Button>(login).Single(b => b.Name == "HomeButton"));
            return Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as DashboardMainPageView);
        }

        /// <summary>The popup the page shows, once it is of this type.</summary>
        public static T Popup<T>(MainPage page) where T : class
        {
            return Wait(() => ((ContentControl)page.FindName("CustomPopup")).Content as T);
        }

        public static void Click(Button button)
        {
            ServerSite.Click(button);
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

        /// <summary>Runs the program's dispatcher loop until the value is there.</summary>
        public static T Wait<T>(Func<T> value)
        {
            return ServerSite.Wait(value);
        }
    }
}
