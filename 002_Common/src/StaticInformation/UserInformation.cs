using System;
using System.Threading.Tasks;
using System.Windows;
using Common.Models;
using TeldeRex.RIA.Services.Web.DTO;

namespace Common.StaticInformation
{
    /// <summary>
    /// Contains information about user
    /// </summary>
    public static class UserInformation
    {
        /// <summary>
        /// Completition source for UserLoaded task. We could set completed from different thread
        /// </summary>
        private static TaskCompletionSource<bool> loadCompletionSource;

        /// <summary>
        /// Instance of UserLogged invoked event handler
        /// </summary>
        private static EventHandler userLogged;

        /// <summary>
        /// Property, that occurs when user is logged in
        /// </summary>
        public static event EventHandler UserLogged
        {
            add
            {
                // Lock-free subscribe: combine with a snapshot and publish it only if the field
                // still holds that snapshot, otherwise retry with the newer value.
                EventHandler h = userLogged;
                EventHandler y;
                do
                {
                    y = h;
                    EventHandler x = (EventHandler)Delegate.Combine(y, value);
                    h = System.Threading.Interlocked.CompareExchange<EventHandler>(ref userLogged, x, y);
                } while (h != y);
            }
            remove
            {
                EventHandler h = userLogged;
                EventHandler y;
                do
                {
                    y = h;
                    // Removal uses the same compare-and-swap retry, so a handler added
                    // concurrently is not lost.
                    EventHandler x = (EventHandler)Delegate.Remove(y, value);
                    h = System.Threading.Interlocked.CompareExchange<EventHandler>(ref userLogged, x, y);
                } while (h != y);
            }
        }

        /// <summary>
        /// Instance of UserLogedOut invoked event handler
        /// </summary>
        private static EventHandler userLoggedOut;

        /// <summary>
        /// Property, that occurs when log out service is called
        /// </summary>
        public static event EventHandler UserLoggedOut
        {
            add
            {
                EventHandler h = userLoggedOut;
                EventHandler y;
                do
                {
                    y = h;
                    EventHandler x = (EventHandler)Delegate.Combine(y, value);
                    h = System.Threading.Interlocked.CompareExchange<EventHandler>(ref userLoggedOut, x, y);
                } while (h != y);
            }
            remove
            {
                EventHandler h = userLoggedOut;
                EventHandler y;
                do
                {
                    y = h;
                    EventHandler x = (EventHandler)Delegate.Remove(y, value);
                    h = System.Threading.Interlocked.CompareExchange<EventHandler>(ref userLoggedOut, x, y);
                } while (h != y);
            }
        }

        /// <summary>
        /// Instance of UserLoggedOutCompleted event handler
        /// </summary>
        private static EventHandler userLoggedOutCompleted;

        /// <summary>
        /// Property thats occurs when log out is completed
        /// </summary>
        public static event EventHandler UserLoggedOutCompleted
        {
            add
            {
                EventHandler h = userLoggedOutCompleted;
                EventHandler y;
                do
                {
                    y = h;
                    EventHandler x = (EventHandler)Delegate.Combine(y, value);
                    h = System.Threading.Interlocked.CompareExchange<EventHandler>(ref userLoggedOutCompleted, x, y);
                } while (h != y);
            }
            remove
            {
                EventHandler h = userLoggedOutCompleted;
                EventHandler y;
                do
                {
                    y = h;
                    EventHandler x = (EventHandler)Delegate.Remove(y, value);
                    h = System.Threading.Interlocked.CompareExchange<EventHandler>(ref userLoggedOutCompleted, x, y);
                } while (h != y);
            }
        }

        /// <summary>
        /// Occur when user add, edit or delete project in project list
        /// </summary>
        public static event EventHandler<ProjectEventArgs> UpdateProjectListEvent;

        /// <summary>
        /// Gets task, that competed when user was logged
        /// </summary>
        public static Task<bool> UserLoaded
        {
            // After LogOut this returns the task from a new completion source, so callers that
            // still hold the old task see it finished with false.
            get { return loadCompletionSource.Task; }
        }

        /// <summary>
        /// Gets or sets value indicating whether project list should be updated
        /// </summary>
        public static bool IsUpdateProjectList { get; set; }

        /// <summary>
        /// Indicates whether user log out was called
        /// </summary>
        public static bool IsUserLogOuted { get; set; }

        /// <summary>
        /// Gets or sets current user model
        /// </summary>
        public static LoggedUserModel CurrentUserModel { get; set; }

