namespace CommonWebService.ProjectSharingService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ProjectSharingServiceClient : System.ServiceModel.ClientBase<CommonWebService.ProjectSharingService.IProjectSharingService>, CommonWebService.ProjectSharingService.IProjectSharingService {
        
        private BeginOperationDelegate onBeginGenerateProjectNameDelegate;
        
        private EndOperationDelegate onEndGenerateProjectNameDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateProjectNameCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteProjectDelegate;
        
        private EndOperationDelegate onEndDeleteProjectDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteImageDelegate;
        
        private EndOperationDelegate onEndDeleteImageDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteImageCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteImagesDelegate;
        
        private EndOperationDelegate onEndDeleteImagesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteImagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetImageFilesDelegate;
        
        private EndOperationDelegate onEndGetImageFilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetImageFilesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetImageFilesNamesDelegate;
        
        private EndOperationDelegate onEndGetImageFilesNamesDelegate;
        
        private System.Threading.SendOrPostCallback onGetImageFilesNamesCompletedDelegate;
        
        private BeginOperationDelegate onBeginSetVersionInfoDelegate;
        
        private EndOperationDelegate onEndSetVersionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetVersionInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetVersionInfoDelegate;
        
        private EndOperationDelegate onEndGetVersionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetVersionInfoCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetProjectDelegate;
        
        private EndOperationDelegate onEndGetProjectDelegate;
        
        private System.Threading.SendOrPostCallback onGetProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendProjectDelegate;
        
        private EndOperationDelegate onEndSendProjectDelegate;
        
        private System.Threading.SendOrPostCallback onSendProjectCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public ProjectSharingServiceClient() {
        }
        
        public ProjectSharingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ProjectSharingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProjectSharingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ProjectSharingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GenerateProjectNameCompletedEventArgs> GenerateProjectNameCompleted;
        
        public event System.EventHandler<DeleteProjectCompletedEventArgs> DeleteProjectCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteImageCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteImagesCompleted;
        
        public event System.EventHandler<GetImageFilesCompletedEventArgs> GetImageFilesCompleted;
        
        public event System.EventHandler<GetImageFilesNamesCompletedEventArgs> GetImageFilesNamesCompleted;
        
        public event System.EventHandler<SetVersionInfoCompletedEventArgs> SetVersionInfoCompleted;
        
        public event System.EventHandler<GetVersionInfoCompletedEventArgs> GetVersionInfoCompleted;
        
        public event System.EventHandler<GetProjectCompletedEventArgs> GetProjectCompleted;
        
