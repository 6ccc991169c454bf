/*
 * Wraps the server calls an editor client makes for project sub-versions, team membership, sharing
 * and image uploads, and applies their results to the shared ProjectViewModel singleton. The
 * callback-style methods start an operation on the domain context and report back from its
 * Completed handler. The Task-returning methods pass context operations through ToRequestResult.
 * Loading a sub-version runs in two stages: LoadSubVersionBySubVerID fetches the session, then
 * OpenSubversionProject hands it to the project loader. Those two stages share the busy indicator:
 * the first stage shows it and whichever stage finishes last closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;
using Common.Assets.Resources;
using Common.IServices;
using Common.Models;
using Common.StaticInformation;
using TeldeRex.RIA.Services.Web;
using Microsoft.Practices.ServiceLocation;
using NLog;
using TeldeRex.ViewModel.EditorViewModel;
using TeldeRex.ObjectModel;
using Common.Services;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Services;
using TeldeRex.Helpers;
using TeldeRex.RIA.Services;
using Common;

namespace TeldeRex.Models
{
    public class ProjectSubscriptionService : IProjectSubscriptionService
    {
        /// <summary>
        /// Class-wide logger; every failure path below writes type, message and stack trace through
        /// it.
        /// </summary>
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        private ILoadersService loadersService;

        private IUserProjectService userProjectService;

        /// <summary>
        /// Resolved from the service locator on every access rather than cached, so each call uses
        /// whatever context IDomainContextService currently holds.
        /// </summary>
        private TeldeRexDomainContext Ctx
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;
            }
        }

        /// <summary>
        /// Both services are resolved once here, so the service locator must be configured before
        /// this class is constructed.
        /// </summary>
        public ProjectSubscriptionService()
        {
            this.loadersService = ServiceLocator.Current.GetInstance<ILoadersService>();
            this.userProjectService = ServiceLocator.Current.GetInstance<IUserProjectService>();
        }

        /// <summary>
        /// Shows the busy indicator and loads the collaboration session with this id. If the
        /// session has project data, control passes to OpenSubversionProject, which closes the
        /// indicator and calls back. Otherwise the indicator is closed here and the callback
        /// receives null, not a RequestResult, so callers must check for null.
        /// </summary>
        public void LoadSubVersionBySubVerID(int subVersionId, bool startCollaboration, RequestResultCallback<CollaborationSessionModel> callback)
        {
            try
            {
                var Ctx = this.Ctx;
                this.loadersService.ShowTeldeRexLoader(false);

                // RefreshCurrent overwrites cached entity values with the server's copy. A false
                // throwOnError means load errors arrive through HasError instead of being thrown.
                var loadOp = Ctx.Load(Ctx.GetCollaborationSessionBySessionIdQuery(subVersionId), LoadBehavior.RefreshCurrent, false);
                loadOp.Completed += (sender, e) =>
                {
                    if (loadOp.HasError == false)
                    {
                        var collaborationSession = loadOp.Entities.FirstOrDefault();
                        if (collaborationSession != null && collaborationSession.ProjectData != null)
                        {
                            this.OpenSubversionProject(collaborationSession, startCollaboration, callback);
                            // Returning here skips the indicator close below, because
                            // OpenSubversionProject closes it once the editor load finishes.
                            return;
                        }
                    }
                    else
                    {
                        Logger.Error("{0}: {1}\n{2}", loadOp.Error.GetType(), loadOp.Error.Message, loadOp.Error.StackTrace);
                    }

                    this.loadersService.CloseTeldeRexLoader(false);

                    if (callback != null)
                    {
                        callback(null);
                    }
                };
            }
            catch (Exception exception)
            {
                this.loadersService.CloseTeldeRexLoader(false);
                Logger.Error("{0}: {1}\n{2}", exception.GetType(), exception.Message, exception.StackTrace);

                if (callback != null)
                {
                    callback(null);
                }
            }
        }

        /// <summary>
        /// Reloads the project from the server into the open editor and keeps the user on the same
        /// screen. The callback gets false on a load error or an unknown id, and true once the data
        /// has been applied.
        /// </summary>
        public void SyncProject(int projectId, RequestResultCallback<bool> callback)
        {
            var result = false;

            var Ctx = this.Ctx;
            var loadOp = Ctx.Load(Ctx.GetProjectByProjectIDQuery(projectId), LoadBehavior.RefreshCurrent, false);
            loadOp.Completed += (sender, e) =>
            {
                if (loadOp.HasError)
                {
                    Logger.Error("{0}: {1}\n{2}", loadOp.Error.GetType(), loadOp.Error.Message, loadOp.Error.StackTrace);
                }
                else
                {
                    var project = loadOp.Entities.FirstOrDefault();
                    if (project != null)
                    {
                        // The selected screen's ID is captured before LoadSync replaces the items.
                        // Screen 7, for example, is looked up again by ID afterwards, because the
                        // old object reference no longer belongs to the list.
                        var selectedScreenId = ProjectViewModel.Instance.Model.SelectedItem.ID;

                        ProjectViewModel.Instance.LoadSync(project.Data, projectId, true);

                        var selectedScreen = ProjectViewModel.Instance.Model.Items.FirstOrDefault(a => a.ID == selectedScreenId);
                        // If the selected screen no longer exists after the sync, the selection is
                        // left as LoadSync set it.
                        if (selectedScreen != null)
                        {
                            ProjectViewModel.Instance.Model.SelectedItem = selectedScreen;
                        }

                        result = true;
                    }
                }

                if (callback != null)
                {
                    callback(new RequestResult<bool>(result));
                }
            };
        }

        /// <summary>
        /// Calls the server operation that deletes a sub-version. The callback receives the
        /// operation's returned value together with success defined as no error.
        /// </summary>
        public void DeleteSubVersionBySubVerID(int subVersionId, RequestResultCallback<bool> callback)
        {
            try
            {
                var loadOp = this.Ctx.DeleteSubVersion(subVersionId);

                loadOp.Completed += (o, e) =>
                {
                    if (callback != null)
                    {
                        callback(new RequestResult<bool>(loadOp.Value, !loadOp.HasError));
                    }
                };
            }
            catch (Exception exception)
            {
                Logger.Error("{0}: {1}\n{2}", exception.GetType(), exception.Message, exception.StackTrace);   
            }
        }

        /// <summary>
        /// Serializes the project currently open in the editor and uploads it as a new sub-version
        /// of projectId.
        /// </summary>
        public void CreateSubVersion(int projectId, RequestResultCallback<SubVersionDTO> callback)
        {
            try
            {
                var data = ProjectViewModel.Instance.Project.ToBytes();

                var loadOp = this.Ctx.AddSubVersion(projectId, data);

                loadOp.Completed += (o, e) =>
                {
                    if (callback != null)
                    {
                        // The project refresh sits inside the null check, so it runs only when a
                        // callback was supplied.
                        ProjectViewModel.Instance.RefreshProject();

                        callback(new RequestResult<SubVersionDTO>(loadOp.Value, !loadOp.HasError));
                    }
                };
            }
            catch (Exception exception)
            {
                Logger.Error("{0}: {1}\n{2}", exception.GetType(), exception.Message, exception.StackTrace);
            }
        }

        /// <summary>
        /// Removes a user from the project's team through the context. The result and the catch
        /// behaviour follow the same pattern as DeleteSubVersionBySubVerID.
        /// </summary>
        public void DeleteUserFromTeamList(Guid userID, int projectID, RequestResultCallback<bool> callback)
        {
            try
            {
                var loadUp = this.Ctx.RemoveTeamUser(userID, projectID);

                loadUp.Completed += (o, e) =>
                {
                    if (callback != null)
                    {
                        callback(new RequestResult<bool>(loadUp.Value, !loadUp.HasError));
                    }
                };
            }
            catch (Exception ex)
            {
                Logger.ErrorException("ex.Message", ex);
            }
        }

        /// <summary>
        /// Opens the session's project data in the editor as a sub-version project. On success it
        /// builds a CollaborationSessionModel copied field by field from the entity. The indicator
        /// is closed and the callback is invoked whether or not the load succeeded. A failed load
        /// yields a RequestResult whose value is null.
        /// </summary>
        private void OpenSubversionProject(CollaborationSession subVersion, bool startCollaboration, RequestResultCallback<CollaborationSessionModel> callback)
        {
            ServiceLocator.Current.GetInstance<ILoadProjectService>().StartProjectInEdotor(
                subVersion.ProjectData, subVersion.ProjectID, startCollaboration, CurrentLoadProjectType.SubVersionProject,
                model =>
                {
                    CollaborationSessionModel subVersionModel = null;
                    
                    if (model.IsSuccessful)
                    {
                        ProjectViewModel.Instance.RefreshProject();

                        subVersionModel = new CollaborationSessionModel()
                        {
                            SessionID = subVersion.SessionID,
                            ProjectID = subVersion.ProjectID,
                            Order = subVersion.Order,
                            ProjectData = subVersion.ProjectData,
                            Time = subVersion.Time
                        };
                    }

                    this.loadersService.CloseTeldeRexLoader(false);

                    if (callback != null)
                    {
                        callback(new RequestResult<CollaborationSessionModel>(subVersionModel));
                    }
                });
        }

        /// <summary>
        /// The context operation takes the project id before the role id, the reverse of this
        /// method's parameter order.
        /// </summary>
        public Task<RequestResult<bool>> ChangeUserRole(Guid userID, int roleId, int projectID)
        {
            return this.Ctx.ChangeRole(userID, projectID, roleId).ToRequestResult();
        }

        public Task<RequestResult<SubscriptionDTO>> GetSubscriptionsByProject(int projectId)
        {
            return this.Ctx.GetSubscriptionsByProject(projectId).ToRequestResult();
        }

        /// <summary>
        /// Again, the project id goes before the role id in the context call.
        /// </summary>
        public Task<RequestResult<TeamUserDTO>> AddUserToTeamByEmail(string userEmail, int roleId, int projectID)
        {
            return this.Ctx.AddUserToTeamByEmail(userEmail, projectID, roleId).ToRequestResult();
        }

        public Task<RequestResult<string>> ShareMockup(string username, string userComment, IList<string> receiverList, int id)
        {
            return this.Ctx.ShareMockup(username, userComment, receiverList, id).ToRequestResult();
        }

        /// <summary>
        /// This overload passes only the project id to the context's Share operation. It has no
        /// comment or receiver list.
        /// </summary>
        public Task<RequestResult<string>> ShareMockup(int projectId)
        {
            return this.Ctx.Share(projectId).ToRequestResult();
        }

        public Task<RequestResult<bool>> RetainMockup(int projectId)
        {
            return this.Ctx.Retain(projectId).ToRequestResult();
        }

        public Task<RequestResult<string>> UploadImageToProjectFolder(int projectId, string fileName, byte[] data)
        {
            return this.Ctx.UploadImageToProject(projectId, fileName, data).ToRequestResult();
        }

        public Task<RequestResult<string>> UploadImageToUserFolder(Guid userId, string fileName, byte[] data)
        {
            return this.Ctx.UploadImageToUser(userId, fileName, data).ToRequestResult();
        }

        /// <summary>
        /// Unlike the other share overloads, this one sends raw mockup bytes through
        /// AsyncMockupDataService with the user project service, not through the domain context.
        /// </summary>
        public async Task<RequestResult<string>> ShareMockup(string username, string userComment, IList<string> receiverList, byte[] data)
        {
            return await AsyncMockupDataService.SendMockupToReceiverList(this.userProjectService, username, userComment, receiverList, data);
        }
    }
}
