namespace CommonWebService.OfficeGenerationService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OfficeGenerationServiceClient : System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>, CommonWebService.OfficeGenerationService.OfficeGenerationService {
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate onBeginGenerateWordWithImageDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate onEndGenerateWordWithImageDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateWordWithImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate onBeginGenerateWordWithImagesDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate onEndGenerateWordWithImagesDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateWordWithImagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate onBeginGeneratePowerPointWithImageDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate onEndGeneratePowerPointWithImageDelegate;
        
        private System.Threading.SendOrPostCallback onGeneratePowerPointWithImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate onBeginGeneratePowerPointWithImagesDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate onEndGeneratePowerPointWithImagesDelegate;
        
        private System.Threading.SendOrPostCallback onGeneratePowerPointWithImagesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public OfficeGenerationServiceClient() {
        }
        
        public OfficeGenerationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OfficeGenerationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OfficeGenerationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OfficeGenerationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
        
        public event System.EventHandler<CommonWebService.OfficeGenerationService.GenerateWordWithImageCompletedEventArgs> GenerateWordWithImageCompleted;
        
        public event System.EventHandler<CommonWebService.OfficeGenerationService.GenerateWordWithImagesCompletedEventArgs> GenerateWordWithImagesCompleted;
        
        public event System.EventHandler<CommonWebService.OfficeGenerationService.GeneratePowerPointWithImageCompletedEventArgs> GeneratePowerPointWithImageCompleted;
        
