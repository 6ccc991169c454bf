/*
 * Account operations for the signed-in user, built on the domain context taken from the service
 * locator. Most methods forward their arguments to one server operation and return its
 * RequestResult task. SetColor instead reports through a callback, and Logout combines the
 * authentication service with cookie removal. UserInformation.CurrentUserModel is the shared
 * state: it supplies the user id and is updated after a successful colour change.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using Common.Assets.Resources;
using Common.Services;
using Common.StaticInformation;
using Common.IServices;
using TeldeRex.Helpers;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using Microsoft.Practices.ServiceLocation;

namespace TeldeRex.Models
{
    using static CommonWebService.ServiceFactory;

    public class UserModelService : IUserModelService
    {
        private TeldeRexDomainContext Context
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
            }
        }

        public void Logout()
        {
            AuthenticationServiceFactory.LogOut(this);

            // The cookie named by CookiesName is deleted only when the application runs inside the
            // browser; out-of-browser runs skip it.
            if (!Application.Current.IsRunningOutOfBrowser)
            {
                CookiesHelper.Delete(ApplicationStringsResources.CookiesName); 
            }
        }

        public void SetColor(int color, RequestResultCallback<bool> callback)
        {
            // Returns as soon as the request is sent, and all result handling happens in the
            // Completed handler.
            var loadOp = this.Context.ChangeUserColor(UserInformation.CurrentUserModel.UserId, color);
            // The local colour and collaboration notice are updated only when a callback is given,
            // and only if the server call succeeded.
            loadOp.Completed += (o, e) =>
                {
                    if (loadOp.HasError)
                    {
                        // Marking the error handled keeps WCF RIA Services from raising it as an
                        // exception after Completed. The failure is reported through the
                        // callback's success flag instead.
                        loadOp.MarkErrorAsHandled();
                    }

                    if (callback == null)
                    {
                        return;
                    }

                    if (!loadOp.HasError)
                    {
                        UserInformation.CurrentUserModel.Color = color;
                        CollaborationCommon.NotifyColorChangeReceive(color);
                    }
                    // Reports loadOp.Value with success set to false on error, so callers should
                    // read the flag before the value.
                    callback(new RequestResult<bool>(loadOp.Value, !loadOp.HasError));
                };
        }

        /// <summary>
        /// Sends the signed-in user's account data as the client holds it; rights and limits stay the
        /// server's.
        /// </summary>
        public Task<RequestResult<bool>> SaveChangesToDB()
        {
            // Builds the DTO field by field from the cached user model, so whatever
            // CurrentUserModel holds at this moment is what gets sent.
            var user = UserInformation.CurrentUserModel;
            var userDTO = new UserDTO
                              {
                                  UserId = user.UserId,
                                  UserName = user.Name,
                                  UserPassword = user.Password,
                                  NickName = user.NickName,
                                  Email = user.Email,
                                  Color = user.Color,
                                  IsActivated = user.IsActivated,
                                  IsInformed = user.IsInformed
                              };
            return this.Context.SaveUserChanges(userDTO).ToRequestResult();
        }

        public Task<RequestResult<UserDTO>> GetUserByLogin(string login, bool setActivity, bool getDetails = false)
        {
            // Both flags go to the server unchanged, and getDetails defaults to false.
            return this.Context.GetUserByLogin(login, setActivity, getDetails).ToRequestResult();
        }

        public Task<RequestResult<bool>> RestoreuserPassword(string userEmail)
        {
            return this.Context.RestoreUserPassword(userEmail).ToRequestResult();
        }

        public Task<RequestResult<bool>> SendConfirmationEmail(Guid userid)
        {
            return this.Context.SendConfirmationEmail(userid).ToRequestResult();
        }

        public Task<RequestResult<UserDTO>> CreateNewuser(string userName, string password, string email, bool isSubscribed, bool sendConfirmation = false)
        {
            return this.Context.CreateNewUser(userName, password, email, isSubscribed, sendConfirmation).ToRequestResult();
        }
    }
}
