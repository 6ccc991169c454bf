namespace CommonWebService.Factories
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.IO.IsolatedStorage;
    using System.ServiceModel;
    using System.Windows;

    using CommonWebService.Models.UploadFile;
    using CommonWebService.ProjectSharingService;
    using TeldeRex.FileUploader.Helpers;

    using NLog;

    /// <summary>
    ///     The project sharing factory.
    /// </summary>
    public class ProjectSharingFactory
    {
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Folder in the application's isolated storage where downloaded images are written.
        /// </summary>
        private const string DirectoryPath = "Images";

        private readonly BasicHttpBinding binding;
        private readonly ProjectSharingServiceClient client;

        /// <summary>
        /// The share project callback.
        /// </summary>
        private Action<UploadCompleteEventArgs> shareProjectCallback;

        /// <summary>
        /// The project dtata.
        /// </summary>
        private byte[] projectDtata;

        /// <summary>
        /// The delete project subscribe list.
        /// </summary>
        private readonly Dictionary<object, Action<DeleteProjectCompletedEventArgs>> deleteProjectSubscribeList = new Dictionary<object, Action<DeleteProjectCompletedEventArgs>>();

        /// <summary>
        /// The get project subscribe list.
        /// </summary>
        private readonly Dictionary<object, Action<GetProjectCompletedEventArgs>> getProjectSubscribeList = new Dictionary<object, Action<GetProjectCompletedEventArgs>>();

        /// <summary>
        /// The delete image subscribe list.
        /// </summary>
        private readonly Dictionary<object, Action<AsyncCompletedEventArgs>> deleteImageSubscribeList = new Dictionary<object, Action<AsyncCompletedEventArgs>>();

        /// <summary>
        /// The delete images subscribe list.
        /// </summary>
        private readonly Dictionary<object, Action<AsyncCompletedEventArgs>> deleteImagesSubscribeList = new Dictionary<object, Action<AsyncCompletedEventArgs>>();

        /// <summary>
        /// The get image files subscribe list.
        /// </summary>
        private readonly Dictionary<object, Action<GetImageFilesCompletedEventArgs>> getImageFilesSubscribeList = new Dictionary<object, Action<GetImageFilesCompletedEventArgs>>();

        /// <summary>
        /// The get image files name subscribe list.
        /// </summary>
        private readonly Dictionary<object, Action<GetImageFilesNamesCompletedEventArgs>> getImageFilesNameSubscribeList = new Dictionary<object, Action<GetImageFilesNamesCompletedEventArgs>>();

        /// <summary>
        ///     Initializes a new instance of the <see cref="ProjectSharingFactory" /> class.
        /// </summary>
        public ProjectSharingFactory()
        {
            // Unsecured binding with maximum message and buffer sizes so whole projects and image
            // sets fit in one response.
            this.binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = Int32.MaxValue,
                MaxBufferSize = Int32.MaxValue                
            };

            client = new ProjectSharingServiceClient(
                        this.binding,
                        new EndpointAddress(new Uri(Application.Current.Host.Source, "../Services/ProjectSharingService.svc")));
        }

        /// <summary>The delete project.</summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="fileNames">The file names.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="callback">The callback.</param>
        public void DeleteProject(string projectId, ObservableCollection<string> fileNames, object sender, Action<DeleteProjectCompletedEventArgs> callback)
        {
            if (callback != null)
            {
                // Throws if the sender already waits on a delete; each sender may have one pending
                // call per operation.
                this.deleteProjectSubscribeList.Add(sender, callback);

                client.DeleteProjectCompleted -= this.ClientDeleteProjectCompleted;
                client.DeleteProjectCompleted += this.ClientDeleteProjectCompleted;
            }

            // fileNames is not sent; only the project id goes to the service.
            client.DeleteProjectAsync(projectId, sender);
        }

        /// <summary>The client delete project completed.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ClientDeleteProjectCompleted(object sender, DeleteProjectCompletedEventArgs e)
        {
            // The callback gets the raw event args, so it must check e.Error itself.
            if (this.deleteProjectSubscribeList.ContainsKey(e.UserState))
            {
                this.deleteProjectSubscribeList[e.UserState].Invoke(e);
                this.deleteProjectSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>The get project.</summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="callback">The callback.</param>
        public void GetProject(string projectId, object sender, Action<GetProjectCompletedEventArgs> callback)
        {
            if (callback != null)
            {
                this.getProjectSubscribeList.Add(sender, callback);

                client.GetProjectCompleted -= this.ClientGetProjectCompleted;
                client.GetProjectCompleted += this.ClientGetProjectCompleted;
            }

            client.GetProjectAsync(projectId, sender);
        }

        /// <summary>The client get project completed.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ClientGetProjectCompleted(object sender, GetProjectCompletedEventArgs e)
        {
            if (this.getProjectSubscribeList.ContainsKey(e.UserState))
            {
                this.getProjectSubscribeList[e.UserState].Invoke(e);
                this.getProjectSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>The delete image.</summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="callback">The callback.</param>
        public void DeleteImage(string projectId, string fileName, object sender, Action<AsyncCompletedEventArgs> callback)
        {
            if (callback != null)
            {
                this.deleteImageSubscribeList.Add(sender, callback);

                client.DeleteImageCompleted -= this.ClientDeleteImageCompleted;
                client.DeleteImageCompleted += this.ClientDeleteImageCompleted;
            }

            client.DeleteImageAsync(projectId, fileName, sender);
        }

        /// <summary>The client delete image completed.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ClientDeleteImageCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (this.deleteImageSubscribeList.ContainsKey(e.UserState))
            {
                this.deleteImageSubscribeList[e.UserState].Invoke(e);
                this.deleteImageSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>The delete images.</summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="fileNames">The file names.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="callback">The callback.</param>
        public void DeleteImages(string projectId, ObservableCollection<string> fileNames, object sender, Action<AsyncCompletedEventArgs> callback)
        {
            if (callback != null)
            {
                this.deleteImagesSubscribeList.Add(sender, callback);

                client.DeleteImagesCompleted -= this.ClientDeleteImagesCompleted;
                client.DeleteImagesCompleted += this.ClientDeleteImagesCompleted;
            }

            client.DeleteImagesAsync(projectId, fileNames, sender);
        }

        /// <summary>The client delete images completed.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ClientDeleteImagesCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (this.deleteImagesSubscribeList.ContainsKey(e.UserState))
            {
                this.deleteImagesSubscribeList[e.UserState].Invoke(e);
                this.deleteImagesSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// The get image files.
        /// </summary>
        /// <param name="projectId">
        /// The project id.
        /// </param>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        public void GetImageFiles(string projectId, object sender, Action<GetImageFilesCompletedEventArgs> callback)
        {
            if (callback != null)
            {
                this.getImageFilesSubscribeList.Add(sender, callback);

                client.GetImageFilesCompleted -= this.ClientGetImageFilesCompleted;
                client.GetImageFilesCompleted += this.ClientGetImageFilesCompleted;
            }

            client.GetImageFilesAsync(projectId, sender);
        }

        /// <summary>The client get image files completed.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ClientGetImageFilesCompleted(object sender, GetImageFilesCompletedEventArgs e)
        {
            // Images are written before the callback runs, so the callback can read them from
            // storage.
            if (e.Error == null && e.Result != null)
            {
                var isf = IsolatedStorageFile.GetUserStoreForApplication();

                if (!isf.DirectoryExists(DirectoryPath))
                {
                    isf.CreateDirectory(DirectoryPath);
                }

                foreach (var userImage in e.Result)
                {
                    // FileMode.Create replaces an existing file of the same name, so fetching the
                    // same image twice leaves one copy on disk.
                    using (var file = new IsolatedStorageFileStream(Path.Combine(DirectoryPath, userImage.Name), FileMode.Create, isf))
                    {
                        file.Write(userImage.data, 0, userImage.data.Length);
                    }
                }
            }

            // Unlike the export handlers, the callback is called whether or not the result is
            // null.
            if (this.getImageFilesSubscribeList.ContainsKey(e.UserState))
            {
                this.getImageFilesSubscribeList[e.UserState].Invoke(e);
                this.getImageFilesSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// The get image files name.
        /// </summary>
        /// <param name="projectId">
        /// The project id.
        /// </param>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        public void GetImageFilesName(string projectId, object sender, Action<GetImageFilesNamesCompletedEventArgs> callback)
        {
            if (callback != null)
            {
                this.getImageFilesNameSubscribeList.Add(sender, callback);

                client.GetImageFilesNamesCompleted -= this.ClientGetImageFilesNameCompleted;
                client.GetImageFilesNamesCompleted += this.ClientGetImageFilesNameCompleted;
            }

            client.GetImageFilesNamesAsync(projectId, sender);
        }

        /// <summary>The client get image files name completed.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void ClientGetImageFilesNameCompleted(object sender, GetImageFilesNamesCompletedEventArgs e)
        {
            if (this.getImageFilesNameSubscribeList.ContainsKey(e.UserState))
            {
                this.getImageFilesNameSubscribeList[e.UserState].Invoke(e);
                this.getImageFilesNameSubscribeList.Remove(e.UserState);
            }
        }

        /// <summary>
        /// The share project.
        /// </summary>
        /// <param name="projectId">
        /// The project id.
        /// </param>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="callback">
        /// The callback.
        /// </param>
        public void ShareProject(string projectId, byte[] data, object sender, Action<UploadCompleteEventArgs> callback)
        {
            // Null data returns at once and the callback is never called.
            if (data == null)
            {
                return;
            }

            // The data and callback are kept in fields because a new project first needs a
            // generated name; a second share before the first finishes overwrites them.
            this.projectDtata = data;

            if (callback != null)
            {
                this.shareProjectCallback = callback;
            }

            // With no project id the server makes up a name first and the upload continues in the
            // completion handler.
            if (string.IsNullOrEmpty(projectId))
            {
                client.GenerateProjectNameCompleted += this.ClientOnGenerateProjectNameCompleted;
                client.GenerateProjectNameAsync(sender);
            }
            else
            {
                var filePathToSave = this.GenerateProjectFilePathToSave(projectId);
                var fileNameToSave = GenerateProjectFileNameToSave(projectId);
                this.UploadFileToServer(this.projectDtata, fileNameToSave, filePathToSave, this.shareProjectCallback);
            }
        }

        /// <summary>
        /// The client on generate project name completed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="generateProjectNameCompletedEventArgs">
        /// The generate project name completed event args.
        /// </param>
        private void ClientOnGenerateProjectNameCompleted(object sender, GenerateProjectNameCompletedEventArgs generateProjectNameCompletedEventArgs)
        {
            // Unhooked right away so a later share does not run this handler twice.
            client.GenerateProjectNameCompleted -= this.ClientOnGenerateProjectNameCompleted;
            if (generateProjectNameCompletedEventArgs.Error == null)
            {
                var filePathToSave = this.GenerateProjectFilePathToSave(generateProjectNameCompletedEventArgs.Result);
                var fileNameToSave = GenerateProjectFileNameToSave(generateProjectNameCompletedEventArgs.Result);
                this.UploadFileToServer(this.projectDtata, fileNameToSave, filePathToSave, this.shareProjectCallback);
            }
            else
            {
                Logger.Error("ClientOnGenerateProjectNameCompleted | error type: {0},/n/r error message: {1}, /n/r stack trace: {2}", 
                    generateProjectNameCompletedEventArgs.Error.GetType(), generateProjectNameCompletedEventArgs.Error.Message, generateProjectNameCompletedEventArgs.Error.StackTrace);

                if (this.shareProjectCallback != null)
                {
                    // On failure the callback gets null instead of upload results.
                    this.shareProjectCallback.Invoke(null);
                }

                // Cleared after a failure so the next share starts from empty state.
                this.CleanTempShareProjectData();
            }
        }

        /// <summary>The share project upload image.</summary>
        /// <param name="projectId">The project id.</param>
        /// <param name="data">The data.</param>
        /// <param name="sender">The sender.</param>
        /// <param name="callback">The callback.</param>
        public void ShareProjectUploadImage(string projectId, byte[] data, object sender, Action<UploadCompleteEventArgs> callback)
        {
        }

        /// <summary>The generate project file path to save.</summary>
        /// <param name="projectId">The project id.</param>
        /// <returns>The System.String.</returns>
        public string GenerateProjectFilePathToSave(string projectId)
        {
            // Example: "abc" gives "Projects/abc"; null or empty gives an empty string, which
            // makes the upload be skipped.
            if (!string.IsNullOrEmpty(projectId))
            {
                return string.Format("{0}/{1}", "Projects", projectId);
            }

            return string.Empty;
        }

        /// <summary>The generate project file name to save.</summary>
        /// <returns>The System.String.</returns>
        private static string GenerateProjectFileNameToSave(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                // Example: "abc" gives "abc.mbp"; null or empty gives an empty string.
                return string.Format("{0}.mbp", filename);
            }

            return string.Empty;
        }

        /// <summary>The clean temp share project data.</summary>
        private void CleanTempShareProjectData()
        {
            // Runs after every upload outcome, success or failure, so the held project bytes are
            // released.
            this.shareProjectCallback = null;
            this.projectDtata = null;
        }

        /// <summary>The upload file to server.</summary>
        /// <param name="data">The data.</param>
        /// <param name="filename">The filename.</param>
        /// <param name="filePath">The files path.</param>
        /// <param name="callback">The callback.</param>
        private void UploadFileToServer(byte[] data, string filename, string filePath, Action<UploadCompleteEventArgs> callback)
        {
            // Any missing piece skips the upload and reports null to the callback instead of
            // uploading.
            if (data != null && !string.IsNullOrEmpty(filename) && !string.IsNullOrEmpty(filePath))
            {
                // The callback runs before the stored data is cleared, so it still sees the share
                // state.
                ServiceFactory.FileUploadServiceFactory
                              .UploadFile(new UploadFileModel(filename, data, filePath), this,
                                  args =>
                                      {
                                          if (callback != null)
                                          {
                                              callback(args);
                                          }

                                          this.CleanTempShareProjectData();
                                      });
            }
            else
            {
                if (callback != null)
                {
                    callback(null);
                }

                this.CleanTempShareProjectData();
            }
        }

    }
}
