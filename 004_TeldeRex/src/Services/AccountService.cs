using System;
using System.Threading.Tasks;
using Common.IServices;
using TeldeRex.Helpers;
using TeldeRex.RIA.Services.Web;
using Microsoft.Practices.ServiceLocation;

namespace TeldeRex.Services
{
    public class AccountService : IAccountService
    {
        /// <summary>
        /// Resolved from the service locator on each access rather than stored.
        /// </summary>
        private TeldeRexDomainContext Ctx
        {
            get { return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx; }
        }

        /// <summary>
        /// The server measures the time left; null also when it could not answer.
        /// </summary>
        public async Task<TimeSpan?> GetExpirationTime(DateTime? expiredDay)
        {
            if (expiredDay == null)
            {
                return null;
            }

            var result = await Ctx.GetExpirationTime(expiredDay).ToRequestResult();
            return result.Result;
        }

        /// <summary>
        /// Null when the user has no account or the server could not answer.
        /// </summary>
        public async Task<Account> GetUserAccount(Guid userId)
        {
            var result = await Ctx.GetUserAccountByUserId(userId).ToRequestResult();
            return result.Result;
        }

        public async Task<string> GetAppSettingByKey(string key)
        {
            var result = await Ctx.GetAppSetting(key).ToRequestResult();
            return result.Result;
        }
    }
}
