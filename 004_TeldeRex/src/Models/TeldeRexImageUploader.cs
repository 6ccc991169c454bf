/*
 * Uploads image bytes through the project subscription service from the service locator, and picks
 * the target folder from the ids given at construction. A non-zero project id takes precedence
 * over the user id. If neither id is set, nothing is uploaded.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Common.IServices;
using Common.Services;
using TeldeRex.ObjectModel;
using Microsoft.Practices.ServiceLocation;

namespace TeldeRex.Models
{
    public class TeldeRexImageUploader : IImageUploader
    {
        private readonly int _projectId;
        private readonly System.Guid _userId;

        public TeldeRexImageUploader(int projectId, System.Guid userId)
        {
            _projectId = projectId;
            _userId = userId;
        }

        /// <summary>
        /// Resolved from the service locator again on every access, not cached in a field.
        /// </summary>
        private IProjectSubscriptionService ProjectSubscriptionService
        {
            get { return ServiceLocator.Current.GetInstance<IProjectSubscriptionService>(); }
        }

        [SuppressMessage("Microsoft.Async", "REC40:AsyncVoidMethod", Justification = "KMY-6192; Async call will be made from UI event handler, so no need to await.")]
        public async Task<string> Upload(string fileName, byte[] data)
        {
            // A project id of 0 is treated as no project, so a non-zero project id wins even when
            // a user id is also set.
            if (_projectId != 0)
            {
                var result = await ProjectSubscriptionService.UploadImageToProjectFolder(_projectId, fileName, data);
                return result.Result;
            }
            // Only reached when the project id is 0; the image goes to the user's folder.
            if (_userId != System.Guid.Empty)
            {
                var result = await ProjectSubscriptionService.UploadImageToUserFolder(_userId, fileName, data);
                return result.Result;
            }
            // Both ids are unset (0 and Guid.Empty), so the method returns null without calling
            // the service.
            return null;
        }
    }
}
