/*
 * Saves the editor project to the remote project service and, for a new project, uploads images
 * held in isolated storage. The public entry points set the save's fields, serialize either the
 * live project or the stored previous-session file, and pass the bytes to SaveToDataBase. When
 * _projectId is zero it creates a project, keeps its ID and DTO, and uploads images one by one,
 * each upload's completion handler removing the head of the queue and starting the next; when the
 * queue empties, AllImageUploaded either triggers a reload of the project or reports success. A
 * nonzero ID overwrites that record instead. Outcomes are reported through FireSaveCompleteEvent,
 * which also clears the fields that hold one save's state between its async steps.
 */
using System;
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using NLog;
using TeldeRex.Helpers;
using CommonWebService.Models.ProjectSharing;
using TeldeRex.FileUploader.Helpers;
using TeldeRex.FileUploader;
using TeldeRex.ObjectModel;
using TeldeRex.ObjectModel.ProjectModels;
using TeldeRex.ViewModel.EditorViewModel;
using System.IO;
using Microsoft.Practices.ServiceLocation;
using Common;
using Common.Assets.Resources;
using Common.Helpers;
using Common.IServices;
using Common.Models;
using TeldeRex.RIA.Services.Web.DTO;
using Common.StaticInformation;
using System.Linq;
using System.Windows.Controls;

namespace TeldeRex.Common.DataBase
{
    public class SaveProjectToDataBase
    {
        /// <summary>
        /// Raised by UploadImage once the queue is empty, carrying the name and server path of
        /// every uploaded image.
        /// </summary>
        public event AllImageUploaded AllImageUploaded;
        
        /// <summary>
        /// Name and returned server path of each image uploaded so far in the current save.
        /// </summary>
        private List<ImageDataModel> _listWithImages;
        /// <summary>
        /// Images still to upload; the first entry is the one currently being uploaded.
        /// </summary>
        private List<IsoImage> _isoImagesForAllProjects;
        /// <summary>
        /// Zero means the next save creates a new project; any other value names the record to
        /// overwrite. Reset to zero after every reported outcome.
        /// </summary>
        private int _projectId;
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();
        private string _saveProjectName;
        private readonly FileUploader.FileUploader _uploader;

        private static SaveProjectToDataBase _instance;

        /// <summary>
        /// Created on first access; every caller shares this instance and its per-save fields.
        /// </summary>
        public static SaveProjectToDataBase Instance { get { return _instance ?? (_instance = new SaveProjectToDataBase()); } }

        public event SaveCompletedEvent SaveCompletedEvent;

        private IUserProjectService _iProjectService;
        private ProjectItemDTO _projectDTO;
        /// <summary>
        /// When true, a newly created project is loaded back from the database after its images are
        /// uploaded, and success is reported only after that load.
        /// </summary>
        private bool _loadProject;

        private SaveProjectToDataBase()
        {
            Logger.Info("SaveProjectToDataBase was created");
            _listWithImages = null;
            _isoImagesForAllProjects = null;
            _uploader = new FileUploader.FileUploader();
            _iProjectService = ServiceLocator.Current.GetInstance<IUserProjectService>();
        }

        /// <summary>
        /// Creates a new project named name as long as _projectId is zero, which it is after any
        /// reported outcome.
        /// </summary>
        public void SaveCurrentProjectToDataBase(string name, bool loadProject = false)
        {
            _loadProject = loadProject;
            _saveProjectName = name;
            AddNewProject();
        }

        public void SaveLoadedProjectToDataBase(int loadedProjectID)
        {
            // A nonzero ID makes SaveToDataBase overwrite that record rather than create one, and
            // skip the image upload.
            _projectId = loadedProjectID;

            try
            {
                AddNewProject();
            }
            catch (Exception ex)
            {
                // Catches what AddNewProject throws before its first await, such as a
                // serialization failure, and reports Error.
                Logger.Error("{0}: {1} {2}", ex.GetType(), ex.Message, ex.StackTrace);
                FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Error);
            }
        }

        public void SavePreviusSessionToDataBase()
        {
            // The previous session is saved under a fixed resource name from the stored default
            // file, not from the live project.
            _saveProjectName = ApplicationStringsResources.SaveCurrentProjectToDataBaseProjectName;
            SaveProjectDefineMode();
        }


