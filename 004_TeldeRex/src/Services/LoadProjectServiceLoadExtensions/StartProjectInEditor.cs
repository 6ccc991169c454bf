/*
 * Starts an editor session from project data already in hand, as a string or as bytes, without any
 * network fetch. Each constructor stores the data through SetProjectData, then LoadStart fills the
 * base state and reports success at once.
 */
using System;
using Common;
using Common.Models;
using TeldeRex.ObjectModel;

namespace TeldeRex.Services.LoadProjectServiceLoadExtensions
{


    public class StartProjectInEditor : LoadProjectServiceLoadExtensionsBase
    {

        public StartProjectInEditor(int id, string projectData, bool isColloboration,
                                CurrentLoadProjectType currentLoadProjectType)
        {
            SetProjectData(projectData);
            LoadStart(id, isColloboration, currentLoadProjectType, null);
        }
        public StartProjectInEditor(int id, byte[] projectData, bool isColloboration,
                                CurrentLoadProjectType currentLoadProjectType, Action<LoadedProjectResultModel> loadCallback)
        {
            SetProjectData(projectData);
            LoadStart(id, isColloboration, currentLoadProjectType, loadCallback);
        }

        /// <summary>
        /// Sets the callback and session fields before calling LoadComplete, so they are in place
        /// when completion runs. The string constructor passes a null callback.
        /// </summary>
        public void LoadStart(int id, bool isColloboration, CurrentLoadProjectType currentLoadProjectType, Action<LoadedProjectResultModel> loadCallback)
        {
            Logger.Info("### Start loading project - " + id);
            LoadProjectCallback = loadCallback;
            ProjectId=id;
            StartColaboration = isColloboration;
            CurrentLoadProjectType = currentLoadProjectType;
            LoadComplete(true, null);
        }
    }
}
