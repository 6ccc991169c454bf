namespace CommonWebService.AuthenticationHelperServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AuthenticationHelperServiceSoapClient : System.ServiceModel.ClientBase<CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>, CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap {
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginGetPrivateImageFileNamesDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndGetPrivateImageFileNamesDelegate;
        
        private System.Threading.SendOrPostCallback onGetPrivateImageFileNamesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginGetAppSettingDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndGetAppSettingDelegate;
        
        private System.Threading.SendOrPostCallback onGetAppSettingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginGetVersionInfoDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndGetVersionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetVersionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginDeletePrivateFileDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndDeletePrivateFileDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePrivateFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginDeletePrivateProjectFolderDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndDeletePrivateProjectFolderDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePrivateProjectFolderCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginOwnerFolderSizeDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndOwnerFolderSizeDelegate;
        
        private System.Threading.SendOrPostCallback onOwnerFolderSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginAddNewSubscriberDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndAddNewSubscriberDelegate;
        
        private System.Threading.SendOrPostCallback onAddNewSubscriberCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public AuthenticationHelperServiceSoapClient() {
        }
        
        public AuthenticationHelperServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AuthenticationHelperServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticationHelperServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticationHelperServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        
        public event System.EventHandler<GetPrivateImageFileNamesCompletedEventArgs> GetPrivateImageFileNamesCompleted;
        
        public event System.EventHandler<GetAppSettingCompletedEventArgs> GetAppSettingCompleted;
        
        public event System.EventHandler<GetVersionInfoCompletedEventArgs> GetVersionInfoCompleted;
        
        public event System.EventHandler<DeletePrivateFileCompletedEventArgs> DeletePrivateFileCompleted;
        
        public event System.EventHandler<DeletePrivateProjectFolderCompletedEventArgs> DeletePrivateProjectFolderCompleted;
        
        public event System.EventHandler<OwnerFolderSizeCompletedEventArgs> OwnerFolderSizeCompleted;
        
        public event System.EventHandler<AddNewSubscriberCompletedEventArgs> AddNewSubscriberCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.BeginGetPrivateImageFileNames(CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPrivateImageFileNames(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetPrivateImageFileNames(string filePath, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesRequest inValue = new CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesRequest();
            inValue.Body = new CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesRequestBody();
            inValue.Body.filePath = filePath;
            return ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).BeginGetPrivateImageFileNames(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesResponse CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.EndGetPrivateImageFileNames(System.IAsyncResult result) {
            return base.Channel.EndGetPrivateImageFileNames(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private CommonWebService.AuthenticationHelperServiceReference.ArrayOfString EndGetPrivateImageFileNames(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesResponse retVal = ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).EndGetPrivateImageFileNames(result);
            return retVal.Body.GetPrivateImageFileNamesResult;
        }
        
        private System.IAsyncResult OnBeginGetPrivateImageFileNames(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string filePath = ((string)(inValues[0]));
            return this.BeginGetPrivateImageFileNames(filePath, callback, asyncState);
        }
        
        private object[] OnEndGetPrivateImageFileNames(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.ArrayOfString retVal = this.EndGetPrivateImageFileNames(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPrivateImageFileNamesCompleted(object state) {
            if ((this.GetPrivateImageFileNamesCompleted != null)) {
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPrivateImageFileNamesCompleted(this, new CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPrivateImageFileNamesAsync(string filePath) {
            this.GetPrivateImageFileNamesAsync(filePath, null);
        }
        
        public void GetPrivateImageFileNamesAsync(string filePath, object userState) {
            if ((this.onBeginGetPrivateImageFileNamesDelegate == null)) {
                this.onBeginGetPrivateImageFileNamesDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginGetPrivateImageFileNames);
            }
            if ((this.onEndGetPrivateImageFileNamesDelegate == null)) {
                this.onEndGetPrivateImageFileNamesDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndGetPrivateImageFileNames);
            }
            if ((this.onGetPrivateImageFileNamesCompletedDelegate == null)) {
                this.onGetPrivateImageFileNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPrivateImageFileNamesCompleted);
            }
            base.InvokeAsync(this.onBeginGetPrivateImageFileNamesDelegate, new object[] {
                        filePath}, this.onEndGetPrivateImageFileNamesDelegate, this.onGetPrivateImageFileNamesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.BeginGetAppSetting(CommonWebService.AuthenticationHelperServiceReference.GetAppSettingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAppSetting(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetAppSetting(string settingName, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationHelperServiceReference.GetAppSettingRequest inValue = new CommonWebService.AuthenticationHelperServiceReference.GetAppSettingRequest();
            inValue.Body = new CommonWebService.AuthenticationHelperServiceReference.GetAppSettingRequestBody();
            inValue.Body.settingName = settingName;
            return ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).BeginGetAppSetting(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationHelperServiceReference.GetAppSettingResponse CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.EndGetAppSetting(System.IAsyncResult result) {
            return base.Channel.EndGetAppSetting(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetAppSetting(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.GetAppSettingResponse retVal = ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).EndGetAppSetting(result);
            return retVal.Body.GetAppSettingResult;
        }
        
        private System.IAsyncResult OnBeginGetAppSetting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string settingName = ((string)(inValues[0]));
            return this.BeginGetAppSetting(settingName, callback, asyncState);
        }
        
        private object[] OnEndGetAppSetting(System.IAsyncResult result) {
            string retVal = this.EndGetAppSetting(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAppSettingCompleted(object state) {
            if ((this.GetAppSettingCompleted != null)) {
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAppSettingCompleted(this, new CommonWebService.AuthenticationHelperServiceReference.GetAppSettingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAppSettingAsync(string settingName) {
            this.GetAppSettingAsync(settingName, null);
        }
        
        public void GetAppSettingAsync(string settingName, object userState) {
            if ((this.onBeginGetAppSettingDelegate == null)) {
                this.onBeginGetAppSettingDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginGetAppSetting);
            }
            if ((this.onEndGetAppSettingDelegate == null)) {
                this.onEndGetAppSettingDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndGetAppSetting);
            }
            if ((this.onGetAppSettingCompletedDelegate == null)) {
                this.onGetAppSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAppSettingCompleted);
            }
            base.InvokeAsync(this.onBeginGetAppSettingDelegate, new object[] {
                        settingName}, this.onEndGetAppSettingDelegate, this.onGetAppSettingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.BeginGetVersionInfo(CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVersionInfo(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetVersionInfo(System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoRequest inValue = new CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoRequest();
            inValue.Body = new CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoRequestBody();
            return ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).BeginGetVersionInfo(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoResponse CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.EndGetVersionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetVersionInfo(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetVersionInfo(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoResponse retVal = ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).EndGetVersionInfo(result);
            return retVal.Body.GetVersionInfoResult;
        }
        
        private System.IAsyncResult OnBeginGetVersionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetVersionInfo(callback, asyncState);
        }
        
        private object[] OnEndGetVersionInfo(System.IAsyncResult result) {
            string retVal = this.EndGetVersionInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVersionInfoCompleted(object state) {
            if ((this.GetVersionInfoCompleted != null)) {
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVersionInfoCompleted(this, new CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetVersionInfoAsync() {
            this.GetVersionInfoAsync(null);
        }
        
        public void GetVersionInfoAsync(object userState) {
            if ((this.onBeginGetVersionInfoDelegate == null)) {
                this.onBeginGetVersionInfoDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginGetVersionInfo);
            }
            if ((this.onEndGetVersionInfoDelegate == null)) {
                this.onEndGetVersionInfoDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndGetVersionInfo);
            }
            if ((this.onGetVersionInfoCompletedDelegate == null)) {
                this.onGetVersionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVersionInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetVersionInfoDelegate, null, this.onEndGetVersionInfoDelegate, this.onGetVersionInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.BeginDeletePrivateFile(CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePrivateFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeletePrivateFile(string projectFileePath, string fileName, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileRequest inValue = new CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileRequest();
            inValue.Body = new CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileRequestBody();
            inValue.Body.projectFileePath = projectFileePath;
            inValue.Body.fileName = fileName;
            return ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).BeginDeletePrivateFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileResponse CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.EndDeletePrivateFile(System.IAsyncResult result) {
            return base.Channel.EndDeletePrivateFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndDeletePrivateFile(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileResponse retVal = ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).EndDeletePrivateFile(result);
            return retVal.Body.DeletePrivateFileResult;
        }
        
        private System.IAsyncResult OnBeginDeletePrivateFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectFileePath = ((string)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            return this.BeginDeletePrivateFile(projectFileePath, fileName, callback, asyncState);
        }
        
        private object[] OnEndDeletePrivateFile(System.IAsyncResult result) {
            bool retVal = this.EndDeletePrivateFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeletePrivateFileCompleted(object state) {
            if ((this.DeletePrivateFileCompleted != null)) {
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.DeletePrivateFileCompleted(this, new CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeletePrivateFileAsync(string projectFileePath, string fileName) {
            this.DeletePrivateFileAsync(projectFileePath, fileName, null);
        }
        
        public void DeletePrivateFileAsync(string projectFileePath, string fileName, object userState) {
            if ((this.onBeginDeletePrivateFileDelegate == null)) {
                this.onBeginDeletePrivateFileDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginDeletePrivateFile);
            }
            if ((this.onEndDeletePrivateFileDelegate == null)) {
                this.onEndDeletePrivateFileDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndDeletePrivateFile);
            }
            if ((this.onDeletePrivateFileCompletedDelegate == null)) {
                this.onDeletePrivateFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePrivateFileCompleted);
            }
            base.InvokeAsync(this.onBeginDeletePrivateFileDelegate, new object[] {
                        projectFileePath,
                        fileName}, this.onEndDeletePrivateFileDelegate, this.onDeletePrivateFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.BeginDeletePrivateProjectFolder(CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePrivateProjectFolder(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeletePrivateProjectFolder(string projectFileePath, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderRequest inValue = new CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderRequest();
            inValue.Body = new CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderRequestBody();
            inValue.Body.projectFileePath = projectFileePath;
            return ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).BeginDeletePrivateProjectFolder(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderResponse CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.EndDeletePrivateProjectFolder(System.IAsyncResult result) {
            return base.Channel.EndDeletePrivateProjectFolder(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndDeletePrivateProjectFolder(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderResponse retVal = ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).EndDeletePrivateProjectFolder(result);
            return retVal.Body.DeletePrivateProjectFolderResult;
        }
        
        private System.IAsyncResult OnBeginDeletePrivateProjectFolder(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string projectFileePath = ((string)(inValues[0]));
            return this.BeginDeletePrivateProjectFolder(projectFileePath, callback, asyncState);
        }
        
        private object[] OnEndDeletePrivateProjectFolder(System.IAsyncResult result) {
            bool retVal = this.EndDeletePrivateProjectFolder(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeletePrivateProjectFolderCompleted(object state) {
            if ((this.DeletePrivateProjectFolderCompleted != null)) {
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.DeletePrivateProjectFolderCompleted(this, new CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeletePrivateProjectFolderAsync(string projectFileePath) {
            this.DeletePrivateProjectFolderAsync(projectFileePath, null);
        }
        
        public void DeletePrivateProjectFolderAsync(string projectFileePath, object userState) {
            if ((this.onBeginDeletePrivateProjectFolderDelegate == null)) {
                this.onBeginDeletePrivateProjectFolderDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginDeletePrivateProjectFolder);
            }
            if ((this.onEndDeletePrivateProjectFolderDelegate == null)) {
                this.onEndDeletePrivateProjectFolderDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndDeletePrivateProjectFolder);
            }
            if ((this.onDeletePrivateProjectFolderCompletedDelegate == null)) {
                this.onDeletePrivateProjectFolderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePrivateProjectFolderCompleted);
            }
            base.InvokeAsync(this.onBeginDeletePrivateProjectFolderDelegate, new object[] {
                        projectFileePath}, this.onEndDeletePrivateProjectFolderDelegate, this.onDeletePrivateProjectFolderCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.BeginOwnerFolderSize(CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOwnerFolderSize(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginOwnerFolderSize(string ownerFolderPath, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeRequest inValue = new CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeRequest();
            inValue.Body = new CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeRequestBody();
            inValue.Body.ownerFolderPath = ownerFolderPath;
            return ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).BeginOwnerFolderSize(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeResponse CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.EndOwnerFolderSize(System.IAsyncResult result) {
            return base.Channel.EndOwnerFolderSize(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private double EndOwnerFolderSize(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeResponse retVal = ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).EndOwnerFolderSize(result);
            return retVal.Body.OwnerFolderSizeResult;
        }
        
        private System.IAsyncResult OnBeginOwnerFolderSize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ownerFolderPath = ((string)(inValues[0]));
            return this.BeginOwnerFolderSize(ownerFolderPath, callback, asyncState);
        }
        
        private object[] OnEndOwnerFolderSize(System.IAsyncResult result) {
            double retVal = this.EndOwnerFolderSize(result);
            return new object[] {
                    retVal};
        }
        
        private void OnOwnerFolderSizeCompleted(object state) {
            if ((this.OwnerFolderSizeCompleted != null)) {
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.OwnerFolderSizeCompleted(this, new CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OwnerFolderSizeAsync(string ownerFolderPath) {
            this.OwnerFolderSizeAsync(ownerFolderPath, null);
        }
        
        public void OwnerFolderSizeAsync(string ownerFolderPath, object userState) {
            if ((this.onBeginOwnerFolderSizeDelegate == null)) {
                this.onBeginOwnerFolderSizeDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginOwnerFolderSize);
            }
            if ((this.onEndOwnerFolderSizeDelegate == null)) {
                this.onEndOwnerFolderSizeDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndOwnerFolderSize);
            }
            if ((this.onOwnerFolderSizeCompletedDelegate == null)) {
                this.onOwnerFolderSizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOwnerFolderSizeCompleted);
            }
            base.InvokeAsync(this.onBeginOwnerFolderSizeDelegate, new object[] {
                        ownerFolderPath}, this.onEndOwnerFolderSizeDelegate, this.onOwnerFolderSizeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.BeginAddNewSubscriber(CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNewSubscriber(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginAddNewSubscriber(string email, System.Nullable<System.Guid> userId, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberRequest inValue = new CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberRequest();
            inValue.Body = new CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberRequestBody();
            inValue.Body.email = email;
            inValue.Body.userId = userId;
            return ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).BeginAddNewSubscriber(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberResponse CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap.EndAddNewSubscriber(System.IAsyncResult result) {
            return base.Channel.EndAddNewSubscriber(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndAddNewSubscriber(System.IAsyncResult result) {
            CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberResponse retVal = ((CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap)(this)).EndAddNewSubscriber(result);
            return retVal.Body.AddNewSubscriberResult;
        }
        
        private System.IAsyncResult OnBeginAddNewSubscriber(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string email = ((string)(inValues[0]));
            System.Nullable<System.Guid> userId = ((System.Nullable<System.Guid>)(inValues[1]));
            return this.BeginAddNewSubscriber(email, userId, callback, asyncState);
        }
        
        private object[] OnEndAddNewSubscriber(System.IAsyncResult result) {
            bool retVal = this.EndAddNewSubscriber(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddNewSubscriberCompleted(object state) {
            if ((this.AddNewSubscriberCompleted != null)) {
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNewSubscriberCompleted(this, new CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddNewSubscriberAsync(string email, System.Nullable<System.Guid> userId) {
            this.AddNewSubscriberAsync(email, userId, null);
        }
        
        public void AddNewSubscriberAsync(string email, System.Nullable<System.Guid> userId, object userState) {
            if ((this.onBeginAddNewSubscriberDelegate == null)) {
                this.onBeginAddNewSubscriberDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginAddNewSubscriber);
            }
            if ((this.onEndAddNewSubscriberDelegate == null)) {
                this.onEndAddNewSubscriberDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndAddNewSubscriber);
            }
            if ((this.onAddNewSubscriberCompletedDelegate == null)) {
                this.onAddNewSubscriberCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewSubscriberCompleted);
            }
            base.InvokeAsync(this.onBeginAddNewSubscriberDelegate, new object[] {
                        email,
                        userId}, this.onEndAddNewSubscriberDelegate, this.onAddNewSubscriberCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap CreateChannel() {
            return new AuthenticationHelperServiceSoapClientChannel(this);
        }
        
        private class AuthenticationHelperServiceSoapClientChannel : System.ServiceModel.ClientBase<CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>.ChannelBase<CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap>, CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap {
            
            public AuthenticationHelperServiceSoapClientChannel(System.ServiceModel.ClientBase<CommonWebService.AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetPrivateImageFileNames(CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetPrivateImageFileNames", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesResponse EndGetPrivateImageFileNames(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesResponse _result = ((CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesResponse)(base.EndInvoke("GetPrivateImageFileNames", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAppSetting(CommonWebService.AuthenticationHelperServiceReference.GetAppSettingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetAppSetting", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationHelperServiceReference.GetAppSettingResponse EndGetAppSetting(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationHelperServiceReference.GetAppSettingResponse _result = ((CommonWebService.AuthenticationHelperServiceReference.GetAppSettingResponse)(base.EndInvoke("GetAppSetting", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetVersionInfo(CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetVersionInfo", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoResponse EndGetVersionInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoResponse _result = ((CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoResponse)(base.EndInvoke("GetVersionInfo", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeletePrivateFile(CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeletePrivateFile", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileResponse EndDeletePrivateFile(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileResponse _result = ((CommonWebService.AuthenticationHelperServiceReference.DeletePrivateFileResponse)(base.EndInvoke("DeletePrivateFile", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeletePrivateProjectFolder(CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeletePrivateProjectFolder", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderResponse EndDeletePrivateProjectFolder(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderResponse _result = ((CommonWebService.AuthenticationHelperServiceReference.DeletePrivateProjectFolderResponse)(base.EndInvoke("DeletePrivateProjectFolder", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginOwnerFolderSize(CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("OwnerFolderSize", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeResponse EndOwnerFolderSize(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeResponse _result = ((CommonWebService.AuthenticationHelperServiceReference.OwnerFolderSizeResponse)(base.EndInvoke("OwnerFolderSize", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddNewSubscriber(CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AddNewSubscriber", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberResponse EndAddNewSubscriber(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberResponse _result = ((CommonWebService.AuthenticationHelperServiceReference.AddNewSubscriberResponse)(base.EndInvoke("AddNewSubscriber", _args, result)));
                return _result;
            }
        }
    }
}
