namespace TeldeRex.EmailService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EmailServiceClient : System.ServiceModel.ClientBase<IEmailService>, IEmailService {
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginSendMailDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndSendMailDelegate;
        
        private System.Threading.SendOrPostCallback onSendMailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginSaveProjectDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndSaveProjectDelegate;
        
        private System.Threading.SendOrPostCallback onSaveProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginLoadProjectDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndLoadProjectDelegate;
        
        private System.Threading.SendOrPostCallback onLoadProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginDeleteProjectDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndDeleteProjectDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteProjectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginDeleteImageDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndDeleteImageDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginDeleteImagesDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndDeleteImagesDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteImagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginSaveProjectImageDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndSaveProjectImageDelegate;
        
        private System.Threading.SendOrPostCallback onSaveProjectImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginLoadProjectImageDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndLoadProjectImageDelegate;
        
        private System.Threading.SendOrPostCallback onLoadProjectImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginGetImageFilesDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndGetImageFilesDelegate;
        
        private System.Threading.SendOrPostCallback onGetImageFilesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginSetVersionInfoDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndSetVersionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onSetVersionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginGetVersionInfoDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndGetVersionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetVersionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public EmailServiceClient() {
        }
        
        public EmailServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EmailServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EmailServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EmailServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        
        public event System.EventHandler<SendMailCompletedEventArgs> SendMailCompleted;
        
        public event System.EventHandler<SaveProjectCompletedEventArgs> SaveProjectCompleted;
        
        public event System.EventHandler<LoadProjectCompletedEventArgs> LoadProjectCompleted;
        
        public event System.EventHandler<DeleteProjectCompletedEventArgs> DeleteProjectCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteImageCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteImagesCompleted;
        
        public event System.EventHandler<SaveProjectImageCompletedEventArgs> SaveProjectImageCompleted;
        
        public event System.EventHandler<LoadProjectImageCompletedEventArgs> LoadProjectImageCompleted;
        
        public event System.EventHandler<GetImageFilesCompletedEventArgs> GetImageFilesCompleted;
        
        public event System.EventHandler<SetVersionInfoCompletedEventArgs> SetVersionInfoCompleted;
        
