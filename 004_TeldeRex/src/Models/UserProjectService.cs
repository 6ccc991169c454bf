/*
 * Creates, stores and fetches a user's projects on the server, and extracts the open project for
 * saving or image upload. Creation runs in steps: the first CreateNewProject asks for a name in a
 * popup. The string overload then sends the data under the current user's id while a loader is
 * shown, and can open the result in the editor; CreatNewProject performs the server call. The
 * other methods forward to one domain-context operation, while GetCurrentProjectData and
 * ProcessCurrentProjectImages read ProjectViewModel.Instance instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Common;
using Common.Assets.Resources;
using Common.Models;
using Common.IServices;
using static Common.ProjectInfo;
using Common.Services;
using Common.StaticInformation;
using TeldeRex.Dialogs;
using TeldeRex.Helpers;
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

        /// <summary>
        /// Looked up on each access, so every call uses the context currently registered.
        /// </summary>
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
            // The popup's Closed event completes the task with its DialogResult, turning the
            // dialog into an awaitable step. The handler is attached before Show so that the close
            // which ends the dialog is caught.
            var tcs = new TaskCompletionSource<DialogResult>();
            var confirmationWindow = new AddNewProjectPopup();
            
            confirmationWindow.Closed += (sender, args) => tcs.SetResult(confirmationWindow.DialogResult);
            confirmationWindow.Show();

            DialogResult result = await tcs.Task;

            // Any result other than OK returns null rather than a failed RequestResult, so callers
            // must test for null as well as Successful.
            if (result != DialogResult.OK)
            {
                return null;
            }

            return await this.CreateNewProject(projectData, startEditor, confirmationWindow.ProjectName);
        }

        public async Task<RequestResult<ProjectItemDTO>> CreateNewProject(byte[] projectData, bool startEditor, string args)
        {
            // A null or empty name ends here with null, before the loader is shown or the server
            // is called.
            if (string.IsNullOrEmpty(args))
            {
                return null;
            }

            try
            {
                // When no bytes are supplied, the project starts from the UTF-8 encoding of the
                // EmptyProject resource string.
                byte[] dataToSave = projectData ?? Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject);
                ServiceLocator.Current.GetInstance<ILoadersService>().ShowTeldeRexLoader(false);
                RequestResult<ProjectItemDTO> result = await this.CreatNewProject(
                    args,
                    UserInformation.CurrentUserModel.UserId,
                    dataToSave);

                // The editor opens only when asked and when the server returned a project. The
                // project list is updated first, then the project is loaded from the database by
                // its new id.
                if (startEditor && result.Successful && result.Result != null)
                {
                    UserInformation.UpdateProjectList(result.Result);
                    ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadProjectFromDataBase(result.Result.Id, true, false, null);
                }

                // If an exception is thrown, this close is skipped and the loader is closed in the
                // catch; the method then returns null.
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
                return result;
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Something is going wrong with CreateNewProject", ex);
                ServiceLocator.Current.GetInstance<ILoadersService>().CloseTeldeRexLoader(false);
            }

            return null;
        }

        public Task<RequestResult<ProjectItemDTO>> SaveToDB(int projectId, byte[] data, string comment)
        {
            return this.Context.UpdateProjectData(projectId, data, comment).ToRequestResult();
        }

        /// <summary>
        /// Sends the name, owner and data to the server's CreateProject. The DTO overload below
        /// calls a different operation, CreateNewProject.
        /// </summary>
        public Task<RequestResult<ProjectItemDTO>> CreatNewProject(string projectName, Guid ownerID, byte[] projectData)
        {
            return this.Context.CreateProject(projectName, ownerID, projectData).ToRequestResult();
        }

        public Task<RequestResult<ProjectItemDTO>> CreateNewProject(NewProjectDTO dto)
        {
            return this.Context.CreateNewProject(dto).ToRequestResult();
        }

        public Task<RequestResult<ProjectItemDTO>> GetProject(int projectId)
        {
            return this.Context.GetProject(projectId).ToRequestResult();
        }

        public Task<RequestResult<bool>> DeleteProject(int projectId)
        {
            return this.Context.DeleteProject(projectId).ToRequestResult();
        }

        public Task<RequestResult<bool>> ArchiveProject(int projectId)
        {
            return this.Context.ArchiveProject(projectId).ToRequestResult();
        }

        public Task<RequestResult<bool>> UnzipProject(int projectId)
        {
            return this.Context.UnzipArchive(projectId).ToRequestResult();
        }

        public Task<RequestResult<IEnumerable<ProjectItemDTO>>> GetProjectsByUserId(Guid userId)
        {
            return this.Context.GetProjectsByUser(userId).ToRequestResult();
        }

        public Task<RequestResult<IEnumerable<ProjectItemDTO>>> GetTeamsProjectsByUserId(Guid userId)
        {
            return this.Context.GetTeamsProjectsByUser(userId).ToRequestResult();
        }

        public Task<RequestResult<ProjectDataDTO>> GetProjectData(int projectId)
        {
            return this.Context.GetProjectData(projectId).ToRequestResult();
        }

        public Task<RequestResult<ProjectDataDTO>> GetPublicProjectData(string link)
        {
            return this.Context.GetPublicProjectData(link).ToRequestResult();
        }

        public Task<RequestResult<bool>> SaveFtpSettings(int projectId, FtpSettingsDTO ftpSettings)
        {
            return this.Context.SaveFtpSettings(projectId, ftpSettings).ToRequestResult();
        }

        public Task<RequestResult<bool>> RenameProject(int projectId, string name)
        {
            return this.Context.RenameProject(projectId, name).ToRequestResult();
        }

        public Task<RequestResult<ChatUserDTO>> GetChatUserByLogin(string login, int projectId)
        {
            return this.Context.GetChatUserBydLogin(login, projectId).ToRequestResult();
        }

        public byte[] GetCurrentProjectData()
        {
            // Returns null in three cases: the editor page has not finished initializing, the view
            // is not in Editor mode, or the refreshed project is empty.
            if (!MainPageViewModel.Instance.EditorMainPageViewModel.Initialized.IsCompleted)
            {
                return null;
            }

            if (ProjectViewModel.Instance.ViewMode.ModeType != ModeType.Editor)
            {
                return null;
            }

            // The refresh must run before the IsEmpty check and serialization so that both see the
            // same refreshed project.
            ProjectViewModel.Instance.RefreshProject();

            if (ProjectViewModel.Instance.Project.IsEmpty)
            {
                return null;
            }

            return Serializer.ToBytes(ProjectViewModel.Instance.Project);
        }

        public async Task<bool> ProcessCurrentProjectImages()
        {
            // The uploader is tied to the current project's id and the current user's id. The
            // returned bool is whatever UploadImages reports for the whole project.
            var imageUploader = new TeldeRexImageUploader(ProjectViewModel.Instance.ProjectId, UserInformation.CurrentUserModel.UserId);
            var imageProcessor = new ImageProcessor(imageUploader);
            return await imageProcessor.UploadImages(ProjectViewModel.Instance.Project);
        }
    }
}