        public event System.EventHandler<SendProjectCompletedEventArgs> SendProjectCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginGenerateProjectName(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateProjectName(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string CommonWebService.ProjectSharingService.IProjectSharingService.EndGenerateProjectName(System.IAsyncResult result) {
            return base.Channel.EndGenerateProjectName(result);
        }
        
        private System.IAsyncResult OnBeginGenerateProjectName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginGenerateProjectName(callback, asyncState);
        }
        
        private object[] OnEndGenerateProjectName(System.IAsyncResult result) {
            string retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndGenerateProjectName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateProjectNameCompleted(object state) {
            if ((this.GenerateProjectNameCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GenerateProjectNameCompleted(this, new GenerateProjectNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateProjectNameAsync() {
            this.GenerateProjectNameAsync(null);
        }
        
        public void GenerateProjectNameAsync(object userState) {
            if ((this.onBeginGenerateProjectNameDelegate == null)) {
                this.onBeginGenerateProjectNameDelegate = new BeginOperationDelegate(this.OnBeginGenerateProjectName);
            }
            if ((this.onEndGenerateProjectNameDelegate == null)) {
                this.onEndGenerateProjectNameDelegate = new EndOperationDelegate(this.OnEndGenerateProjectName);
            }
            if ((this.onGenerateProjectNameCompletedDelegate == null)) {
                this.onGenerateProjectNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateProjectNameCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateProjectNameDelegate, null, this.onEndGenerateProjectNameDelegate, this.onGenerateProjectNameCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginDeleteProject(string projectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteProject(projectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string CommonWebService.ProjectSharingService.IProjectSharingService.EndDeleteProject(System.IAsyncResult result) {
            return base.Channel.EndDeleteProject(result);
        }
        
        private System.IAsyncResult OnBeginDeleteProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginDeleteProject(projectId, callback, asyncState);
        }

        private object[] OnEndDeleteProject(System.IAsyncResult result) {
            string retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndDeleteProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteProjectCompleted(object state) {
            if ((this.DeleteProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteProjectCompleted(this, new DeleteProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteProjectAsync(string projectId) {
            this.DeleteProjectAsync(projectId, null);
        }
        
        public void DeleteProjectAsync(string projectId, object userState) {
            if ((this.onBeginDeleteProjectDelegate == null)) {
                this.onBeginDeleteProjectDelegate = new BeginOperationDelegate(this.OnBeginDeleteProject);
            }
            if ((this.onEndDeleteProjectDelegate == null)) {
                this.onEndDeleteProjectDelegate = new EndOperationDelegate(this.OnEndDeleteProject);
            }
            if ((this.onDeleteProjectCompletedDelegate == null)) {
                this.onDeleteProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteProjectCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteProjectDelegate, new object[] {
                        projectId}, this.onEndDeleteProjectDelegate, this.onDeleteProjectCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginDeleteImage(string projectId, string fileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteImage(projectId, fileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void CommonWebService.ProjectSharingService.IProjectSharingService.EndDeleteImage(System.IAsyncResult result) {
            base.Channel.EndDeleteImage(result);
        }
        
        private System.IAsyncResult OnBeginDeleteImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginDeleteImage(projectId, fileName, callback, asyncState);
        }
        
        private object[] OnEndDeleteImage(System.IAsyncResult result) {
            ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndDeleteImage(result);
            return null;
        }
        
        private void OnDeleteImageCompleted(object state) {
            if ((this.DeleteImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteImageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteImageAsync(string projectId, string fileName) {
            this.DeleteImageAsync(projectId, fileName, null);
        }
        
        public void DeleteImageAsync(string projectId, string fileName, object userState) {
            if ((this.onBeginDeleteImageDelegate == null)) {
                this.onBeginDeleteImageDelegate = new BeginOperationDelegate(this.OnBeginDeleteImage);
            }
            if ((this.onEndDeleteImageDelegate == null)) {
                this.onEndDeleteImageDelegate = new EndOperationDelegate(this.OnEndDeleteImage);
            }
            if ((this.onDeleteImageCompletedDelegate == null)) {
                this.onDeleteImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteImageCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteImageDelegate, new object[] {
                        projectId,
                        fileName}, this.onEndDeleteImageDelegate, this.onDeleteImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginDeleteImages(string projectId, System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteImages(projectId, fileNames, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void CommonWebService.ProjectSharingService.IProjectSharingService.EndDeleteImages(System.IAsyncResult result) {
            base.Channel.EndDeleteImages(result);
        }
        
        private System.IAsyncResult OnBeginDeleteImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<string> fileNames = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginDeleteImages(projectId, fileNames, callback, asyncState);
        }
        
        private object[] OnEndDeleteImages(System.IAsyncResult result) {
            ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndDeleteImages(result);
            return null;
        }
        
        private void OnDeleteImagesCompleted(object state) {
            if ((this.DeleteImagesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteImagesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteImagesAsync(string projectId, System.Collections.ObjectModel.ObservableCollection<string> fileNames) {
            this.DeleteImagesAsync(projectId, fileNames, null);
        }
        
        public void DeleteImagesAsync(string projectId, System.Collections.ObjectModel.ObservableCollection<string> fileNames, object userState) {
            if ((this.onBeginDeleteImagesDelegate == null)) {
                this.onBeginDeleteImagesDelegate = new BeginOperationDelegate(this.OnBeginDeleteImages);
            }
            if ((this.onEndDeleteImagesDelegate == null)) {
                this.onEndDeleteImagesDelegate = new EndOperationDelegate(this.OnEndDeleteImages);
            }
            if ((this.onDeleteImagesCompletedDelegate == null)) {
                this.onDeleteImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteImagesCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteImagesDelegate, new object[] {
                        projectId,
                        fileNames}, this.onEndDeleteImagesDelegate, this.onDeleteImagesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginGetImageFiles(string projectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageFiles(projectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<UserImage> CommonWebService.ProjectSharingService.IProjectSharingService.EndGetImageFiles(System.IAsyncResult result) {
            return base.Channel.EndGetImageFiles(result);
        }
        
        private System.IAsyncResult OnBeginGetImageFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginGetImageFiles(projectId, callback, asyncState);
        }
        
        private object[] OnEndGetImageFiles(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<UserImage> retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndGetImageFiles(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImageFilesCompleted(object state) {
            if ((this.GetImageFilesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImageFilesCompleted(this, new GetImageFilesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageFilesAsync(string projectId) {
            this.GetImageFilesAsync(projectId, null);
        }
        
        public void GetImageFilesAsync(string projectId, object userState) {
            if ((this.onBeginGetImageFilesDelegate == null)) {
                this.onBeginGetImageFilesDelegate = new BeginOperationDelegate(this.OnBeginGetImageFiles);
            }
            if ((this.onEndGetImageFilesDelegate == null)) {
                this.onEndGetImageFilesDelegate = new EndOperationDelegate(this.OnEndGetImageFiles);
            }
            if ((this.onGetImageFilesCompletedDelegate == null)) {
                this.onGetImageFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageFilesCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageFilesDelegate, new object[] {
                        projectId}, this.onEndGetImageFilesDelegate, this.onGetImageFilesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginGetImageFilesNames(string projectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageFilesNames(projectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> CommonWebService.ProjectSharingService.IProjectSharingService.EndGetImageFilesNames(System.IAsyncResult result) {
            return base.Channel.EndGetImageFilesNames(result);
        }
        
        private System.IAsyncResult OnBeginGetImageFilesNames(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginGetImageFilesNames(projectId, callback, asyncState);
        }
        
        private object[] OnEndGetImageFilesNames(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndGetImageFilesNames(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetImageFilesNamesCompleted(object state) {
            if ((this.GetImageFilesNamesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetImageFilesNamesCompleted(this, new GetImageFilesNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetImageFilesNamesAsync(string projectId) {
            this.GetImageFilesNamesAsync(projectId, null);
        }
        
        public void GetImageFilesNamesAsync(string projectId, object userState) {
            if ((this.onBeginGetImageFilesNamesDelegate == null)) {
                this.onBeginGetImageFilesNamesDelegate = new BeginOperationDelegate(this.OnBeginGetImageFilesNames);
            }
            if ((this.onEndGetImageFilesNamesDelegate == null)) {
                this.onEndGetImageFilesNamesDelegate = new EndOperationDelegate(this.OnEndGetImageFilesNames);
            }
            if ((this.onGetImageFilesNamesCompletedDelegate == null)) {
                this.onGetImageFilesNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageFilesNamesCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageFilesNamesDelegate, new object[] {
                        projectId}, this.onEndGetImageFilesNamesDelegate, this.onGetImageFilesNamesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginSetVersionInfo(string versionInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVersionInfo(versionInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool CommonWebService.ProjectSharingService.IProjectSharingService.EndSetVersionInfo(System.IAsyncResult result) {
            return base.Channel.EndSetVersionInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetVersionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string versionInfo = ((string)(inValues[0]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginSetVersionInfo(versionInfo, callback, asyncState);
        }
        
        private object[] OnEndSetVersionInfo(System.IAsyncResult result) {
            bool retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndSetVersionInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetVersionInfoCompleted(object state) {
            if ((this.SetVersionInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SetVersionInfoCompleted(this, new SetVersionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetVersionInfoAsync(string versionInfo) {
            this.SetVersionInfoAsync(versionInfo, null);
        }
        
        public void SetVersionInfoAsync(string versionInfo, object userState) {
            if ((this.onBeginSetVersionInfoDelegate == null)) {
                this.onBeginSetVersionInfoDelegate = new BeginOperationDelegate(this.OnBeginSetVersionInfo);
            }
            if ((this.onEndSetVersionInfoDelegate == null)) {
                this.onEndSetVersionInfoDelegate = new EndOperationDelegate(this.OnEndSetVersionInfo);
            }
            if ((this.onSetVersionInfoCompletedDelegate == null)) {
                this.onSetVersionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVersionInfoCompleted);
            }
            base.InvokeAsync(this.onBeginSetVersionInfoDelegate, new object[] {
                        versionInfo}, this.onEndSetVersionInfoDelegate, this.onSetVersionInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginGetVersionInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVersionInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string CommonWebService.ProjectSharingService.IProjectSharingService.EndGetVersionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetVersionInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetVersionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginGetVersionInfo(callback, asyncState);
        }
        
        private object[] OnEndGetVersionInfo(System.IAsyncResult result) {
            string retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndGetVersionInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVersionInfoCompleted(object state) {
            if ((this.GetVersionInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetVersionInfoCompleted(this, new GetVersionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVersionInfoAsync() {
            this.GetVersionInfoAsync(null);
        }
        
        public void GetVersionInfoAsync(object userState) {
            if ((this.onBeginGetVersionInfoDelegate == null)) {
                this.onBeginGetVersionInfoDelegate = new BeginOperationDelegate(this.OnBeginGetVersionInfo);
            }
            if ((this.onEndGetVersionInfoDelegate == null)) {
                this.onEndGetVersionInfoDelegate = new EndOperationDelegate(this.OnEndGetVersionInfo);
            }
            if ((this.onGetVersionInfoCompletedDelegate == null)) {
                this.onGetVersionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVersionInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetVersionInfoDelegate, null, this.onEndGetVersionInfoDelegate, this.onGetVersionInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginGetProject(string projectName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProject(projectName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string CommonWebService.ProjectSharingService.IProjectSharingService.EndGetProject(System.IAsyncResult result) {
            return base.Channel.EndGetProject(result);
        }
        
        private System.IAsyncResult OnBeginGetProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectName = ((string)(inValues[0]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginGetProject(projectName, callback, asyncState);
        }
        
        private object[] OnEndGetProject(System.IAsyncResult result) {
            string retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndGetProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProjectCompleted(object state) {
            if ((this.GetProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetProjectCompleted(this, new GetProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProjectAsync(string projectName) {
            this.GetProjectAsync(projectName, null);
        }
        
        public void GetProjectAsync(string projectName, object userState) {
            if ((this.onBeginGetProjectDelegate == null)) {
                this.onBeginGetProjectDelegate = new BeginOperationDelegate(this.OnBeginGetProject);
            }
            if ((this.onEndGetProjectDelegate == null)) {
                this.onEndGetProjectDelegate = new EndOperationDelegate(this.OnEndGetProject);
            }
            if ((this.onGetProjectCompletedDelegate == null)) {
                this.onGetProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProjectCompleted);
            }
            base.InvokeAsync(this.onBeginGetProjectDelegate, new object[] {
                        projectName}, this.onEndGetProjectDelegate, this.onGetProjectCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.ProjectSharingService.IProjectSharingService.BeginSendProject(byte[] projectData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendProject(projectData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string CommonWebService.ProjectSharingService.IProjectSharingService.EndSendProject(System.IAsyncResult result) {
            return base.Channel.EndSendProject(result);
        }
        
        private System.IAsyncResult OnBeginSendProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] projectData = ((byte[])(inValues[0]));
            return ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).BeginSendProject(projectData, callback, asyncState);
        }
        
        private object[] OnEndSendProject(System.IAsyncResult result) {
            string retVal = ((CommonWebService.ProjectSharingService.IProjectSharingService)(this)).EndSendProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendProjectCompleted(object state) {
            if ((this.SendProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendProjectCompleted(this, new SendProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SendProjectAsync(byte[] projectData)
        {
            this.SendProjectAsync(projectData, null);
        }

        public void SendProjectAsync(byte[] projectData, object userState)
        {
            if ((this.onBeginSendProjectDelegate == null))
            {
                this.onBeginSendProjectDelegate = new BeginOperationDelegate(this.OnBeginSendProject);
            }
            if ((this.onEndSendProjectDelegate == null))
            {
                this.onEndSendProjectDelegate = new EndOperationDelegate(this.OnEndSendProject);
            }
            if ((this.onSendProjectCompletedDelegate == null))
            {
                this.onSendProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendProjectCompleted);
            }
            base.InvokeAsync(this.onBeginSendProjectDelegate, new object[] {
                        projectData}, this.onEndSendProjectDelegate, this.onSendProjectCompletedDelegate, userState);
        }

        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }

        private object[] OnEndOpen(System.IAsyncResult result)
        {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }

        private void OnOpenCompleted(object state)
        {
            if ((this.OpenCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void OpenAsync()
        {
            this.OpenAsync(null);
        }

        public void OpenAsync(object userState)
        {
            if ((this.onBeginOpenDelegate == null))
            {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null))
            {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null))
            {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }

        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }

        private object[] OnEndClose(System.IAsyncResult result)
        {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }

        private void OnCloseCompleted(object state)
        {
            if ((this.CloseCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CloseAsync()
        {
            this.CloseAsync(null);
        }

        public void CloseAsync(object userState)
        {
            if ((this.onBeginCloseDelegate == null))
            {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null))
            {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null))
            {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override CommonWebService.ProjectSharingService.IProjectSharingService CreateChannel() {
            return new ProjectSharingServiceClientChannel(this);
        }
        
        private class ProjectSharingServiceClientChannel : ChannelBase<CommonWebService.ProjectSharingService.IProjectSharingService>, CommonWebService.ProjectSharingService.IProjectSharingService {
            
            public ProjectSharingServiceClientChannel(System.ServiceModel.ClientBase<CommonWebService.ProjectSharingService.IProjectSharingService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGenerateProjectName(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GenerateProjectName", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGenerateProjectName(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GenerateProjectName", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteProject(string projectId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = projectId;
                System.IAsyncResult _result = base.BeginInvoke("DeleteProject", _args, callback, asyncState);
                return _result;
            }
            
            public string EndDeleteProject(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("DeleteProject", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteImage(string projectId, string fileName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = projectId;
                _args[1] = fileName;
                System.IAsyncResult _result = base.BeginInvoke("DeleteImage", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteImage", _args, result);
            }
            
            public System.IAsyncResult BeginDeleteImages(string projectId, System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = projectId;
                _args[1] = fileNames;
                System.IAsyncResult _result = base.BeginInvoke("DeleteImages", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteImages(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteImages", _args, result);
            }
            
            public System.IAsyncResult BeginGetImageFiles(string projectId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = projectId;
                System.IAsyncResult _result = base.BeginInvoke("GetImageFiles", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<UserImage> EndGetImageFiles(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<UserImage> _result = ((System.Collections.ObjectModel.ObservableCollection<UserImage>)(base.EndInvoke("GetImageFiles", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetImageFilesNames(string projectId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = projectId;
                System.IAsyncResult _result = base.BeginInvoke("GetImageFilesNames", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndGetImageFilesNames(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke("GetImageFilesNames", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetVersionInfo(string versionInfo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = versionInfo;
                System.IAsyncResult _result = base.BeginInvoke("SetVersionInfo", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSetVersionInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SetVersionInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetVersionInfo(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetVersionInfo", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetVersionInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetVersionInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetProject(string projectName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = projectName;
                System.IAsyncResult _result = base.BeginInvoke("GetProject", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetProject(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetProject", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendProject(byte[] projectData, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = projectData;
                System.IAsyncResult _result = base.BeginInvoke("SendProject", _args, callback, asyncState);
                return _result;
            }
            
            public string EndSendProject(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("SendProject", _args, result)));
                return _result;
            }
        }
    }
}