        public event System.EventHandler<GetVersionInfoCompletedEventArgs> GetVersionInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginSendMail(string from, string to, string subject, string body, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendMail(from, to, subject, body, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IEmailService.EndSendMail(System.IAsyncResult result) {
            return base.Channel.EndSendMail(result);
        }
        
        private System.IAsyncResult OnBeginSendMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string from = ((string)(inValues[0]));
            string to = ((string)(inValues[1]));
            string subject = ((string)(inValues[2]));
            string body = ((string)(inValues[3]));
            return ((IEmailService)(this)).BeginSendMail(from, to, subject, body, callback, asyncState);
        }
        
        private object[] OnEndSendMail(System.IAsyncResult result) {
            bool retVal = ((IEmailService)(this)).EndSendMail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendMailCompleted(object state) {
            if ((this.SendMailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendMailCompleted(this, new SendMailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendMailAsync(string from, string to, string subject, string body) {
            this.SendMailAsync(from, to, subject, body, null);
        }
        
        public void SendMailAsync(string from, string to, string subject, string body, object userState) {
            if ((this.onBeginSendMailDelegate == null)) {
                this.onBeginSendMailDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginSendMail);
            }
            if ((this.onEndSendMailDelegate == null)) {
                this.onEndSendMailDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndSendMail);
            }
            if ((this.onSendMailCompletedDelegate == null)) {
                this.onSendMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendMailCompleted);
            }
            base.InvokeAsync(this.onBeginSendMailDelegate, new object[] {
                        from,
                        to,
                        subject,
                        body}, this.onEndSendMailDelegate, this.onSendMailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginSaveProject(int counter, string projectId, byte[] project, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveProject(counter, projectId, project, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IEmailService.EndSaveProject(System.IAsyncResult result) {
            return base.Channel.EndSaveProject(result);
        }
        
        private System.IAsyncResult OnBeginSaveProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int counter = ((int)(inValues[0]));
            string projectId = ((string)(inValues[1]));
            byte[] project = ((byte[])(inValues[2]));
            return ((IEmailService)(this)).BeginSaveProject(counter, projectId, project, callback, asyncState);
        }
        
        private object[] OnEndSaveProject(System.IAsyncResult result) {
            string retVal = ((IEmailService)(this)).EndSaveProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveProjectCompleted(object state) {
            if ((this.SaveProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveProjectCompleted(this, new SaveProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveProjectAsync(int counter, string projectId, byte[] project) {
            this.SaveProjectAsync(counter, projectId, project, null);
        }
        
        public void SaveProjectAsync(int counter, string projectId, byte[] project, object userState) {
            if ((this.onBeginSaveProjectDelegate == null)) {
                this.onBeginSaveProjectDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginSaveProject);
            }
            if ((this.onEndSaveProjectDelegate == null)) {
                this.onEndSaveProjectDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndSaveProject);
            }
            if ((this.onSaveProjectCompletedDelegate == null)) {
                this.onSaveProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveProjectCompleted);
            }
            base.InvokeAsync(this.onBeginSaveProjectDelegate, new object[] {
                        counter,
                        projectId,
                        project}, this.onEndSaveProjectDelegate, this.onSaveProjectCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginLoadProject(string projectName, int count, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadProject(projectName, count, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TeldeRex.Logger.EmailService.ProjectFile IEmailService.EndLoadProject(System.IAsyncResult result) {
            return base.Channel.EndLoadProject(result);
        }
        
        private System.IAsyncResult OnBeginLoadProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectName = ((string)(inValues[0]));
            int count = ((int)(inValues[1]));
            return ((IEmailService)(this)).BeginLoadProject(projectName, count, callback, asyncState);
        }
        
        private object[] OnEndLoadProject(System.IAsyncResult result) {
            TeldeRex.Logger.EmailService.ProjectFile retVal = ((IEmailService)(this)).EndLoadProject(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoadProjectCompleted(object state) {
            if ((this.LoadProjectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadProjectCompleted(this, new LoadProjectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadProjectAsync(string projectName, int count) {
            this.LoadProjectAsync(projectName, count, null);
        }
        
        public void LoadProjectAsync(string projectName, int count, object userState) {
            if ((this.onBeginLoadProjectDelegate == null)) {
                this.onBeginLoadProjectDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginLoadProject);
            }
            if ((this.onEndLoadProjectDelegate == null)) {
                this.onEndLoadProjectDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndLoadProject);
            }
            if ((this.onLoadProjectCompletedDelegate == null)) {
                this.onLoadProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadProjectCompleted);
            }
            base.InvokeAsync(this.onBeginLoadProjectDelegate, new object[] {
                        projectName,
                        count}, this.onEndLoadProjectDelegate, this.onLoadProjectCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginDeleteProject(string projectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteProject(projectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IEmailService.EndDeleteProject(System.IAsyncResult result) {
            return base.Channel.EndDeleteProject(result);
        }
        
        private System.IAsyncResult OnBeginDeleteProject(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            return ((IEmailService)(this)).BeginDeleteProject(projectId, callback, asyncState);
        }
        
        private object[] OnEndDeleteProject(System.IAsyncResult result) {
            string retVal = ((IEmailService)(this)).EndDeleteProject(result);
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
                this.onBeginDeleteProjectDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginDeleteProject);
            }
            if ((this.onEndDeleteProjectDelegate == null)) {
                this.onEndDeleteProjectDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndDeleteProject);
            }
            if ((this.onDeleteProjectCompletedDelegate == null)) {
                this.onDeleteProjectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteProjectCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteProjectDelegate, new object[] {
                        projectId}, this.onEndDeleteProjectDelegate, this.onDeleteProjectCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginDeleteImage(string projectId, string fileName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteImage(projectId, fileName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IEmailService.EndDeleteImage(System.IAsyncResult result) {
            base.Channel.EndDeleteImage(result);
        }
        
        private System.IAsyncResult OnBeginDeleteImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            return ((IEmailService)(this)).BeginDeleteImage(projectId, fileName, callback, asyncState);
        }
        
        private object[] OnEndDeleteImage(System.IAsyncResult result) {
            ((IEmailService)(this)).EndDeleteImage(result);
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
                this.onBeginDeleteImageDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginDeleteImage);
            }
            if ((this.onEndDeleteImageDelegate == null)) {
                this.onEndDeleteImageDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndDeleteImage);
            }
            if ((this.onDeleteImageCompletedDelegate == null)) {
                this.onDeleteImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteImageCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteImageDelegate, new object[] {
                        projectId,
                        fileName}, this.onEndDeleteImageDelegate, this.onDeleteImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginDeleteImages(string projectId, System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteImages(projectId, fileNames, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void IEmailService.EndDeleteImages(System.IAsyncResult result) {
            base.Channel.EndDeleteImages(result);
        }
        
        private System.IAsyncResult OnBeginDeleteImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<string> fileNames = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            return ((IEmailService)(this)).BeginDeleteImages(projectId, fileNames, callback, asyncState);
        }
        
        private object[] OnEndDeleteImages(System.IAsyncResult result) {
            ((IEmailService)(this)).EndDeleteImages(result);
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
                this.onBeginDeleteImagesDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginDeleteImages);
            }
            if ((this.onEndDeleteImagesDelegate == null)) {
                this.onEndDeleteImagesDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndDeleteImages);
            }
            if ((this.onDeleteImagesCompletedDelegate == null)) {
                this.onDeleteImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteImagesCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteImagesDelegate, new object[] {
                        projectId,
                        fileNames}, this.onEndDeleteImagesDelegate, this.onDeleteImagesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginSaveProjectImage(string fileName, string projectId, byte[] project, int counter, int index, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveProjectImage(fileName, projectId, project, counter, index, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImageUploadResult IEmailService.EndSaveProjectImage(System.IAsyncResult result) {
            return base.Channel.EndSaveProjectImage(result);
        }
        
        private System.IAsyncResult OnBeginSaveProjectImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string fileName = ((string)(inValues[0]));
            string projectId = ((string)(inValues[1]));
            byte[] project = ((byte[])(inValues[2]));
            int counter = ((int)(inValues[3]));
            int index = ((int)(inValues[4]));
            return ((IEmailService)(this)).BeginSaveProjectImage(fileName, projectId, project, counter, index, callback, asyncState);
        }
        
        private object[] OnEndSaveProjectImage(System.IAsyncResult result) {
            ImageUploadResult retVal = ((IEmailService)(this)).EndSaveProjectImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSaveProjectImageCompleted(object state) {
            if ((this.SaveProjectImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveProjectImageCompleted(this, new SaveProjectImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveProjectImageAsync(string fileName, string projectId, byte[] project, int counter, int index) {
            this.SaveProjectImageAsync(fileName, projectId, project, counter, index, null);
        }
        
        public void SaveProjectImageAsync(string fileName, string projectId, byte[] project, int counter, int index, object userState) {
            if ((this.onBeginSaveProjectImageDelegate == null)) {
                this.onBeginSaveProjectImageDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginSaveProjectImage);
            }
            if ((this.onEndSaveProjectImageDelegate == null)) {
                this.onEndSaveProjectImageDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndSaveProjectImage);
            }
            if ((this.onSaveProjectImageCompletedDelegate == null)) {
                this.onSaveProjectImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveProjectImageCompleted);
            }
            base.InvokeAsync(this.onBeginSaveProjectImageDelegate, new object[] {
                        fileName,
                        projectId,
                        project,
                        counter,
                        index}, this.onEndSaveProjectImageDelegate, this.onSaveProjectImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginLoadProjectImage(string fileName, string projectId, int counter, int index, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadProjectImage(fileName, projectId, counter, index, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TeldeRex.Logger.EmailService.UserImage IEmailService.EndLoadProjectImage(System.IAsyncResult result) {
            return base.Channel.EndLoadProjectImage(result);
        }
        
        private System.IAsyncResult OnBeginLoadProjectImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string fileName = ((string)(inValues[0]));
            string projectId = ((string)(inValues[1]));
            int counter = ((int)(inValues[2]));
            int index = ((int)(inValues[3]));
            return ((IEmailService)(this)).BeginLoadProjectImage(fileName, projectId, counter, index, callback, asyncState);
        }
        
        private object[] OnEndLoadProjectImage(System.IAsyncResult result) {
            TeldeRex.Logger.EmailService.UserImage retVal = ((IEmailService)(this)).EndLoadProjectImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoadProjectImageCompleted(object state) {
            if ((this.LoadProjectImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadProjectImageCompleted(this, new LoadProjectImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadProjectImageAsync(string fileName, string projectId, int counter, int index) {
            this.LoadProjectImageAsync(fileName, projectId, counter, index, null);
        }
        
        public void LoadProjectImageAsync(string fileName, string projectId, int counter, int index, object userState) {
            if ((this.onBeginLoadProjectImageDelegate == null)) {
                this.onBeginLoadProjectImageDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginLoadProjectImage);
            }
            if ((this.onEndLoadProjectImageDelegate == null)) {
                this.onEndLoadProjectImageDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndLoadProjectImage);
            }
            if ((this.onLoadProjectImageCompletedDelegate == null)) {
                this.onLoadProjectImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadProjectImageCompleted);
            }
            base.InvokeAsync(this.onBeginLoadProjectImageDelegate, new object[] {
                        fileName,
                        projectId,
                        counter,
                        index}, this.onEndLoadProjectImageDelegate, this.onLoadProjectImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginGetImageFiles(string projectId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetImageFiles(projectId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> IEmailService.EndGetImageFiles(System.IAsyncResult result) {
            return base.Channel.EndGetImageFiles(result);
        }
        
        private System.IAsyncResult OnBeginGetImageFiles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectId = ((string)(inValues[0]));
            return ((IEmailService)(this)).BeginGetImageFiles(projectId, callback, asyncState);
        }
        
        private object[] OnEndGetImageFiles(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((IEmailService)(this)).EndGetImageFiles(result);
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
                this.onBeginGetImageFilesDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginGetImageFiles);
            }
            if ((this.onEndGetImageFilesDelegate == null)) {
                this.onEndGetImageFilesDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndGetImageFiles);
            }
            if ((this.onGetImageFilesCompletedDelegate == null)) {
                this.onGetImageFilesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetImageFilesCompleted);
            }
            base.InvokeAsync(this.onBeginGetImageFilesDelegate, new object[] {
                        projectId}, this.onEndGetImageFilesDelegate, this.onGetImageFilesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginSetVersionInfo(string versionInfo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetVersionInfo(versionInfo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool IEmailService.EndSetVersionInfo(System.IAsyncResult result) {
            return base.Channel.EndSetVersionInfo(result);
        }
        
        private System.IAsyncResult OnBeginSetVersionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string versionInfo = ((string)(inValues[0]));
            return ((IEmailService)(this)).BeginSetVersionInfo(versionInfo, callback, asyncState);
        }
        
        private object[] OnEndSetVersionInfo(System.IAsyncResult result) {
            bool retVal = ((IEmailService)(this)).EndSetVersionInfo(result);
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
                this.onBeginSetVersionInfoDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginSetVersionInfo);
            }
            if ((this.onEndSetVersionInfoDelegate == null)) {
                this.onEndSetVersionInfoDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndSetVersionInfo);
            }
            if ((this.onSetVersionInfoCompletedDelegate == null)) {
                this.onSetVersionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetVersionInfoCompleted);
            }
            base.InvokeAsync(this.onBeginSetVersionInfoDelegate, new object[] {
                        versionInfo}, this.onEndSetVersionInfoDelegate, this.onSetVersionInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IEmailService.BeginGetVersionInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVersionInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IEmailService.EndGetVersionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetVersionInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetVersionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((IEmailService)(this)).BeginGetVersionInfo(callback, asyncState);
        }
        
        private object[] OnEndGetVersionInfo(System.IAsyncResult result) {
            string retVal = ((IEmailService)(this)).EndGetVersionInfo(result);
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
                this.onBeginGetVersionInfoDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginGetVersionInfo);
            }
            if ((this.onEndGetVersionInfoDelegate == null)) {
                this.onEndGetVersionInfoDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndGetVersionInfo);
            }
            if ((this.onGetVersionInfoCompletedDelegate == null)) {
                this.onGetVersionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVersionInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetVersionInfoDelegate, null, this.onEndGetVersionInfoDelegate, this.onGetVersionInfoCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IEmailService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IEmailService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IEmailService CreateChannel() {
            return new EmailServiceClientChannel(this);
        }
        
        private class EmailServiceClientChannel : ChannelBase<IEmailService>, IEmailService {

            public EmailServiceClientChannel(System.ServiceModel.ClientBase<IEmailService> client)
                : base(client) {
            }

            public System.IAsyncResult BeginSendMail(string from, string to, string subject, string body, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = from;
                _args[1] = to;
                _args[2] = subject;
                _args[3] = body;
                System.IAsyncResult _result = base.BeginInvoke("SendMail", _args, callback, asyncState);
                return _result;
            }

            public bool EndSendMail(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SendMail", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginSaveProject(int counter, string projectId, byte[] project, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = counter;
                _args[1] = projectId;
                _args[2] = project;
                System.IAsyncResult _result = base.BeginInvoke("SaveProject", _args, callback, asyncState);
                return _result;
            }

            public string EndSaveProject(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("SaveProject", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginLoadProject(string projectName, int count, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = projectName;
                _args[1] = count;
                System.IAsyncResult _result = base.BeginInvoke("LoadProject", _args, callback, asyncState);
                return _result;
            }

            public TeldeRex.Logger.EmailService.ProjectFile EndLoadProject(System.IAsyncResult result) {
                object[] _args = new object[0];
                TeldeRex.Logger.EmailService.ProjectFile _result = ((TeldeRex.Logger.EmailService.ProjectFile)(base.EndInvoke("LoadProject", _args, result)));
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

            public System.IAsyncResult BeginSaveProjectImage(string fileName, string projectId, byte[] project, int counter, int index, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = fileName;
                _args[1] = projectId;
                _args[2] = project;
                _args[3] = counter;
                _args[4] = index;
                System.IAsyncResult _result = base.BeginInvoke("SaveProjectImage", _args, callback, asyncState);
                return _result;
            }

            public ImageUploadResult EndSaveProjectImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                ImageUploadResult _result = ((ImageUploadResult)(base.EndInvoke("SaveProjectImage", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginLoadProjectImage(string fileName, string projectId, int counter, int index, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = fileName;
                _args[1] = projectId;
                _args[2] = counter;
                _args[3] = index;
                System.IAsyncResult _result = base.BeginInvoke("LoadProjectImage", _args, callback, asyncState);
                return _result;
            }

            public TeldeRex.Logger.EmailService.UserImage EndLoadProjectImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                TeldeRex.Logger.EmailService.UserImage _result = ((TeldeRex.Logger.EmailService.UserImage)(base.EndInvoke("LoadProjectImage", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetImageFiles(string projectId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = projectId;
                System.IAsyncResult _result = base.BeginInvoke("GetImageFiles", _args, callback, asyncState);
                return _result;
            }

            public System.Collections.ObjectModel.ObservableCollection<string> EndGetImageFiles(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke("GetImageFiles", _args, result)));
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
        }
    }
}