        public event System.EventHandler<CommonWebService.OfficeGenerationService.GeneratePowerPointWithImagesCompletedEventArgs> GeneratePowerPointWithImagesCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.OfficeGenerationService.OfficeGenerationService.BeginGenerateWordWithImage(string imageId, System.Guid userId, System.Guid screenId, string projectName, string screenName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateWordWithImage(imageId, userId, screenId, projectName, screenName, userName, isXformat, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] CommonWebService.OfficeGenerationService.OfficeGenerationService.EndGenerateWordWithImage(System.IAsyncResult result) {
            return base.Channel.EndGenerateWordWithImage(result);
        }
        
        private System.IAsyncResult OnBeginGenerateWordWithImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string imageId = ((string)(inValues[0]));
            System.Guid userId = ((System.Guid)(inValues[1]));
            System.Guid screenId = ((System.Guid)(inValues[2]));
            string projectName = ((string)(inValues[3]));
            string screenName = ((string)(inValues[4]));
            string userName = ((string)(inValues[5]));
            bool isXformat = ((bool)(inValues[6]));
            return ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).BeginGenerateWordWithImage(imageId, userId, screenId, projectName, screenName, userName, isXformat, callback, asyncState);
        }
        
        private object[] OnEndGenerateWordWithImage(System.IAsyncResult result) {
            byte[] retVal = ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).EndGenerateWordWithImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateWordWithImageCompleted(object state) {
            if ((this.GenerateWordWithImageCompleted != null)) {
                System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateWordWithImageCompleted(this, new CommonWebService.OfficeGenerationService.GenerateWordWithImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateWordWithImageAsync(string imageId, System.Guid userId, System.Guid screenId, string projectName, string screenName, string userName, bool isXformat) {
            this.GenerateWordWithImageAsync(imageId, userId, screenId, projectName, screenName, userName, isXformat, null);
        }
        
        public void GenerateWordWithImageAsync(string imageId, System.Guid userId, System.Guid screenId, string projectName, string screenName, string userName, bool isXformat, object userState) {
            if ((this.onBeginGenerateWordWithImageDelegate == null)) {
                this.onBeginGenerateWordWithImageDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate(this.OnBeginGenerateWordWithImage);
            }
            if ((this.onEndGenerateWordWithImageDelegate == null)) {
                this.onEndGenerateWordWithImageDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate(this.OnEndGenerateWordWithImage);
            }
            if ((this.onGenerateWordWithImageCompletedDelegate == null)) {
                this.onGenerateWordWithImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateWordWithImageCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateWordWithImageDelegate, new object[] {
                        imageId,
                        userId,
                        screenId,
                        projectName,
                        screenName,
                        userName,
                        isXformat}, this.onEndGenerateWordWithImageDelegate, this.onGenerateWordWithImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.OfficeGenerationService.OfficeGenerationService.BeginGenerateWordWithImages(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateWordWithImages(screenData, screenInfo, userId, projectName, userName, isXformat, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] CommonWebService.OfficeGenerationService.OfficeGenerationService.EndGenerateWordWithImages(System.IAsyncResult result) {
            return base.Channel.EndGenerateWordWithImages(result);
        }
        
        private System.IAsyncResult OnBeginGenerateWordWithImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, string> screenData = ((System.Collections.Generic.Dictionary<int, string>)(inValues[0]));
            System.Collections.Generic.Dictionary<int, string> screenInfo = ((System.Collections.Generic.Dictionary<int, string>)(inValues[1]));
            System.Guid userId = ((System.Guid)(inValues[2]));
            string projectName = ((string)(inValues[3]));
            string userName = ((string)(inValues[4]));
            bool isXformat = ((bool)(inValues[5]));
            return ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).BeginGenerateWordWithImages(screenData, screenInfo, userId, projectName, userName, isXformat, callback, asyncState);
        }
        
        private object[] OnEndGenerateWordWithImages(System.IAsyncResult result) {
            byte[] retVal = ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).EndGenerateWordWithImages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateWordWithImagesCompleted(object state) {
            if ((this.GenerateWordWithImagesCompleted != null)) {
                System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateWordWithImagesCompleted(this, new CommonWebService.OfficeGenerationService.GenerateWordWithImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GenerateWordWithImagesAsync(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat) {
            this.GenerateWordWithImagesAsync(screenData, screenInfo, userId, projectName, userName, isXformat, null);
        }
        
        public void GenerateWordWithImagesAsync(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, object userState) {
            if ((this.onBeginGenerateWordWithImagesDelegate == null)) {
                this.onBeginGenerateWordWithImagesDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate(this.OnBeginGenerateWordWithImages);
            }
            if ((this.onEndGenerateWordWithImagesDelegate == null)) {
                this.onEndGenerateWordWithImagesDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate(this.OnEndGenerateWordWithImages);
            }
            if ((this.onGenerateWordWithImagesCompletedDelegate == null)) {
                this.onGenerateWordWithImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateWordWithImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateWordWithImagesDelegate, new object[] {
                        screenData,
                        screenInfo,
                        userId,
                        projectName,
                        userName,
                        isXformat}, this.onEndGenerateWordWithImagesDelegate, this.onGenerateWordWithImagesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.OfficeGenerationService.OfficeGenerationService.BeginGeneratePowerPointWithImage(string imageId, System.Guid userId, System.Guid screenId, string name, string projectName, string screenName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGeneratePowerPointWithImage(imageId, userId, screenId, name, projectName, screenName, userName, isXformat, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] CommonWebService.OfficeGenerationService.OfficeGenerationService.EndGeneratePowerPointWithImage(System.IAsyncResult result) {
            return base.Channel.EndGeneratePowerPointWithImage(result);
        }
        
        private System.IAsyncResult OnBeginGeneratePowerPointWithImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string imageId = ((string)(inValues[0]));
            System.Guid userId = ((System.Guid)(inValues[1]));
            System.Guid screenId = ((System.Guid)(inValues[2]));
            string name = ((string)(inValues[3]));
            string projectName = ((string)(inValues[4]));
            string screenName = ((string)(inValues[5]));
            string userName = ((string)(inValues[6]));
            bool isXformat = ((bool)(inValues[7]));
            return ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).BeginGeneratePowerPointWithImage(imageId, userId, screenId, name, projectName, screenName, userName, isXformat, callback, asyncState);
        }
        
        private object[] OnEndGeneratePowerPointWithImage(System.IAsyncResult result) {
            byte[] retVal = ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).EndGeneratePowerPointWithImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGeneratePowerPointWithImageCompleted(object state) {
            if ((this.GeneratePowerPointWithImageCompleted != null)) {
                System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GeneratePowerPointWithImageCompleted(this, new CommonWebService.OfficeGenerationService.GeneratePowerPointWithImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GeneratePowerPointWithImageAsync(string imageId, System.Guid userId, System.Guid screenId, string name, string projectName, string screenName, string userName, bool isXformat) {
            this.GeneratePowerPointWithImageAsync(imageId, userId, screenId, name, projectName, screenName, userName, isXformat, null);
        }
        
        public void GeneratePowerPointWithImageAsync(string imageId, System.Guid userId, System.Guid screenId, string name, string projectName, string screenName, string userName, bool isXformat, object userState) {
            if ((this.onBeginGeneratePowerPointWithImageDelegate == null)) {
                this.onBeginGeneratePowerPointWithImageDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate(this.OnBeginGeneratePowerPointWithImage);
            }
            if ((this.onEndGeneratePowerPointWithImageDelegate == null)) {
                this.onEndGeneratePowerPointWithImageDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate(this.OnEndGeneratePowerPointWithImage);
            }
            if ((this.onGeneratePowerPointWithImageCompletedDelegate == null)) {
                this.onGeneratePowerPointWithImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGeneratePowerPointWithImageCompleted);
            }
            base.InvokeAsync(this.onBeginGeneratePowerPointWithImageDelegate, new object[] {
                        imageId,
                        userId,
                        screenId,
                        name,
                        projectName,
                        screenName,
                        userName,
                        isXformat}, this.onEndGeneratePowerPointWithImageDelegate, this.onGeneratePowerPointWithImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.OfficeGenerationService.OfficeGenerationService.BeginGeneratePowerPointWithImages(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGeneratePowerPointWithImages(screenData, screenInfo, userId, projectName, userName, isXformat, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] CommonWebService.OfficeGenerationService.OfficeGenerationService.EndGeneratePowerPointWithImages(System.IAsyncResult result) {
            return base.Channel.EndGeneratePowerPointWithImages(result);
        }
        
        private System.IAsyncResult OnBeginGeneratePowerPointWithImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.Dictionary<int, string> screenData = ((System.Collections.Generic.Dictionary<int, string>)(inValues[0]));
            System.Collections.Generic.Dictionary<int, string> screenInfo = ((System.Collections.Generic.Dictionary<int, string>)(inValues[1]));
            System.Guid userId = ((System.Guid)(inValues[2]));
            string projectName = ((string)(inValues[3]));
            string userName = ((string)(inValues[4]));
            bool isXformat = ((bool)(inValues[5]));
            return ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).BeginGeneratePowerPointWithImages(screenData, screenInfo, userId, projectName, userName, isXformat, callback, asyncState);
        }
        
        private object[] OnEndGeneratePowerPointWithImages(System.IAsyncResult result) {
            byte[] retVal = ((CommonWebService.OfficeGenerationService.OfficeGenerationService)(this)).EndGeneratePowerPointWithImages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGeneratePowerPointWithImagesCompleted(object state) {
            if ((this.GeneratePowerPointWithImagesCompleted != null)) {
                System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs)(state));
                this.GeneratePowerPointWithImagesCompleted(this, new CommonWebService.OfficeGenerationService.GeneratePowerPointWithImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GeneratePowerPointWithImagesAsync(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat) {
            this.GeneratePowerPointWithImagesAsync(screenData, screenInfo, userId, projectName, userName, isXformat, null);
        }
        
        public void GeneratePowerPointWithImagesAsync(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, object userState) {
            if ((this.onBeginGeneratePowerPointWithImagesDelegate == null)) {
                this.onBeginGeneratePowerPointWithImagesDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate(this.OnBeginGeneratePowerPointWithImages);
            }
            if ((this.onEndGeneratePowerPointWithImagesDelegate == null)) {
                this.onEndGeneratePowerPointWithImagesDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate(this.OnEndGeneratePowerPointWithImages);
            }
            if ((this.onGeneratePowerPointWithImagesCompletedDelegate == null)) {
                this.onGeneratePowerPointWithImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGeneratePowerPointWithImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGeneratePowerPointWithImagesDelegate, new object[] {
                        screenData,
                        screenInfo,
                        userId,
                        projectName,
                        userName,
                        isXformat}, this.onEndGeneratePowerPointWithImagesDelegate, this.onGeneratePowerPointWithImagesCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override CommonWebService.OfficeGenerationService.OfficeGenerationService CreateChannel() {
            return new OfficeGenerationServiceClientChannel(this);
        }
        
        private class OfficeGenerationServiceClientChannel : System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>.ChannelBase<CommonWebService.OfficeGenerationService.OfficeGenerationService>, CommonWebService.OfficeGenerationService.OfficeGenerationService {
            
            public OfficeGenerationServiceClientChannel(System.ServiceModel.ClientBase<CommonWebService.OfficeGenerationService.OfficeGenerationService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGenerateWordWithImage(string imageId, System.Guid userId, System.Guid screenId, string projectName, string screenName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = imageId;
                _args[1] = userId;
                _args[2] = screenId;
                _args[3] = projectName;
                _args[4] = screenName;
                _args[5] = userName;
                _args[6] = isXformat;
                System.IAsyncResult _result = base.BeginInvoke("GenerateWordWithImage", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGenerateWordWithImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GenerateWordWithImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGenerateWordWithImages(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = screenData;
                _args[1] = screenInfo;
                _args[2] = userId;
                _args[3] = projectName;
                _args[4] = userName;
                _args[5] = isXformat;
                System.IAsyncResult _result = base.BeginInvoke("GenerateWordWithImages", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGenerateWordWithImages(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GenerateWordWithImages", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGeneratePowerPointWithImage(string imageId, System.Guid userId, System.Guid screenId, string name, string projectName, string screenName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[8];
                _args[0] = imageId;
                _args[1] = userId;
                _args[2] = screenId;
                _args[3] = name;
                _args[4] = projectName;
                _args[5] = screenName;
                _args[6] = userName;
                _args[7] = isXformat;
                System.IAsyncResult _result = base.BeginInvoke("GeneratePowerPointWithImage", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGeneratePowerPointWithImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GeneratePowerPointWithImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGeneratePowerPointWithImages(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = screenData;
                _args[1] = screenInfo;
                _args[2] = userId;
                _args[3] = projectName;
                _args[4] = userName;
                _args[5] = isXformat;
                System.IAsyncResult _result = base.BeginInvoke("GeneratePowerPointWithImages", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGeneratePowerPointWithImages(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GeneratePowerPointWithImages", _args, result)));
                return _result;
            }
        }
    }
}
