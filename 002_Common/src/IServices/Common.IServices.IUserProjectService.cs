/*
 * Stores and fetches projects: saving data with a comment, creating, reading, deleting, archiving,
 * unzipping and renaming. It also lists projects by owner or team, reads data by id or public
 * link, and handles FTP settings and chat users. Each server call returns a Task of RequestResult.
 * GetCurrentProjectData returns the current project's bytes at once, and
 * ProcessCurrentProjectImages returns a plain bool task.
 */
using TeldeRex.RIA.Services.Web.Data;
using TeldeRex.RIA.Services.Web.DTO;
using System;
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;
using Common.Services;

namespace Common.IServices
{
    public interface IUserProjectService
    {
        Task<RequestResult<ProjectItemDTO>> SaveToDB(int projectId, byte[] data, string comment);

        Task<RequestResult<ProjectItemDTO>> CreatNewProject(string projectName, Guid ownerID, byte[] projectData);

        Task<RequestResult<ProjectItemDTO>> GetProject(int projectId);

        Task<RequestResult<bool>> DeleteProject(int projectId);

        Task<RequestResult<bool>> ArchiveProject(int projectId);

        Task<RequestResult<bool>> UnzipProject(int projectId);

        Task<RequestResult<IEnumerable<ProjectItemDTO>>> GetProjectsByUserId(Guid userId);

        Task<RequestResult<IEnumerable<ProjectItemDTO>>> GetTeamsProjectsByUserId(Guid userId);

        Task<RequestResult<ProjectDataDTO>> GetProjectData(int projectId);

        Task<RequestResult<ProjectDataDTO>> GetPublicProjectData(string link);

        Task<RequestResult<bool>> SaveFtpSettings(int projectId, FtpSettingsDTO ftpSettings);

        Task<RequestResult<bool>> RenameProject(int projectId, string name);

        /// <summary>
        /// Together with CreatNewProject, the three CreateNewProject overloads take owner and data
        /// with an editor flag, data with an editor flag and an args string, or a NewProjectDTO.
        /// </summary>
        Task<RequestResult<ProjectItemDTO>> CreateNewProject(Guid ownerID, byte[] projectData, bool startEditor);

        Task<RequestResult<ProjectItemDTO>> CreateNewProject(byte[] projectData, bool startEditor, string args);

        Task<RequestResult<ProjectItemDTO>> CreateNewProject(NewProjectDTO dto);

        Task<RequestResult<ChatUserDTO>> GetChatUserByLogin(string login, int projectId);

        byte[] GetCurrentProjectData();

        Task<bool> ProcessCurrentProjectImages();
    }
}
