// Stand-in for the program's accounts service: the users, their sign-in at the site (AuthenticationService.asmx), the
// activation link of a new account, the newsletter list (AuthenticationHelperService.asmx AddNewSubscriber) and the
// account operations of the RIA domain service. Sign-in with Google is an outside provider: it finds no user here.
// The client checks the password itself (the server stores the hash it is given and hands it back), and the
// server checks it again before it opens a login.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Common.Helpers;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using TeldeRex.RIA.Services.Web.DTO;

namespace Server
{
    public sealed partial class Store
    {
        public readonly List<UserDTO> Users = new List<UserDTO>();

        /// <summary>The key of each activation link sent, with the user it activates.</summary>
        public readonly Dictionary<string, Guid> ActivationKeys = new Dictionary<string, Guid>();

        /// <summary>The logins opened at the site (the value the client keeps in its UserLogin cookie), with the user name.</summary>
        public readonly Dictionary<string, string> Logins = new Dictionary<string, string>();

        /// <summary>The newsletter list: the addresses subscribed.</summary>
        public readonly List<string> Subscribers = new List<string>();

        /// <summary>The user by name (any case) or e-mail; null when there is none.</summary>
        public UserDTO FindUser(string login)
        {
            return Users.FirstOrDefault(u => string.Equals(u.UserName, login, StringComparison.OrdinalIgnoreCase)
                || string.Equals(u.Email, login, StringComparison.OrdinalIgnoreCase));
        }
    }

    public sealed class AccountOperations : DomainOperations
    {
        /// <summary>The plan every user is on: billing stands in unpaid, so nobody leaves the free plan.</summary>
        public const string FreePlanName = "Free Plan";
        public const int FreePlanMaxScreens = 5;

        public UserDTO GetUserByLogin(string login, bool setActivity, bool getDetails)
        {
            UserDTO user = Store.FindUser(login);
            if (user == null)
                return null;
            if (setActivity)
                user.UserDetailsDTO.LastActivityDate = DateTime.Now;
            return Copy(user, getDetails);
        }

        public string ValidateUserDataForSignUp(string userName, string userEmail)
        {
            if (Store.Users.Any(u => string.Equals(u.UserName, userName, StringComparison.OrdinalIgnoreCase)))
                return "DuplicateUserName";
            if (Store.Users.Any(u => string.Equals(u.Email, userEmail, StringComparison.OrdinalIgnoreCase)))
                return "DuplicateEmail";
            return null;
        }

        public UserDTO CreateNewUser(string userName, string password, string email, bool isSubscribed, bool sendConfirmation)
        {
            if (ValidateUserDataForSignUp(userName, email) != null)
                throw new InvalidOperationException("A user with this name or e-mail exists already.");
            var user = new UserDTO
            {
                UserId = Guid.NewGuid(),
                UserName = userName,
                UserPassword = password,
                Email = email,
                UserDetailsDTO = new UserDetailsDTO
                {
                    AllowArchivation = true,
                    AllowCollaboration = true,
                    AllowExport = true,
                    AllowFtpBackup = true,
                    AllowLoad = true,
                    AllowSaveAs = true,
                    AllowSubversion = true,
                    MaxScreensCount = FreePlanMaxScreens,
                    UserPricePlanName = FreePlanName,
                    RegistrationnDate = DateTime.Now
                }
            };
            Store.Users.Add(user);
            if (sendConfirmation)
                SendConfirmationEmail(user.UserId);
            return Copy(user, false);
        }

        /// <summary>Mails the user a link that activates the account when followed.</summary>
        public bool SendConfirmationEmail(Guid userId)
        {
            UserDTO user = Store.Users.FirstOrDefault(u => u.UserId == userId);
            if (user == null)
                return false;
            string key = Guid.NewGuid().ToString("N");
            Store.ActivationKeys[key] = userId;
            Outbox.Send(user.Email, "Activate your account",
                "Hello " + user.UserName + ", follow this link to activate your account: " + SiteAddress + "Account/Activate?key=" + key);
            return true;
        }

        /// <summary>Gives the user a new password and mails it; false for an unknown address.</summary>
        public bool RestoreUserPassword(string userEmail)
        {
            UserDTO user = Store.Users.FirstOrDefault(u => string.Equals(u.Email, userEmail, StringComparison.OrdinalIgnoreCase));
            if (user == null)
                return false;
            string password = Guid.NewGuid().ToString("N").Substring(0, 8);
            user.UserPassword = PasswordHash.CreateHash(password);
            Outbox.Send(user.Email, "Your new password", "Hello " + user.UserName + ", your new password is: " + password);
            return true;
        }

