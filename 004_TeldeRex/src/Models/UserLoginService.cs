/*
 * Signs users in and out through the RIA Services WebContext authentication service, restores a
 * user from a cookie via a SOAP helper service, looks users up by email and saves profile edits.
 * Each public path starts an asynchronous operation and attaches a Completed handler. That handler
 * reports back through an Action<IUserLoginService> callback: it passes this instance with its
 * cached user fields filled on success, and null otherwise. The cached fields are copied from
 * WebContext.Current.User or from the SOAP result, and SaveChangesToDB later writes them into the
 * domain context shared through MainPage. Login writes the AUTHENTICATION_NAME cookie that
 * LoadUser later reads, and one static SOAP client is shared by every instance.
 */
using System;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.Windows;
using Common;
using Common.Services;
using TeldeRex.AuthenticationHelperServiceReference;
using TeldeRex.Common;
using TeldeRex.Dialogs;
using TeldeRex.Web;
using TeldeRex.Web.Services;
using NLog;

namespace TeldeRex.Models
{
    /// <summary>
    /// Holds the signed-in user's identity as plain settable properties; nothing is refreshed
    /// automatically, so the values only change when one of the load or login paths, or a caller,
    /// assigns them.
    /// </summary>
    public class UserLoginService : IUserLoginService
    {
        private const string CurrentUser = "Current user";
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Static and created lazily by whichever of Login or LoadUser runs first, so every
        /// instance and every call share one SOAP client and its Completed events.
        /// </summary>
        private static AuthenticationHelperServiceSoapClient aclient;

        /// <summary>
        /// Used only by SendNotificationToEmail.
        /// </summary>
        private readonly SendMailNotification SMN = new SendMailNotification();
        /// <summary>
        /// These backing fields stay at their defaults (false, Guid.Empty, null) until Login,
        /// GetUserByLogin or LoadUser succeeds; userPassword is never filled by this class.
        /// </summary>
        private bool isAuthorized;
        private Guid userID;
        private string userName;
        private string userFiendlyName;
        private string userPassword;
        private string userEmailAddress;

        public bool IsAuthorized
        {
            get { return isAuthorized; }
            set { isAuthorized = value; }
        }

        
        public Guid UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        public string FriendlyName
        {
            get { return userFiendlyName; }
            set { userFiendlyName = value; }
        }

        public string UserPassword
        {
            get { return userPassword; }
            set { userPassword = value; }
        }

        public string UserEmailAddress
        {
            get { return userEmailAddress; }
            set { userEmailAddress = value; }
        }


