using System;
using System.Threading.Tasks;
using Common;
using Common.Assets.Resources;
using Common.Models;
using Common.IServices;
using static Common.ProjectInfo;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.Dialogs;
using TeldeRex.ObjectModel;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ViewModel;
using System.Text;
using NLog;
using System.Windows;

namespace TeldeRex.Models
{
    public partial class UserProjectService : IUserProjectService
    {
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        private TeldeRexDomainContext Context
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
            }
        }

        public async Task<RequestResult<ProjectItemDTO>> CreateNewProject(
            Guid ownerID,
            byte[] projectData,
            bool startEditor)
        {
            var tcs = new TaskCompletionSource<DialogResult>();
            var confirmationWindow = new AddNewProjectPopup();
            
            // The dialog result is read when the popup closes, and the await below resumes only
            // after that.
            confirmationWindow.Closed += (sender, args) => tcs.SetResult(confirmationWindow.DialogResult);
            confirmationWindow.Show();

            DialogResult result = await tcs.Task;

            // Any result other than OK returns null rather than a failed result; callers must
            // handle null.
            if (result != DialogResult.OK)
            {
                return null;
            }

            return await this.CreateNewProject(projectData, startEditor, confirmationWindow.ProjectName);
        }

        public async Task<RequestResult<ProjectItemDTO>> CreateNewProject(byte[] projectData, bool startEditor, string args)
        {
            // An empty or null name also yields null, not an error result.
            if (string.IsNullOrEmpty(args))
            {
                return null;
            }

            try
            {
                // A null projectData is replaced by the UTF-8 bytes of the empty-project resource.
                byte[] dataToSave = projectData ?? Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject);
                ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
                RequestResult<ProjectItemDTO> result = await this.CreatNewProject(
                    args,
                    UserInformation.CurrentUserModel.UserId,
                    dataToSave);

                // The project is loaded into the editor only on request and on a successful result
                // with data.
                if (startEditor && result.Successful && result.Result != null)
                {
                    UserInformation.UpdateProjectList(result.Result);
                    ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadProjectFromDataBase(result.Result.Id, true, false, null);
                }

                // If an exception is thrown, this close is skipped and the loader stays visible;
                // the method then returns null.
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                return result;
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Something is going wrong with CreateNewProject", ex);
            }

            return null;
        }

        public byte[] GetCurrentProjectData()
        {
            // Null is returned when the editor is not yet initialized, not in editor mode, or the
            // project is empty.
            if (!MainPageViewModel.Instance.EditorMainPageViewModel.Initialized.IsCompleted)
            {
                return null;
            }

            if (ProjectViewModel.Instance.ViewMode.ModeType != ModeType.Editor)
            {
                return null;
            }

            // Refresh must precede the IsEmpty check and serialization so both see current editor
            // content.
            ProjectViewModel.Instance.RefreshProject();

            if (ProjectViewModel.Instance.Project.IsEmpty)
            {
                return null;
            }

            byte[] dataToSave = Serializer.ToBytes(ProjectViewModel.Instance.Project);

            return dataToSave;
        }

        public async Task<bool> ProcessCurrentProjectImages()
        {
            var imageUploader = new TeldeRexImageUploader(ProjectViewModel.Instance.ProjectId, UserInformation.CurrentUserModel.UserId);
            var imageProcessor = new ImageProcessor(imageUploader);
            return await imageProcessor.UploadImages(ProjectViewModel.Instance.Project);
        }
    }
}
