/*
 * Saves the open project at intervals while it has unsaved changes, and picks the target from how
 * the project was loaded. StartAutoSave creates a DispatcherTimer, 120 seconds by default, whose
 * ticks run on the dispatcher thread and call SaveIfNeeded. StopAutoSave stops the timer and then
 * runs one last SaveIfNeeded. Local projects, external projects and new projects of a user who is
 * not authorized go to NormalSave, while web-example and user projects are serialized and sent
 * through IUserProjectService.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using TeldeRex.Models.ProjectSync;
using TeldeRex.ObjectModel;
using TeldeRex.ViewModel.EditorViewModel;
using Microsoft.Practices.ServiceLocation;
using System.IO.IsolatedStorage;
using System.IO;
using Common.Models;
using Common.StaticInformation;
using Common;
using NLog;

namespace TeldeRex.ViewModel.SaveProject
{
    public class AutoSaveService
    {
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        private DispatcherTimer _autoSaveTimer;
        private readonly global::Common.Models.ProjectInfoModel _projectInfoModel;

        public AutoSaveService(global::Common.Models.ProjectInfoModel projectInfoModel)
        {
		this._projectInfoModel = projectInfoModel;
	}

        public void StartAutoSave()
        {
            StartAutoSave(TimeSpan.FromSeconds(120));
        }

        /// <summary>
        /// Each call makes a new timer and stores it in the field, replacing any earlier reference
        /// without stopping that earlier timer.
        /// </summary>
        public void StartAutoSave(TimeSpan timeout)
        {
            _autoSaveTimer = new DispatcherTimer();
            _autoSaveTimer.Interval = timeout;
            _autoSaveTimer.Tick += AutoSaveTimerTick;
            _autoSaveTimer.Start();
        }

        public void StopAutoSave()
        {
            if (_autoSaveTimer != null)
            {
                _autoSaveTimer.Stop();
            }

            // Clearing the field lets the service be started again. The final save runs even if
            // auto-save was never started.
            _autoSaveTimer = null;
            SaveIfNeeded();
        }

        private void AutoSaveTimerTick(object sender, EventArgs e)
        {
            SaveIfNeeded();
        }

        private void SaveIfNeeded()
        {
            // Read-only projects and projects without changes are never saved, whatever their load
            // type.
            if (!_projectInfoModel.IsReadOnly && ProjectViewModel.Instance.HasChanges)
            {
                // && binds tighter than ||, so the New case applies only to a user who is not
                // authorized. An authorized user's new project matches neither branch and is not
                // auto-saved.
                if (_projectInfoModel.CurrentLoadProjectType == CurrentLoadProjectType.Local || _projectInfoModel.CurrentLoadProjectType == CurrentLoadProjectType.External ||
                    !UserInformation.CurrentUserModel.IsAuthorized && _projectInfoModel.CurrentLoadProjectType == CurrentLoadProjectType.New)
                {
                    SaveInIsolatedStorage();
                }
                else if (_projectInfoModel.CurrentLoadProjectType == CurrentLoadProjectType.ExamplesWeb || _projectInfoModel.CurrentLoadProjectType == CurrentLoadProjectType.User)
                {
                    SaveInWeb();
                }
            }
        }

        private void SaveInIsolatedStorage()
        {
            NormalSave.Save();
        }

        /// <summary>
        /// This is async void, so callers do not wait for it. Failures after the await are handled
        /// only by the local catch.
        /// </summary>
        private async void SaveInWeb()
        {
		// A project whose ID is 0 is skipped without any log entry.
		if (_projectInfoModel.ProjectID != 0)
		{
			try
			{
				var projectViewModel = ProjectViewModel.Instance;
				projectViewModel.RefreshProject();
				var projectBytes = Serializer.ToBytes(projectViewModel.Project);

				if (projectBytes != null)
				{
					var serviceResult = await ServiceLocator.Current.GetInstance<global::Common.IServices.IUserProjectService>().SaveToDB(_projectInfoModel.ProjectID, projectBytes, null);

					// A failed or empty result is only logged. The user gets no notice, and the
					// next tick tries again if changes remain.
					if (serviceResult.Result == null || !serviceResult.Successful)
					{
						Logger.Error("result is null");
					}
				}
				else
				{
					Logger.Error("File is NULL");
				}
			}
			catch(Exception exc)
			{
				// Any exception, including one from the awaited call, is logged and swallowed, so
				// the timer keeps running.
				Logger.ErrorException("*********************615******************", exc);
			}
		}
		}
	}
}