        /// <summary>
        /// Initializes static members of the <see cref="UserInformation" /> class.
        /// </summary>
        static UserInformation()
        {
            // The completion source has to exist before ClearUserInformation runs, because the
            // later login code depends on it.
            loadCompletionSource = new TaskCompletionSource<bool>();
            CurrentUserModel = new LoggedUserModel();
            // ClearUserInformation needs CurrentUserModel, so the model has to be created before
            // this call.
            ClearUserInformation();
        }

        /// <summary>
        /// On user log in
        /// </summary>
        public static void LogIn()
        {
            // Handlers run before the statistics event is added, so a handler that throws stops
            // that event from being recorded.
            OnUserLogged();

            SoftwareStatisticsService.AddEvent(
                SoftwareStatisticsServiceConstants.InitializeApplicationEventNane,
                SoftwareStatisticsServiceConstants.EventParamNameBrowserMode,
                string.Format(SoftwareStatisticsServiceConstants.EventParamBrowserMode, Application.Current.IsRunningOutOfBrowser));
        }

        /// <summary>
        /// On user log out
        /// </summary>
        public static void LogOut()
        {
            IsUserLogOuted = true;

            OnUserLoggedOut();

            // Waiters on the current login are released with false, and a new source is made ready
            // for the next login.
            loadCompletionSource.TrySetResult(false);
            loadCompletionSource = new TaskCompletionSource<bool>();
        }

        /// <summary>
        /// On user log out completed
        /// </summary>
        public static void LogOutCompleted()
        {
            IsUserLogOuted = false;

            // Project state is cleared before user state, and the completed event is raised last,
            // so handlers see both already reset.
            ProjectInfo.ClearProjectInfo();
            ClearUserInformation(); // user inf

            OnUserLoggedOutCompleted();
        }

        /// <summary>
        /// Updates UserInformation  and call event, that UserInformation was updated
        /// </summary>
        public static void UpdateProjectList(ProjectItemDTO project)
        {
            OnUpdateProjectList(new ProjectEventArgs(project));
        }

        /// <summary>
        /// Clear user informations
        /// </summary>
        public static void ClearUserInformation()
        {
            CurrentUserModel.IsAuthorized = false;

            CurrentUserModel.UserId = Guid.Empty;
            CurrentUserModel.Name = String.Empty;
            CurrentUserModel.NickName = String.Empty;
            CurrentUserModel.Email = String.Empty;

            CurrentUserModel.AllowArchivation = false;
            CurrentUserModel.AllowCollaboration = false;
            CurrentUserModel.AllowExport = false;
            CurrentUserModel.AllowFtpBackup = false;
            CurrentUserModel.AllowLocalLoad = false;
            CurrentUserModel.AllowSaveAs = false;
            CurrentUserModel.AllowSubversion = false;

            // The user model falls back to 1 screen, while ProjectInfo falls back to 5; the two
            // defaults are kept separately.
            CurrentUserModel.MaxScreensInProject = 1;
        }

        /// <summary>
        /// Raises UserLogOut event
        /// </summary>
        private static void OnUserLoggedOut()
        {
            // This reads the field twice without copying it, unlike the other raisers, so a
            // handler removed between the check and the call could leave it null.
            if (userLoggedOut != null)
                userLoggedOut(null, EventArgs.Empty);
        }

        /// <summary>
        /// Raises UserLoggedOutCompleted event
        /// </summary>
        private static void OnUserLoggedOutCompleted()
        {
            if (userLoggedOutCompleted != null)
                userLoggedOutCompleted(null, EventArgs.Empty);
        }

        /// <summary>
        /// Raises UpdateProjectListEvent event
        /// </summary>
        /// <param name="e">Project information</param>
        private static void OnUpdateProjectList(ProjectEventArgs e)
        {
            EventHandler<ProjectEventArgs> handler = UpdateProjectListEvent;
            if (handler != null)
                handler(null, e);
        }

        /// <summary>
        /// Raises UserLogged event
        /// </summary>
        private static void OnUserLogged()
        {
            EventHandler userLogged = UserInformation.userLogged;
            if (userLogged != null)
                userLogged(null, EventArgs.Empty);

            // Mark user load as complete
            if (!(loadCompletionSource.Task).IsCompleted && !loadCompletionSource.Task.IsCanceled)
                loadCompletionSource.SetResult(true);
        }
    }
}