        /// <summary>
        /// Returns before the login finishes; the result arrives through callback. That is this
        /// instance on success, or null on a missing context, a server error or rejected
        /// credentials. The callback is not invoked when the catch block below runs.
        /// </summary>
        public void Login(string login, string password, bool keeplogged, Action<IUserLoginService> callback)
        {
            try
            {
                TeldeRexDomainContext ctx = MainPage.TeldeRexDomainContext;
                // Without the shared domain context the later user load cannot run, so the user is
                // told to contact an administrator and the caller gets null at once.
                if (ctx == null)
                {
                    NotificationChildWindow wnd = new NotificationChildWindow(LocalizationStrings.ServerErrorHeaderText,
                                                                              LocalizationStrings.
                                                                                  ContactYourAdministartorMsgText,
                                                                              true, false);
                    wnd.Show();
                    if(callback!=null)
                    callback(null);
                    return;
                }

                if (aclient == null)
                {
                    aclient = new AuthenticationHelperServiceSoapClient();
                }
                // The image-directory request runs alongside the login and is not waited for. On
                // error or cancellation it only logs and leaves ProjectInfo.ImageDirrectory as it
                // was, so code reading that value right after login may still see the old one.
                aclient.GetAppSettingCompleted += (o, e) =>
                                                      {
                                                          if (e.Error != null || e.Cancelled)
                                                          {
                                                              Log.Error("App setting error --> {0}", e.Error != null ? e.Error.Message : "cancelled");
                                                              return;
                                                          }
                                                          ProjectInfo.ImageDirrectory = e.Result;
                                                      };
               
                aclient.GetAppSettingAsync("ImageDirrectory");

                // Login only starts the operation; every check below happens later, when Completed
                // fires.
                LoginOperation loginOp = WebContext.Current.Authentication.Login(login, password);
                loginOp.Completed += (sender, res) =>
                                         {
                                             // A server-side failure is shown to the user with its
                                             // message, and the caller receives null.
                                             if (loginOp.HasError)
                                             {
                                                 Log.Error("Login error --> {0}\n Message: {1}",
                                                           loginOp.Error.GetType(), loginOp.Error.Message,
                                                           loginOp.Error.StackTrace);
                                                 NotificationChildWindow wnd = new NotificationChildWindow(
                                                     "Unable to login: "
                                                     + loginOp.Error.Message, "Login error", true, false);
                                                 wnd.Show();
                                                 if (callback != null)
                                                     callback(null);
                                                 return;
                                             }
                                             // A login that completes without error but with
                                             // LoginSuccess false means the credentials were
                                             // rejected; no window is shown here, so the caller
                                             // has to react to the null.
                                             if (!loginOp.LoginSuccess)
                                             {
                                                 if (callback != null)
                                                     callback(null);
                                                 return;
                                             }
                                             if (loginOp.LoginSuccess)
                                             {
                                                 // Starts loading, without waiting, the user entity
                                                 // that matches the signed-in email into the shared
                                                 // context. SaveChangesToDB searches ctx.Users by
                                                 // UserID, so it relies on this entity being loaded.
                                                 ctx.Load(ctx.GetUsersByUserEmailQuery(WebContext.Current.User.UserEmailAddress));
                                                 // The cookie is written before the fields are
                                                 // copied, so LoadUser can find the login name even
                                                 // if the callback later fails.
                                                 SaveLoginCookie(login, keeplogged);

                                                 IsAuthorized = true;
                                                 UserEmailAddress = WebContext.Current.User.UserEmailAddress;
                                                 UserID = WebContext.Current.User.UserID;
                                                 UserName = WebContext.Current.User.UserName;
                                                 FriendlyName = WebContext.Current.User.FriendlyName;
                                                 if (callback != null)
                                                     callback(this);
                                             }
                                         };
            }
            catch (Exception exception)
            {
                // Catches only exceptions thrown while the operations are being started; failures
                // inside the Completed handlers happen later and are not caught here.
                Log.Error("Login error --> {0}\n Message: {1}", exception.GetType(), exception.Message,
                          exception.StackTrace);
                MessageBox.Show("Incorrect user or password - unable to login");
            }
        }

