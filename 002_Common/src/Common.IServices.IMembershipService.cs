 using TeldeRex.RIA.Services.Web.DTO;
using System;
using System.Threading.Tasks;

namespace Common
{
    /// <summary>
    /// Mirrors the ASP.NET membership status enum so the client can use the same values; the member
    /// order must stay the same.
    /// </summary>
    [System.Runtime.CompilerServices.TypeForwardedFromAttribute("System.Web, Version=2.0.0.0, Culture=Neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public enum MembershipCreateStatus
    {
        Success,

        InvalidUserName,

        InvalidPassword,

        InvalidQuestion,

        InvalidAnswer,

        InvalidEmail,

        DuplicateUserName,

        DuplicateEmail,

        UserRejected,

        InvalidProviderUserKey,

        DuplicateProviderUserKey,

        ProviderError,

        /// <summary>
        /// The service gave no status, e.g. the request failed
        /// </summary>
        Unknown,

        /// <summary>
        /// The confirmation e-mail could not be sent
        /// </summary>
        EmailSending,

        BadParameter = InvalidUserName
    }
}

namespace Common.IServices
{
    /// <summary>
    /// Client-side sign-in and registration contract covering password, social and saved-session
    /// logins.
    /// </summary>
    public interface IMembershipService
    {
        byte MinPasswordLength { get; }

        /// <summary>
        /// Returns the user when the credentials match.
        /// </summary>
        Task<UserDTO> ValidateUser(string userName, string password);

        /// <summary>
        /// code is the authorization code from the social provider; keepMeLogged controls whether
        /// the session persists.
        /// </summary>
        Task<bool> ValidateSocialUser(string code, bool keepMeLogged);

        /// <summary>
        /// Completes true only when a stored session restored a signed-in user.
        /// </summary>
        Task<bool> LoadUserFromSession();

        Task<string> GetCanonicalUsername(string userName);

        /// <summary>
        /// The outcome is reported through the callback as a MembershipCreateStatus value, not as
        /// an exception.
        /// </summary>
        void CreateUser(string userName, string password, string email, bool isSubscribed, Action<MembershipCreateStatus> callback);

        void ChangePassword(string userName, string oldPassword, string newPassword, Action<bool> callback);

        void UpdateUser(string userName);

        /// <summary>
        /// Final step shared by every login path; saveUser decides whether the user is stored for
        /// LoadUserFromSession, for which the server opens a login only with the user's password.
        /// </summary>
        Task<bool> FinishAuthentication(UserDTO user, bool keepMeLogged, bool saveUser, string password = null);
    }
}
