using System.Collections.Generic;
using System.Threading.Tasks;
using Common.IServices;
using Common.Services;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Helpers;

namespace TeldeRex.Services
{
    /// <summary>
    /// Sends the data of a project that is not stored on the server to a list of receivers.
    /// </summary>
    public static class AsyncMockupDataService
    {
        /// <summary>
        /// Images kept only on this machine are uploaded first so the receivers can see them; when any
        /// was uploaded, the open project is serialized again with their new addresses.
        /// </summary>
        public static async Task<RequestResult<string>> SendMockupToReceiverList(IUserProjectService userProjectService, string username, string userComment, IList<string> receiverList, byte[] data)
        {
            if (await userProjectService.ProcessCurrentProjectImages())
            {
                data = userProjectService.GetCurrentProjectData() ?? data;
            }

            var ctx = ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
            return await ctx.ShareMockupData(username, userComment, receiverList, data).ToRequestResult();
        }
    }
}
