/*
 * Decides, when the dashboard opens, whether to load an existing project, offer to store the
 * project currently open as a new one, or create a fresh project. Sync is the only public entry;
 * it branches on two startup parameters and the dashboard's project list, then calls the private
 * helpers. Services are resolved through the service locator on every access, so nothing is cached
 * between calls. Both creation paths end in AddWholeDataToViewModel, which fetches server data for
 * the new project before adding and loading it.
 */
using TeldeRex.Helpers;
using TeldeRex.RIA.Services.Web.DTO;
using Common;
using Common.Assets.Resources;
using Common.IServices;
using Common.MessageAggregator;
using Common.Models;
using Common.Services;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace TeldeRex.ViewModel.DashboardViewModel
{
    public static class DashboardSynchronizer
    {
        /// <summary>
        /// Name given to the project created when the user has no projects at all.
        /// </summary>
        private const string NewProjectName = "<new project name>";

        #region dependencies

        /// <summary>
        /// Each get asks the service locator again; no instance is kept in this class.
        /// </summary>
        static IUserProjectService ProjectService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IUserProjectService>();
            }
        }

        static IPopupService PopupService
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IPopupService>();
            }
        }

        static ILoadersService Loaders
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ILoadersService>();
            }
        }

        #endregion dependencies

        /// <summary>
        /// Synchronizes the dashboard with the user's projects when no project template is requested.
        /// Without any project a new one is created; otherwise, when no gallery template is requested,
        /// the current project is offered for saving, or else the most recent owned project is loaded.
        /// </summary>
        /// <param Name="dashboard">The view-model.</param>
        /// <returns></returns>
        public static async Task Sync(DashboardViewModel dashboard)
        {
            // A requested project template skips every branch below, so nothing is saved, loaded
            // or created here.
            if (String.IsNullOrWhiteSpace(InicializeParameters.ProjectTemplate))
            {
                if (dashboard.AllProjectList.Any())
                {
                    // With a gallery template requested, an existing user's dashboard is left as
                    // it is.
                    if (String.IsNullOrWhiteSpace(InicializeParameters.GallertTemplate))
                    {
                        bool result = await SaveCurrentProjectAsync(dashboard);
                        // False covers no open project, a declined prompt and a failed creation;
                        // each falls back to the most recent owned project.
                        if (!result)
                        {
                            await LoadMostRecentAsync(dashboard);
                        }
                    }
                }
                else
                {
                    await CreateEmptyProjectAsync(dashboard);
                }
            }
        }

        /// <summary>
        ///   Loads the most recently changed project owned by the user into the view-model.
        /// </summary>
        /// <returns></returns>
        static async Task LoadMostRecentAsync(DashboardViewModel dashboard)
        {
            // Load the most recent owned project
            ProjectModel projectToLoad =
                dashboard.OwnersProjectList.OrderByDescending(p => p.LastChanged)
                                          .FirstOrDefault();
            // OwnersProjectList can be empty even though AllProjectList is not, in which case
            // nothing is loaded.
            if (projectToLoad != null)
            {
                RequestResult<ProjectDataDTO> projectDataTask =
                    await ProjectService.GetProjectData(projectToLoad.ProjectID);

                // A failed or empty data request leaves the dashboard unchanged, with no message.
                if ((projectDataTask.Successful) && (projectDataTask.Result != null))
                {
                    projectToLoad.Settings.MaxScreensCount = projectDataTask.Result.MaxScreensCount;

                    await dashboard.LoadProjectModel(projectToLoad, projectDataTask.Result.ProjectData, false);
                }
            }
        }

        /// <summary>
        /// Returns true only after a new project has been created from the open project's data; it
        /// stays true even if AddWholeDataToViewModel then fails to fetch the data.
        /// </summary>
        static async Task<bool> SaveCurrentProjectAsync(DashboardViewModel dashboard)
        {
            Boolean saved = false;
            byte[] currentModelData = ProjectService.GetCurrentProjectData();
            if (currentModelData == null)
            {
                return (false);
            }

            // The loader is closed so the confirmation window can be used, and shown again on both
            // exits below; the null-data return above leaves it untouched.
            Loaders.CloseTeldeRexLoader(false);
            DialogResult decisionResult =
                await
                PopupService.ConfirmationChildWindowShow(
                    MessageFactory.Create(ApplicationMessagesResources.LostProjectTem,
                                          ApplicationMessagesResources.LostProject, ButtonPattern.OkCancel), dashboard);
            // Any result other than Yes counts as declining.
            if (decisionResult != DialogResult.Yes)
            {
                Loaders.ShowTeldeRexLoader(false);
                return (false);
            }

            saved = await ProjectService.ProcessCurrentProjectImages();

            // When image processing reports success, the data is read again so the stored copy
            // includes the processed images; otherwise the bytes read before the prompt are used.
            if (saved)
            {
                currentModelData = ProjectService.GetCurrentProjectData();
            }

            RequestResult<ProjectItemDTO>
                itemResult =
                await
                ProjectService.CreateNewProject(UserInformation.CurrentUserModel.UserId, currentModelData, false);

            Loaders.ShowTeldeRexLoader(false);

            if (itemResult != null && itemResult.Successful && itemResult.Result != null)
            {
                await AddWholeDataToViewModel(dashboard, itemResult, currentModelData);
                return (true);
            }
            return (false);
        }

        static async Task CreateEmptyProjectAsync(DashboardViewModel dashboard)
        {
            // With no open project, the resource text encoded as UTF-8 becomes the new project's
            // content.
            byte[] data = ProjectService.GetCurrentProjectData();
            if (data == null)
            {
                data = Encoding.UTF8.GetBytes(ApplicationStringsResources.EmptyProject);
            }

            RequestResult<ProjectItemDTO> task = await ProjectService.CreateNewProject(data, false, NewProjectName);
            if (task.Successful && task.Result != null)
            {
                // The loader is shown again only on success.
                Loaders.ShowTeldeRexLoader(false);
                await AddWholeDataToViewModel(dashboard, task, data);
            }
        }

        /// <summary>
        /// The data passed in, not the fetched ProjectData, is what gets loaded; the fetch supplies
        /// only MaxScreensCount. Adding to both lists keeps a later Sync from treating the user as
        /// having no projects.
        /// </summary>
        static async Task AddWholeDataToViewModel(DashboardViewModel dashboard, RequestResult<ProjectItemDTO> task, byte[] data)
        {
            ProjectModel project = DTOConverter.ToProjectModel(task.Result);

            RequestResult<ProjectDataDTO> projectDataTask =
                await ProjectService.GetProjectData(project.ProjectID);

            // If this request fails, the already created project is neither listed nor loaded.
            if ((projectDataTask.Successful) && (projectDataTask.Result != null))
            {
                project.Settings.MaxScreensCount = projectDataTask.Result.MaxScreensCount;

                dashboard.OwnersProjectList.Add(project);
                dashboard.AllProjectList.Add(project);

                await dashboard.LoadProjectModel(project, data, false);
            }
        }
    }
}
