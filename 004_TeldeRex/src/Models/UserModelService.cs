using System.Windows;
using Common.Assets.Resources;
using Common.Services;
using Common.StaticInformation;
using Common.IServices;
using TeldeRex.Helpers;
using TeldeRex.RIA.Services.Web;
using Microsoft.Practices.ServiceLocation;

namespace TeldeRex.Models
{
    using CommonWebService.Helpers;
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
            // The authentication service logs out first; the cookie is cleared only inside the
            // browser, since out of browser there is no page cookie.
            AuthenticationServiceFactory.LogOut(this);

            if (!Application.Current.IsRunningOutOfBrowser)
            {
                CookiesHelper.Delete(ApplicationStringsResources.CookiesName); 
            }
        }

        public void SetColor(int color, RequestResultCallback<bool> callback)
        {
            var loadOp = this.Context.ChangeUserColor(UserInformation.CurrentUserModel.UserId, color);
            // The local colour and collaboration notice are updated only when a callback is given,
            // and then even if the server call failed.
            loadOp.Completed += (o, e) =>
                {
                    if (callback == null)
                    {
                        return;
                    }

                    UserInformation.CurrentUserModel.Color = color;
                    CollaborationCommon.NotifyColorChangeReceive(color);
                    // The result carries the server value and success as !HasError.
                    callback(new RequestResult<bool>(loadOp.Value, !loadOp.HasError));
                };
        }
    }
}