        /// <summary>
        /// With keepLogged the user is also saved through the authentication service, and the
        /// cookie is written with 30 as its third argument; otherwise it is written with 0. A
        /// failure here shows the same message box as a bad password, while Login still marks the
        /// user authorized afterwards.
        /// </summary>
        private static void SaveLoginCookie(string login, bool keepLogged)
        {
            try
            {
                if (keepLogged)
                {
                    WebContext.Current.Authentication.SaveUser(false);
                    CookiesHelper.Write("AUTHENTICATION_NAME", login, 30);
                }
                else
                {
                    CookiesHelper.Write("AUTHENTICATION_NAME", login, 0);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Login error --> {0}\n Message: {1}", ex.GetType(), ex.Message, ex.StackTrace);
                MessageBox.Show(
                    "Incorrect user or password - unable to login");
            }
        }
      
        
        /// <summary>
        /// Ends only the authentication-service session. IsAuthorized, the cached fields and the
        /// AUTHENTICATION_NAME cookie are left unchanged, so a later LoadUser can still find a name
        /// in the cookie.
        /// </summary>
        public void Logout()
        {
            WebContext.Current.Authentication.Logout(false);
        }

        /// <summary>
        /// Asks the authentication service for the user of the current server session, without
        /// credentials. An authenticated identity fills the fields and returns this; an anonymous
        /// one returns null without any message.
        /// </summary>
        public void GetUserByLogin(Action<IUserLoginService> callback)
        {
            try
            {
                LoadUserOperation loginOp = WebContext.Current.Authentication.LoadUser();
                loginOp.Completed += (sender, res) =>
                {
                    // A load error is shown in a message box and the caller receives null.
                    if (loginOp.HasError)
                    {
                        Log.Error("Login error --> {0}\n Message: {1}", loginOp.Error.GetType(), loginOp.Error.Message, loginOp.Error.StackTrace);
                        MessageBox.Show("Unable to login: "
                                        + loginOp.Error.Message);
                        if (callback != null)
                            callback(null);
                        return;
                    }
                    if (loginOp.User.Identity.IsAuthenticated)
                    {
                        // Persists the loaded user before the fields are copied, in the same way
                        // as the keep-logged path of SaveLoginCookie.
                        WebContext.Current.Authentication.SaveUser(true);

                        IsAuthorized = true;
                        UserEmailAddress = WebContext.Current.User.UserEmailAddress;
                        UserID = WebContext.Current.User.UserID;
                        UserName = WebContext.Current.User.UserName;
                        FriendlyName = WebContext.Current.User.FriendlyName;
                        if (callback != null)
                            callback(this);
                    }
                    else
                    {
                        if (callback != null)
                            callback(null);
                    }
                };
            }
            catch (Exception e)
            {
                // As in Login, only synchronous start-up failures reach this block, and the
                // callback is not invoked from it.
                Log.Error("Login error --> {0}\n Message: {1}", e.GetType(), e.Message, e.StackTrace);
                NotificationChildWindow wnd = new NotificationChildWindow("Unable to authenticate the user: " + e.Message,
                                                                          "Login error", true, false);
                wnd.Show();
            }
        }

        /// <summary>
        /// Restores the user from the login name that Login stored in the AUTHENTICATION_NAME
        /// cookie, by asking the SOAP helper for that name's session user. An error or a null
        /// result gives null, with no message.
        /// </summary>
        public void LoadUser(Action<IUserLoginService> callback)
        {
            try
            {
                if (aclient == null)
                {
                    aclient = new AuthenticationHelperServiceSoapClient();
                }
                // The handler is attached before the request is sent, so the completion cannot be
                // missed.
                aclient.GetUserFromSessionCompleted += (sender, e) =>
                                                           {
                                                               if (e.Error != null || e.Result == null)
                                                               {
                                                                   if (callback!=null)
                                                                        callback(null);
                                                               }
                                                               else
                                                               {
                                                                   IsAuthorized = true;

                                                                   IsAuthorized = true;
                                                                   UserEmailAddress = e.Result.UserEmailAddress;
                                                                   UserID = e.Result.UserID;
                                                                   UserName = e.Result.UserName;
                                                                   FriendlyName = e.Result.FriendlyName;
                                                                   if (callback != null)
                                                                       callback(this);
                                                               }
                                                              
                                                           };

                string authName = CookiesHelper.Read("AUTHENTICATION_NAME");

                // A missing or empty cookie skips the service call and reports null right away;
                // for example, after a login without keepLogged the cookie value decides whether
                // this branch runs.
                if(!string.IsNullOrEmpty(authName))
                    aclient.GetUserFromSessionAsync(authName);
                else
                   if (callback!=null) callback(null);
                
                
            }
            catch (Exception e)
            {
                Log.Error("Login error --> {0}\n Message: {1}", e.GetType(), e.Message, e.StackTrace);
                NotificationChildWindow wnd = new NotificationChildWindow("Unable to authenticate the user: " + e.Message,
                                                                          "Login error", true, false);
                wnd.Show();
            }
        }

        /// <summary>
        /// Looks up a user by email for adding to a project. The result is a new UserLoginService,
        /// not this one, so the signed-in user's state is never touched. When several users share
        /// the email, only the first returned entity is used.
        /// </summary>
        public void GetUserByEmailForAddNewUser(string userEmail, Action<IUserLoginService> callback)
        {
            try
            {
                TeldeRexDomainContext ctx = MainPage.TeldeRexDomainContext;
                // The query goes through the shared context from MainPage, so a null context
                // throws here and ends in the catch block's message box rather than in the
                // callback.
                LoadOperation<User> loadOp = ctx.Load(ctx.GetUsersByUserEmailQuery(userEmail), false);
                loadOp.Completed += (sender, res) =>
                                        {
                                            if (loadOp.HasError)
                                            {
                                                Log.Error("Login error --> {0}\n Message: {1}",
                                                          loadOp.Error.GetType(), loadOp.Error.Message,
                                                          loadOp.Error.StackTrace);
                                                NotificationChildWindow wnd = new NotificationChildWindow(
                                                    "Unable to load entities: " + loadOp.Error.Message, "User loading",
                                                    true, false);
                                                wnd.Show();
                                                if (callback != null)
                                                    callback(null);
                                                return;
                                            }

                                            // An empty result is not treated as an error: no
                                            // window is shown, and the caller just receives null.
                                            if (loadOp.Entities.Any())
                                            {
                                                User newUser = loadOp.Entities.First();
                                                // The braces below are a plain statement block, not
                                                // an object initializer. The new instance keeps
                                                // IsAuthorized false and UserPassword null, which
                                                // marks it as a looked-up user rather than a
                                                // signed-in one.
                                                UserLoginService s = new UserLoginService();
                                                {
                                                    s.UserEmailAddress = newUser.Email;
                                                    s.UserID = newUser.UserID;
                                                    s.UserName = newUser.Username;
                                                    s.FriendlyName = newUser.FriendlyName;
                                                };
                                                if (callback != null)
                                                    callback(s);
                                            }
                                            else
                                            {
                                                if (callback != null)
                                                    callback(null);
                                            }
                                        };
            }
            catch (Exception e)
            {
                Log.Error("Login error --> {0}\n Message: {1}", e.GetType(), e.Message, e.StackTrace);
                MessageBox.Show("Unable to find a user with such an email");
            }
        }

        public void AddNewUserByEmail(string newUseremail, Action<IUserProjectService> callback)
        {
        }

        /// <summary>
        /// Passes straight through to the mail notifier and gives no completion or error signal
        /// back to the caller.
        /// </summary>
        public void SendNotificationToEmail(string projectName, string userEmailAddress, string userRole, UserManagementActions action)
        {
            SMN.SendMail(projectName,userEmailAddress, userRole, action);
        }

        /// <summary>
        /// Copies the cached name, friendly name and email onto the loaded user entity whose UserID
        /// matches, then submits the whole shared context, including any other pending changes. If
        /// no entity with that UserID is loaded, First throws, and the exception lands in the outer
        /// catch.
        /// </summary>
        public void SaveChangesToDB()
        {
            try
            {

                TeldeRexDomainContext ctx = MainPage.TeldeRexDomainContext;
                ctx.Users.First(base_user => base_user.UserID == UserID).Username = UserName;
                ctx.Users.First(base_user => base_user.UserID == UserID).FriendlyName = FriendlyName;
                ctx.Users.First(base_user => base_user.UserID == UserID).Email = UserEmailAddress;
                ctx.SubmitChanges(op =>
                    {
                        if (op.HasError)
                        {
                            // Marking the error as handled stops the domain context from raising
                            // it again as an exception, after this handler has already reported it
                            // in a window.
                            op.MarkErrorAsHandled();
                            Log.Error("Login error --> {0}\n Message: {1}", op.Error.GetType(), op.Error.Message, op.Error.StackTrace);
                            NotificationChildWindow errWnd = new NotificationChildWindow(
                                "The data has not been submitted\nThe error message is:" + op.Error.Message, "CannotSubmitDataErrorText",
                                true, false);
                            errWnd.Show();
                            return;
                        }
                        // Reaching this point means the submit succeeded, so the user gets a
                        // confirmation window.
                        NotificationChildWindow wnd = new NotificationChildWindow(LocalizationStrings.DataSubmitedText,
                                                                                  LocalizationStrings.DataSubmitedMsgText, true,
                                                                                  false);
                        wnd.Show();
                    }, null);
            }
            catch (Exception e)
            {
                Log.Error("Login error --> {0}\n Message: {1}", e.GetType(), e.Message, e.StackTrace);
                NotificationChildWindow wnd = new NotificationChildWindow(
                    "The data has not been submitted\nThe error message is:" + e.Message, "CannotSubmitDataErrorText",
                    true, false);
                wnd.Show();
            }
        }

        /// <summary>
        /// Submits whatever the shared context holds, but only if no submit is already running; a
        /// call made during a submit does nothing and is not queued. No callback is given, so
        /// errors are not handled here.
        /// </summary>
        public static void SubmitChange()
        {
            TeldeRexDomainContext ctx = MainPage.TeldeRexDomainContext;
            if (!ctx.IsSubmitting)
                ctx.SubmitChanges();

        }

    }

}
