namespace TeldeRex.AuthenticationHelperServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AuthenticationHelperServiceSoapClient : System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>, AuthenticationHelperServiceSoap {
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginGetUserFromSessionDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate onEndGetUserFromSessionDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserFromSessionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginGetPrivateImageFileNamesDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate onEndGetPrivateImageFileNamesDelegate;
        
        private System.Threading.SendOrPostCallback onGetPrivateImageFileNamesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginGetAppSettingDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate onEndGetAppSettingDelegate;
        
        private System.Threading.SendOrPostCallback onGetAppSettingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginDeletePrivateImageDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate onEndDeletePrivateImageDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePrivateImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginOwnerFolderSizeDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate onEndOwnerFolderSizeDelegate;
        
        private System.Threading.SendOrPostCallback onOwnerFolderSizeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public AuthenticationHelperServiceSoapClient() {
            global::P9QH1jH9eZtypGkmWs.u0eVmAYmor54S1FNJ4.M1BS8thy66hA6();
        }
        
        public AuthenticationHelperServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
            global::P9QH1jH9eZtypGkmWs.u0eVmAYmor54S1FNJ4.M1BS8thy66hA6();
        }
        
        public AuthenticationHelperServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            global::P9QH1jH9eZtypGkmWs.u0eVmAYmor54S1FNJ4.M1BS8thy66hA6();
        }
        
        public AuthenticationHelperServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
            global::P9QH1jH9eZtypGkmWs.u0eVmAYmor54S1FNJ4.M1BS8thy66hA6();
        }
        
        public AuthenticationHelperServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
            global::P9QH1jH9eZtypGkmWs.u0eVmAYmor54S1FNJ4.M1BS8thy66hA6();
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
                    throw new System.InvalidOperationException(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79318));
                }
            }
        }
        
        public event System.EventHandler<GetUserFromSessionCompletedEventArgs> GetUserFromSessionCompleted;
        
        public event System.EventHandler<GetPrivateImageFileNamesCompletedEventArgs> GetPrivateImageFileNamesCompleted;
        
        public event System.EventHandler<GetAppSettingCompletedEventArgs> GetAppSettingCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeletePrivateImageCompleted;
        
        public event System.EventHandler<OwnerFolderSizeCompletedEventArgs> OwnerFolderSizeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AuthenticationHelperServiceSoap.BeginGetUserFromSession(GetUserFromSessionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserFromSession(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetUserFromSession(string userName, System.AsyncCallback callback, object asyncState) {
            GetUserFromSessionRequest inValue = new GetUserFromSessionRequest();
            inValue.Body = new GetUserFromSessionRequestBody();
            inValue.Body.userName = userName;
            return ((AuthenticationHelperServiceSoap)(this)).BeginGetUserFromSession(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetUserFromSessionResponse AuthenticationHelperServiceSoap.EndGetUserFromSession(System.IAsyncResult result) {
            return base.Channel.EndGetUserFromSession(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ProjectUserModel EndGetUserFromSession(System.IAsyncResult result) {
            GetUserFromSessionResponse retVal = ((AuthenticationHelperServiceSoap)(this)).EndGetUserFromSession(result);
            return retVal.Body.GetUserFromSessionResult;
        }
        
        private System.IAsyncResult OnBeginGetUserFromSession(object[] args, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(args[0]));
            return this.BeginGetUserFromSession(userName, callback, asyncState);
        }
        
        private object[] OnEndGetUserFromSession(System.IAsyncResult result) {
            ProjectUserModel retVal = this.EndGetUserFromSession(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserFromSessionCompleted(object state) {
            if ((this.GetUserFromSessionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserFromSessionCompleted(this, new GetUserFromSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserFromSessionAsync(string userName) {
            this.GetUserFromSessionAsync(userName, null);
        }
        
        public void GetUserFromSessionAsync(string userName, object userState) {
            if ((this.onBeginGetUserFromSessionDelegate == null)) {
                this.onBeginGetUserFromSessionDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginGetUserFromSession);
            }
            if ((this.onEndGetUserFromSessionDelegate == null)) {
                this.onEndGetUserFromSessionDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndGetUserFromSession);
            }
            if ((this.onGetUserFromSessionCompletedDelegate == null)) {
                this.onGetUserFromSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserFromSessionCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserFromSessionDelegate, new object[] {
                        userName}, this.onEndGetUserFromSessionDelegate, this.onGetUserFromSessionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AuthenticationHelperServiceSoap.BeginGetPrivateImageFileNames(GetPrivateImageFileNamesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPrivateImageFileNames(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetPrivateImageFileNames(string filePath, System.AsyncCallback callback, object asyncState) {
            GetPrivateImageFileNamesRequest inValue = new GetPrivateImageFileNamesRequest();
            inValue.Body = new GetPrivateImageFileNamesRequestBody();
            inValue.Body.filePath = filePath;
            return ((AuthenticationHelperServiceSoap)(this)).BeginGetPrivateImageFileNames(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPrivateImageFileNamesResponse AuthenticationHelperServiceSoap.EndGetPrivateImageFileNames(System.IAsyncResult result) {
            return base.Channel.EndGetPrivateImageFileNames(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ArrayOfString EndGetPrivateImageFileNames(System.IAsyncResult result) {
            GetPrivateImageFileNamesResponse retVal = ((AuthenticationHelperServiceSoap)(this)).EndGetPrivateImageFileNames(result);
            return retVal.Body.GetPrivateImageFileNamesResult;
        }
        
        private System.IAsyncResult OnBeginGetPrivateImageFileNames(object[] args, System.AsyncCallback callback, object asyncState) {
            string filePath = ((string)(args[0]));
            return this.BeginGetPrivateImageFileNames(filePath, callback, asyncState);
        }
        
        private object[] OnEndGetPrivateImageFileNames(System.IAsyncResult result) {
            ArrayOfString retVal = this.EndGetPrivateImageFileNames(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPrivateImageFileNamesCompleted(object state) {
            if ((this.GetPrivateImageFileNamesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPrivateImageFileNamesCompleted(this, new GetPrivateImageFileNamesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPrivateImageFileNamesAsync(string filePath) {
            this.GetPrivateImageFileNamesAsync(filePath, null);
        }
        
        public void GetPrivateImageFileNamesAsync(string filePath, object userState) {
            if ((this.onBeginGetPrivateImageFileNamesDelegate == null)) {
                this.onBeginGetPrivateImageFileNamesDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginGetPrivateImageFileNames);
            }
            if ((this.onEndGetPrivateImageFileNamesDelegate == null)) {
                this.onEndGetPrivateImageFileNamesDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndGetPrivateImageFileNames);
            }
            if ((this.onGetPrivateImageFileNamesCompletedDelegate == null)) {
                this.onGetPrivateImageFileNamesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPrivateImageFileNamesCompleted);
            }
            base.InvokeAsync(this.onBeginGetPrivateImageFileNamesDelegate, new object[] {
                        filePath}, this.onEndGetPrivateImageFileNamesDelegate, this.onGetPrivateImageFileNamesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AuthenticationHelperServiceSoap.BeginGetAppSetting(GetAppSettingRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAppSetting(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetAppSetting(string settingName, System.AsyncCallback callback, object asyncState) {
            GetAppSettingRequest inValue = new GetAppSettingRequest();
            inValue.Body = new GetAppSettingRequestBody();
            inValue.Body.settingName = settingName;
            return ((AuthenticationHelperServiceSoap)(this)).BeginGetAppSetting(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAppSettingResponse AuthenticationHelperServiceSoap.EndGetAppSetting(System.IAsyncResult result) {
            return base.Channel.EndGetAppSetting(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetAppSetting(System.IAsyncResult result) {
            GetAppSettingResponse retVal = ((AuthenticationHelperServiceSoap)(this)).EndGetAppSetting(result);
            return retVal.Body.GetAppSettingResult;
        }
        
        private System.IAsyncResult OnBeginGetAppSetting(object[] args, System.AsyncCallback callback, object asyncState) {
            string settingName = ((string)(args[0]));
            return this.BeginGetAppSetting(settingName, callback, asyncState);
        }
        
        private object[] OnEndGetAppSetting(System.IAsyncResult result) {
            string retVal = this.EndGetAppSetting(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAppSettingCompleted(object state) {
            if ((this.GetAppSettingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAppSettingCompleted(this, new GetAppSettingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAppSettingAsync(string settingName) {
            this.GetAppSettingAsync(settingName, null);
        }
        
        public void GetAppSettingAsync(string settingName, object userState) {
            if ((this.onBeginGetAppSettingDelegate == null)) {
                this.onBeginGetAppSettingDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginGetAppSetting);
            }
            if ((this.onEndGetAppSettingDelegate == null)) {
                this.onEndGetAppSettingDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndGetAppSetting);
            }
            if ((this.onGetAppSettingCompletedDelegate == null)) {
                this.onGetAppSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAppSettingCompleted);
            }
            base.InvokeAsync(this.onBeginGetAppSettingDelegate, new object[] {
                        settingName}, this.onEndGetAppSettingDelegate, this.onGetAppSettingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AuthenticationHelperServiceSoap.BeginDeletePrivateImage(DeletePrivateImageRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePrivateImage(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeletePrivateImage(string projectImagePath, string fileName, System.AsyncCallback callback, object asyncState) {
            DeletePrivateImageRequest inValue = new DeletePrivateImageRequest();
            inValue.Body = new DeletePrivateImageRequestBody();
            inValue.Body.projectImagePath = projectImagePath;
            inValue.Body.fileName = fileName;
            return ((AuthenticationHelperServiceSoap)(this)).BeginDeletePrivateImage(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePrivateImageResponse AuthenticationHelperServiceSoap.EndDeletePrivateImage(System.IAsyncResult result) {
            return base.Channel.EndDeletePrivateImage(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndDeletePrivateImage(System.IAsyncResult result) {
            ((AuthenticationHelperServiceSoap)(this)).EndDeletePrivateImage(result);
        }
        
        private System.IAsyncResult OnBeginDeletePrivateImage(object[] args, System.AsyncCallback callback, object asyncState) {
            string projectImagePath = ((string)(args[0]));
            string fileName = ((string)(args[1]));
            return this.BeginDeletePrivateImage(projectImagePath, fileName, callback, asyncState);
        }
        
        private object[] OnEndDeletePrivateImage(System.IAsyncResult result) {
            this.EndDeletePrivateImage(result);
            return null;
        }
        
        private void OnDeletePrivateImageCompleted(object state) {
            if ((this.DeletePrivateImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeletePrivateImageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeletePrivateImageAsync(string projectImagePath, string fileName) {
            this.DeletePrivateImageAsync(projectImagePath, fileName, null);
        }
        
        public void DeletePrivateImageAsync(string projectImagePath, string fileName, object userState) {
            if ((this.onBeginDeletePrivateImageDelegate == null)) {
                this.onBeginDeletePrivateImageDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginDeletePrivateImage);
            }
            if ((this.onEndDeletePrivateImageDelegate == null)) {
                this.onEndDeletePrivateImageDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndDeletePrivateImage);
            }
            if ((this.onDeletePrivateImageCompletedDelegate == null)) {
                this.onDeletePrivateImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePrivateImageCompleted);
            }
            base.InvokeAsync(this.onBeginDeletePrivateImageDelegate, new object[] {
                        projectImagePath, fileName}, this.onEndDeletePrivateImageDelegate, this.onDeletePrivateImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult AuthenticationHelperServiceSoap.BeginOwnerFolderSize(OwnerFolderSizeRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginOwnerFolderSize(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginOwnerFolderSize(string ownerFolderPath, System.AsyncCallback callback, object asyncState) {
            OwnerFolderSizeRequest inValue = new OwnerFolderSizeRequest();
            inValue.Body = new OwnerFolderSizeRequestBody();
            inValue.Body.ownerFolderPath = ownerFolderPath;
            return ((AuthenticationHelperServiceSoap)(this)).BeginOwnerFolderSize(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        OwnerFolderSizeResponse AuthenticationHelperServiceSoap.EndOwnerFolderSize(System.IAsyncResult result) {
            return base.Channel.EndOwnerFolderSize(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private double EndOwnerFolderSize(System.IAsyncResult result) {
            OwnerFolderSizeResponse retVal = ((AuthenticationHelperServiceSoap)(this)).EndOwnerFolderSize(result);
            return retVal.Body.OwnerFolderSizeResult;
        }
        
        private System.IAsyncResult OnBeginOwnerFolderSize(object[] args, System.AsyncCallback callback, object asyncState) {
            string ownerFolderPath = ((string)(args[0]));
            return this.BeginOwnerFolderSize(ownerFolderPath, callback, asyncState);
        }
        
        private object[] OnEndOwnerFolderSize(System.IAsyncResult result) {
            double retVal = this.EndOwnerFolderSize(result);
            return new object[] {
                    retVal};
        }
        
        private void OnOwnerFolderSizeCompleted(object state) {
            if ((this.OwnerFolderSizeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OwnerFolderSizeCompleted(this, new OwnerFolderSizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OwnerFolderSizeAsync(string ownerFolderPath) {
            this.OwnerFolderSizeAsync(ownerFolderPath, null);
        }
        
        public void OwnerFolderSizeAsync(string ownerFolderPath, object userState) {
            if ((this.onBeginOwnerFolderSizeDelegate == null)) {
                this.onBeginOwnerFolderSizeDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginOwnerFolderSize);
            }
            if ((this.onEndOwnerFolderSizeDelegate == null)) {
                this.onEndOwnerFolderSizeDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndOwnerFolderSize);
            }
            if ((this.onOwnerFolderSizeCompletedDelegate == null)) {
                this.onOwnerFolderSizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOwnerFolderSizeCompleted);
            }
            base.InvokeAsync(this.onBeginOwnerFolderSizeDelegate, new object[] {
                        ownerFolderPath}, this.onEndOwnerFolderSizeDelegate, this.onOwnerFolderSizeCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] args, System.AsyncCallback callback, object asyncState) {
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
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] args, System.AsyncCallback callback, object asyncState) {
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
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override AuthenticationHelperServiceSoap CreateChannel() {
            return new AuthenticationHelperServiceSoapClientChannel(this);
        }
        
        private class AuthenticationHelperServiceSoapClientChannel : ChannelBase<AuthenticationHelperServiceSoap>, AuthenticationHelperServiceSoap {
            
            public AuthenticationHelperServiceSoapClientChannel(System.ServiceModel.ClientBase<AuthenticationHelperServiceSoap> client) : 
                    base(client) {
                global::P9QH1jH9eZtypGkmWs.u0eVmAYmor54S1FNJ4.M1BS8thy66hA6();
            }
            
            public System.IAsyncResult BeginGetUserFromSession(GetUserFromSessionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79542), _args, callback, asyncState);
                return _result;
            }
            
            public GetUserFromSessionResponse EndGetUserFromSession(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetUserFromSessionResponse _result = ((GetUserFromSessionResponse)(base.EndInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79582), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPrivateImageFileNames(GetPrivateImageFileNamesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79622), _args, callback, asyncState);
                return _result;
            }
            
            public GetPrivateImageFileNamesResponse EndGetPrivateImageFileNames(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetPrivateImageFileNamesResponse _result = ((GetPrivateImageFileNamesResponse)(base.EndInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79674), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAppSetting(GetAppSettingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79726), _args, callback, asyncState);
                return _result;
            }
            
            public GetAppSettingResponse EndGetAppSetting(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetAppSettingResponse _result = ((GetAppSettingResponse)(base.EndInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79756), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeletePrivateImage(DeletePrivateImageRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79786), _args, callback, asyncState);
                return _result;
            }
            
            public DeletePrivateImageResponse EndDeletePrivateImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeletePrivateImageResponse _result = ((DeletePrivateImageResponse)(base.EndInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79826), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginOwnerFolderSize(OwnerFolderSizeRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79866), _args, callback, asyncState);
                return _result;
            }
            
            public OwnerFolderSizeResponse EndOwnerFolderSize(System.IAsyncResult result) {
                object[] _args = new object[0];
                OwnerFolderSizeResponse _result = ((OwnerFolderSizeResponse)(base.EndInvoke(tDbFykdodiknp9TPQc.asNhqrLTvlQytKQAjf.vrc7vbywe(79900), _args, result)));
                return _result;
            }
        }
    }
}
