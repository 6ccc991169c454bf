/*
 * Loads a project by numeric id through the domain context that the service locator provides, and
 * reports the result through the base class's LoadComplete. The constructor stores the id, the
 * collaboration flag and the callback, then starts the request at once. Success needs the server
 * operation to finish without an error and to return non-null ProjectData.
 */
using System;
using Common;
using Common.IServices;
using Common.Models;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using Microsoft.Practices.ServiceLocation;

namespace TeldeRex.Services.LoadProjectServiceLoadExtensions
{
    public class LoadFromDataBase : LoadProjectServiceLoadExtensionsBase
    {

        public LoadFromDataBase(int id,bool isColloboration, Action<LoadedProjectResultModel> loadCallback)
        {
            LoadProjectCallback = loadCallback;
            ProjectId = id;
            StartColaboration = isColloboration;
            CurrentLoadProjectType = CurrentLoadProjectType.Database;
            // Runs last because LoadComplete reads ProjectId, StartColaboration and
            // CurrentLoadProjectType, so they must already be set.
            LoadProjectFromDataBase();
        }


        private void LoadProjectFromDataBase()
        {
            try
            {
                // An id of 0 counts as no project and fails without contacting the server.
                if (ProjectId == 0)
                {
                    LoadComplete(false, new ArgumentNullException());
                    return;
                }
                
                 var ctx=ServiceLocator.Current.GetInstance<IDomainContextService>().Ctx;


                var loadUp = ctx.GetProjectData(ProjectId);
                // The result arrives later through Completed. The surrounding try/catch only
                // covers exceptions thrown while starting the request, not those thrown inside
                // this handler.
                loadUp.Completed += (o, e) =>
                {
                    if (loadUp.HasError)
                    {
                        // Marks the error as handled so the framework does not also raise it as
                        // unhandled.
                        loadUp.MarkErrorAsHandled();
                        LoadComplete(false, loadUp.Error);
                        return;
                    }
                    if (loadUp.Value.ProjectData == null)
                    {
                        LoadComplete(false, new ArgumentException());
                        return;
                    }
                    SetProjectData(loadUp.Value.ProjectData);
                    LoadComplete(true, null);
                };              
            }
            catch (Exception ex)
            {
                Logger.Error("Error:{0} , Message: {1} , Stack Trace: {2}", ex.GetType(), ex.Message, ex.StackTrace);
                LoadComplete(false, ex);
            }
        }
    }
}
