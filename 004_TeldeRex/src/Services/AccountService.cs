using Common.IServices;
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
    }
}