        /// <summary>Google sign-in is an outside provider that cannot be reached here: no user is found.</summary>
        public UserDTO ValifateSocialUser(string code)
        {
            return null;
        }

        /// <summary>Takes the user's own data; the rights and limits stay the server's.</summary>
        public bool SaveUserChanges(UserDTO userDTO)
        {
            UserDTO user = Store.Users.FirstOrDefault(u => u.UserId == userDTO.UserId);
            if (user == null)
                return false;
            user.UserName = userDTO.UserName;
            user.NickName = userDTO.NickName;
            user.Email = userDTO.Email;
            user.Color = userDTO.Color;
            user.UserPassword = userDTO.UserPassword;
            user.IsInformed = userDTO.IsInformed;
            return true;
        }

        public bool ChangeUserColor(Guid userId, int color)
        {
            UserDTO user = Store.Users.FirstOrDefault(u => u.UserId == userId);
            if (user == null)
                return false;
            user.Color = color;
            return true;
        }

        private static UserDTO Copy(UserDTO user, bool withDetails)
        {
            return new UserDTO
            {
                UserId = user.UserId,
                UserName = user.UserName,
                UserPassword = user.UserPassword,
                NickName = user.NickName,
                Email = user.Email,
                Color = user.Color,
                IsActivated = user.IsActivated,
                IsInformed = user.IsInformed,
                UserDetailsDTO = withDetails ? user.UserDetailsDTO : null
            };
        }
    }

    /// <summary>The site's sign-in (AuthenticationService.asmx): a login is a key the client keeps in its cookie.</summary>
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public sealed class AuthenticationService
    {
        private readonly Store store;

        public AuthenticationService(Store store)
        {
            this.store = store;
        }

        /// <summary>Opens a login for the user; empty for an unknown user or a wrong password.</summary>
        [OperationContract(Action = "http://tempuri.org/SignIn")]
        public string SignIn(string userName, string password, bool createPersistentCookie)
        {
            lock (store)
            {
                UserDTO user = store.FindUser(userName);
                if (user == null || !PasswordHash.ValidatePassword(password, user.UserPassword))
                    return "";
                string login = Guid.NewGuid().ToString("N");
                store.Logins[login] = user.UserName;
                return login;
            }
        }

        /// <summary>The user name of the login the cookie holds; empty when it is no open login.</summary>
        [OperationContract(Action = "http://tempuri.org/LoadUser")]
        public string LoadUser(string cookies)
        {
            lock (store)
            {
                string userName;
                return cookies != null && store.Logins.TryGetValue(cookies, out userName) ? userName : "";
            }
        }

        /// <summary>The request names no login (the client sends no cookie with it), so none can be closed.</summary>
        [OperationContract(Action = "http://tempuri.org/SignOut")]
        public void SignOut()
        {
        }
    }

    /// <summary>AuthenticationHelperService.asmx.</summary>
    [ServiceContract(Namespace = "http://tempuri.org/")]
    public sealed partial class AuthenticationHelperService
    {
        private readonly Store store;
        private readonly Outbox outbox;

        public AuthenticationHelperService(Store store, Outbox outbox)
        {
            this.store = store;
            this.outbox = outbox;
        }

        /// <summary>Puts the address on the newsletter list and mails it a welcome.</summary>
        [OperationContract(Action = "http://tempuri.org/AddNewSubscriber")]
        public bool AddNewSubscriber(string email, Guid? userId)
        {
            lock (store)
            {
                if (!store.Subscribers.Contains(email, StringComparer.OrdinalIgnoreCase))
                    store.Subscribers.Add(email);
            }
            outbox.Send(email, "Newsletter", "The address " + email + " is subscribed to the newsletter.");
            return true;
        }
    }

    public static class Accounts
    {
        /// <summary>
        /// The activation link of the mail (GET /Account/Activate?key=...) and the page the Google sign-in button opens,
        /// which cannot reach Google.
        /// </summary>
        public static void Map(WebApplication app)
        {
            app.MapGet("/GoogleAccount/LogOn", () => Results.Text("Sign-in with Google is not available: this server cannot reach Google. Sign in with your user name and password."));
            app.MapGet("/Account/Activate", (string key, Store store) =>
            {
                lock (store)
                {
                    Guid userId;
                    UserDTO user = store.ActivationKeys.TryGetValue(key ?? "", out userId) ? store.Users.FirstOrDefault(u => u.UserId == userId) : null;
                    if (user == null)
                        return Results.NotFound("This activation link is not known.");
                    user.IsActivated = true;
                    store.ActivationKeys.Remove(key);
                    return Results.Text("The account '" + user.UserName + "' is activated: sign in from the program.");
                }
            });
        }
    }
}
