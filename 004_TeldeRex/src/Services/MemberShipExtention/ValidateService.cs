/*
 * Checks user credentials and sign-up data against the server. Sign-in compares the entered
 * password with the stored hash through PasswordHash, and social sign-in forwards a code to the
 * domain context. Sign-up validation turns the server's reply string into a MembershipCreateStatus
 * delivered through a callback.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel.DomainServices.Client;
using Microsoft.Practices.ServiceLocation;
using Common;
using Common.Helpers;
using Common.IServices;
using Common.Models;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Helpers;

namespace TeldeRex.Services.MemberShipExtention
{
    public class ValidateService
    {

        /// <summary>
        /// Both properties resolve their service from the ServiceLocator on every access, so this
        /// class caches no instance.
        /// </summary>
        TeldeRexDomainContext DomainContext
        {
            get
            {
                var serviceDom = ServiceLocator.Current.GetInstance<IDomainContextService>();
                return serviceDom.Ctx;
            }
        }

        IUserModelService UserDomainService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IUserModelService>();
            }
        }
     
        /// <summary>
        /// Returns null for a failed lookup, a missing user or a wrong password alike, so callers
        /// cannot tell these cases apart.
        /// </summary>
        public async System.Threading.Tasks.Task<UserDTO> ValidateSignInUser(string userName, string password)
        {
            var result = await UserDomainService.GetUserByLogin(userName, true, true);
            if (result != null && result.Successful && result.Result != null)
            {
                // Go to encryption check later to avoid unwanted reveal of user existance
                return PasswordHash.ValidatePassword(password, result.Result.UserPassword) ? result.Result : null;
            }
            return null;

        }

        public System.Threading.Tasks.Task<RequestResult<UserDTO>> ValifateSocialUser(string code)
        {
            return DomainContext.ValifateSocialUser(code).ToRequestResult();
        }

        /// <summary>
        /// The server answers with a string: null or empty means valid, "DuplicateEmail" and
        /// "DuplicateUserName" map to the matching status, and any other value invokes no callback.
        /// </summary>
        public void ValidateSignUpUserData(string userName, string email, Action<MembershipCreateStatus> validateresult)
        {
            DomainContext.ValidateUserDataForSignUp(userName, email, (operation =>
            {
                if (operation.HasError)
                {
                        // Marking the error as handled keeps the failed operation from being
                        // raised as an exception; the caller sees ProviderError instead.
                        operation.MarkErrorAsHandled();
                        validateresult.Invoke(MembershipCreateStatus.ProviderError);
                }
                else
                {
                    if (string.IsNullOrEmpty(operation.Value))
                    {
                        validateresult.Invoke(MembershipCreateStatus.Success);
                    }
                    else if (operation.Value.Equals("DuplicateEmail"))
                    {
                        validateresult.Invoke(MembershipCreateStatus.DuplicateEmail);
                    }
                    else if (operation.Value.Equals("DuplicateUserName"))
                    {
                        validateresult.Invoke(MembershipCreateStatus.DuplicateUserName);
                    }
                }
            }),this);
        }
    }
}