        private void AddNewProject()
        {
            var isProjectContainer = ProjectViewModel.Instance;
            // The project is serialized only after RefreshProject has been called on the
            // container.
            isProjectContainer.RefreshProject();

            var screens = Serializer.ToBytes(isProjectContainer.Project);

            // Null bytes are reported as Error without calling the service.
            if (screens != null)
            {
                SaveToDataBase(screens);
            }
            else
            {
                FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Error);
            }
        }

        private void SaveProjectDefineMode()
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForApplication();
            string filePath = Path.Combine(ApplicationStringsResources.IsoStoreDirectoryPath,
                                           ApplicationStringsResources.DefaultProjectName);

            // With no stored session file there is nothing to save, so Error is reported.
            if (!isoStore.FileExists(filePath))
            {
                FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Error);
                return;
            }

            using (var iStore = new IsolatedStorageFileStream(filePath, FileMode.Open, isoStore))
            {
                var screens = iStore.GetAllBytes();
                SaveToDataBase(screens);
            }
        }


        private async void SaveToDataBase(byte[] screens)
        {
            if (_projectId == 0)
            {
                var responce = await _iProjectService.CreatNewProject(_saveProjectName,
                    UserInformation.CurrentUserModel.UserId, screens);

                // Both checks are needed because the result's Id and DTO are used right after.
                if (responce.Successful && responce.Result != null)
                {
                    _projectId = responce.Result.Id;
                    _projectDTO = responce.Result;
                    SaveProjectImages();
                }
                else
                {
                    Logger.Debug("saving of project with id '{0}' is failed", UserInformation.CurrentUserModel.UserId);
                    // The notification window is awaited first, so SaveCompletedEvent with Error
                    // follows it.
                    var result = await ServiceLocator.Current.GetInstance<IPopupService>()
                    .ShowNotificationWindow(ErrorResources.NotificationChildWindowSaveError,
                                            ErrorResources.NotificationChildWindowErrorTitle);

                    FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Error);
                }
            }
            else
            {
                // Success is raised once this call completes; only new projects go on to the image
                // upload.
                await _iProjectService.SaveToDB(_projectId, screens, null);
                FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Successful);
            }
        }

        private void SaveProjectImages()
        {
            // Subscribed here and removed in OnAllImageUploaded, so the handler runs once per
            // save.
            AllImageUploaded += OnAllImageUploaded;
            _listWithImages = new List<ImageDataModel>();
            _isoImagesForAllProjects = IsolatedStorageFileHelper.GetAllImagesFromIsoStor();
            UploadImage();
        }

        private void OnAllImageUploaded(object sender, List<ImageDataModel> listImagesPath)
        {
            AllImageUploaded -= OnAllImageUploaded;

            if (_loadProject)
            {
                var loadProject = ServiceLocator.Current.GetInstance<ILoadProjectService>();
                loadProject.LoadProjectFromDataBase(_projectId, true, false, OnLegacyLoadedProject);
            }
            else
            {
                FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Successful);
            }

            // The project list is updated with the DTO from creation in both branches.
            UserInformation.UpdateProjectList(_projectDTO);
        }

        private void UploadImage()
        {
            try
            {
                // Images go up one at a time: only the head of the queue is sent, and its
                // completion starts the next.
                if (_isoImagesForAllProjects.Count > 0)
                {
                    IsoImage isoImage = _isoImagesForAllProjects.First();
                    _uploader.File = new MemoryStream(isoImage.Data);
                    _uploader.RecordId = isoImage.Name;
                    // For user 7 and project 42 the files go to the base path followed by
                    // "/User_7/42".
                    _uploader.SaveFilePath =
                        string.Format(
                            "{0}/User_{1}/{2}",
                                ApplicationStringsResources.SaveProjectToDataBaseSavePath,
                                UserInformation.CurrentUserModel.UserId,
                                _projectId
                        );
                    // The handler is removed in UploadCompleteEmage before the next upload, so
                    // each completion is handled once.
                    _uploader.UploadCompletedEvent += UploadCompleteEmage;
                    _uploader.OnUpload();
                }
                else
                {
                    // An empty queue, including a project with no images at all, ends the upload
                    // stage at once.
                    if(AllImageUploaded != null)
                        AllImageUploaded(this, _listWithImages);
                }
            }
            catch (Exception ex)
            {
                Logger.ErrorException(ErrorResources.NotificationChildWindowSaveError, ex);
                FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Error);
            }
        }

        private void UploadCompleteEmage(object s, UploadCompleteEventArgs args)
        {
            try
            {
                _uploader.UploadCompletedEvent -= UploadCompleteEmage;
                // The finished upload is still at the head, so its name pairs with the returned
                // FilePath before it is removed.
                var isoImage = _isoImagesForAllProjects.First();
                _listWithImages.Add(new ImageDataModel { ImageName = isoImage.Name, ImagePath = args.FilePath });
                _isoImagesForAllProjects.RemoveAt(0);
                UploadImage();
            } catch (Exception ex)
            {
                FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Error);
                Logger.ErrorException(ErrorResources.NotificationChildWindowSaveError, ex);
            }
        }

        private void FireSaveCompleteEvent(ConfirmationSaveCompleteStatus status)
        {
            // Fields are cleared before the event is raised, so a handler that starts another save
            // begins from a new-project state.
            _projectId = 0;
            _listWithImages = null;
            _isoImagesForAllProjects = null;
            _loadProject = false;
            _saveProjectName = string.Empty;

            if (SaveCompletedEvent != null)
            {
                SaveCompletedEvent(this, status);
            }
        }

        private void OnLegacyLoadedProject(LoadedProjectResultModel projectResultModel)
        {
            FireSaveCompleteEvent(ConfirmationSaveCompleteStatus.Successful);
        }
    }
}
