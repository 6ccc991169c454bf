 /*
  * Defines asynchronous account lookups: an optional TimeSpan for an optional expiry date, a
  * user's Account by id, and an app setting by key.
  */
 using TeldeRex.RIA.Services.Web;
using System;
using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;

namespace Common.IServices
{
    public interface IAccountService
    {
        Task<TimeSpan?> GetExpirationTime(DateTime? expiredDay);

        Task<Account> GetUserAccount(Guid userId);

        Task<string> GetAppSettingByKey(string key);
    }
}
