/*
 * Handles user operations: logout, setting a color through a callback, saving changes, lookup by
 * login, password restore, sending a confirmation e-mail, and creating a user.
 */
namespace Common.IServices
{
    using System;
    using System.Threading.Tasks;

    using Common.Services;

    using TeldeRex.RIA.Services.Web;
    using TeldeRex.RIA.Services.Web.DTO;


    /// <summary>
    /// Interface for UserModel Srevice
    /// </summary>
    public interface IUserModelService
    {
        void Logout();

        void SetColor(int color, RequestResultCallback<bool> callback);

        Task<RequestResult<bool>> SaveChangesToDB();

        /// <summary>
        /// setActivity must be given on each lookup, and getDetails defaults to false.
        /// </summary>
        Task<RequestResult<UserDTO>> GetUserByLogin(string login, bool setActivity, bool getDetails = false);

        Task<RequestResult<bool>> RestoreuserPassword(string userEmail);

        Task<RequestResult<bool>> SendConfirmationEmail(Guid userid);

        /// <summary>
        /// sendConfirmation defaults to false, and the created user comes back as a UserDTO.
        /// </summary>
        Task<RequestResult<UserDTO>> CreateNewuser(string userName, string password, string email, bool isSubscribed, bool sendConfirmation = false);
    }
}
