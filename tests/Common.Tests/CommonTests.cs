/*
 * Checks three shared static services. The messenger must hand a published notification to its
 * subscriber, a resource class must return its text, and the user-state holder must move through
 * log in, log out and log-out completion, raising one event at each step. The login test hooks
 * handlers onto static events and removes them in finally, so later tests in the same process
 * never see extra handlers.
 */
using System;
using System.Windows;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.StaticInformation;
using Xunit;

namespace Common.Tests
{
    public class CommonTests
    {
        [Fact]
        public void MessengerDeliversPublishedEventToSubscriber()
        {
            string received = null;
            // The second argument to Subscribe is true. The assert runs straight after Publish
            // with no wait, so delivery must be finished before Publish returns.
            Messenger.Current.GetEvent<ShowNotificationEvent>().Subscribe(text => received = text, true);

            Messenger.Current.GetEvent<ShowNotificationEvent>().Publish("saved");

            Assert.Equal("saved", received);
        }

        [Fact]
        public void DialogMessageResourcesReadTextFromResx()
        {
            Assert.Equal("Close Project", DialogMessageResources.ConfirmationWindowCloseProject);
        }

        [Fact]
        public void LogInAndLogOutRaiseEventsAndChangeUserState()
        {
            // Application.Current is shared by the whole process, so an Application is created
            // only if no earlier test has made one.
            if (Application.Current == null)
                new Application();
            int logged = 0, loggedOut = 0, completed = 0;
            EventHandler onLogged = (s, e) => logged++, onLoggedOut = (s, e) => loggedOut++, onCompleted = (s, e) => completed++;
            UserInformation.UserLogged += onLogged;
            UserInformation.UserLoggedOut += onLoggedOut;
            UserInformation.UserLoggedOutCompleted += onCompleted;
            try
            {
                UserInformation.CurrentUserModel.IsAuthorized = true;
                UserInformation.CurrentUserModel.Name = "Ann";

                UserInformation.LogIn();
                // Right after LogIn, UserLoaded must be a task that has already completed with
                // true. After LogOut the property is read again, because it is then expected to be
                // a new task that has not completed.
                var loaded = UserInformation.UserLoaded;
                Assert.Equal(1, logged);
                Assert.True(loaded.IsCompleted && loaded.Result);

                UserInformation.LogOut();
                Assert.Equal(1, loggedOut);
                Assert.True(UserInformation.IsUserLogOuted);
                Assert.False(UserInformation.UserLoaded.IsCompleted);

                // LogOutCompleted is the second step of logging out: it clears IsUserLogOuted and
                // resets the current user model to not authorized with an empty name.
                UserInformation.LogOutCompleted();
                Assert.Equal(1, completed);
                Assert.False(UserInformation.IsUserLogOuted);
                Assert.False(UserInformation.CurrentUserModel.IsAuthorized);
                Assert.Equal(string.Empty, UserInformation.CurrentUserModel.Name);
            }
            finally
            {
                // Unsubscribing in finally keeps these counters out of later tests even when an
                // assertion above throws.
                UserInformation.UserLogged -= onLogged;
                UserInformation.UserLoggedOut -= onLoggedOut;
                UserInformation.UserLoggedOutCompleted -= onCompleted;
            }
        }
    }
}
