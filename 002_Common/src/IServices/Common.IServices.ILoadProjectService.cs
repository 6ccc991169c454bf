/*
 * Defines the ways a project reaches the editor: from a template, a stream, the previous session,
 * the database by id, a byte array, the file system, or as an empty project.
 * LoadedProjectInformation exposes a ProjectInfoModel for the loaded project.
 */
namespace Common.IServices
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using TeldeRex.RIA.Services.Web.DTO;
    using Models;




    public interface ILoadProjectService
    {
        ProjectInfoModel LoadedProjectInformation { get; }

        void LoadTemplate(string projectName, Action<LoadedProjectResultModel> loadProjectCallback);

        void LoadProjectFromStream(string fileName, Stream filestream);

        void LoadPreviouseSession();

        void LoadProjectFromDataBase(int projectId, bool startProject, bool startCollaboration, Action<LoadedProjectResultModel> loadProjectCallback);

        Task<bool> LoadProjectFromBinaryArray(ProjectModel project, byte[] data, bool startProject, bool startCollaboration);

        void LoadProjectFromFileSystem();

        void LoadEmptyProject();

        void StartProjectInEdotor(string projectData, int projectId, bool startCollaboration, CurrentLoadProjectType currentLoadProjectType);

        /// <summary>
        /// The byte overload also reports back through a LoadedProjectResultModel callback, while
        /// the string overload returns nothing.
        /// </summary>
        void StartProjectInEdotor(byte[] projectData, int projectId, bool startCollaboration, CurrentLoadProjectType currentLoadProjectType, Action<LoadedProjectResultModel> loadProjectCallback);
    }
}
