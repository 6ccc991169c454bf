/*
 * Contract for the signed-in user: identity fields, login and logout, user lookups, email notices
 * and saving. Asynchronous results arrive through callbacks typed as this same interface.
 */
using System;

namespace Common.Services
{

    public interface IUserLoginService
    {
        bool IsAuthorized { get; set; }
        Guid UserID { get; set; }
        string UserName { get; set; }
        string FriendlyName { get; set; }
        string UserPassword { get; set; }
        string UserEmailAddress { get; set; }

        void Login(string login, string password, bool keeplogged, Action<IUserLoginService> callback);
        void Logout();
        void GetUserByLogin(Action<IUserLoginService> callback);
        void LoadUser(Action<IUserLoginService> callback);
        void GetUserByEmailForAddNewUser(string userEmail, Action<IUserLoginService> callback);
        /// <summary>
        /// The action argument is a UserManagementActions value, passed alongside the project name
        /// and the role text.
        /// </summary>
        void SendNotificationToEmail(string projectName, string userEmailAddress, string userRole, UserManagementActions action);
        void SaveChangesToDB();
    }
}
