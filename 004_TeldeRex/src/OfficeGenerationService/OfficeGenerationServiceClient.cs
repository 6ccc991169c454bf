#pragma warning disable 1591

namespace TeldeRex.OfficeGenerationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class OfficeGenerationServiceClient : System.ServiceModel.ClientBase<TeldeRex.OfficeGenerationService.OfficeGenerationService>, TeldeRex.OfficeGenerationService.OfficeGenerationService {
        
        private BeginOperationDelegate onBeginGenerateWordWithImageDelegate;
        
        private EndOperationDelegate onEndGenerateWordWithImageDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateWordWithImageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGenerateWordWithImagesDelegate;
        
        private EndOperationDelegate onEndGenerateWordWithImagesDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateWordWithImagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginGeneratePowerPointWithImageDelegate;
        
        private EndOperationDelegate onEndGeneratePowerPointWithImageDelegate;
        
        private System.Threading.SendOrPostCallback onGeneratePowerPointWithImageCompletedDelegate;
        
        private BeginOperationDelegate onBeginGeneratePowerPointWithImagesDelegate;
        
        private EndOperationDelegate onEndGeneratePowerPointWithImagesDelegate;
        
        private System.Threading.SendOrPostCallback onGeneratePowerPointWithImagesCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <summary>
        /// Gets the cookie container used to store server cookies.
        /// </summary>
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an H" +
                            "ttpCookieContainerBindingElement.");
                }
            }
        }

        public event System.EventHandler<GenerateWordWithImageCompletedEventArgs> GenerateWordWithImageCompleted;

        public event System.EventHandler<GenerateWordWithImagesCompletedEventArgs> GenerateWordWithImagesCompleted;

        public event System.EventHandler<GeneratePowerPointWithImageCompletedEventArgs> GeneratePowerPointWithImageCompleted;

        public event System.EventHandler<GeneratePowerPointWithImagesCompletedEventArgs> GeneratePowerPointWithImagesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeGenerationServiceClient"/> class.
        /// </summary>
        public OfficeGenerationServiceClient() {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeGenerationServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the endpoint.</param>
        public OfficeGenerationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeGenerationServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the endpoint.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public OfficeGenerationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeGenerationServiceClient"/> class.
        /// </summary>
        /// <param name="endpointConfigurationName">The name of the endpoint.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public OfficeGenerationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OfficeGenerationServiceClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public OfficeGenerationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRex.OfficeGenerationService.OfficeGenerationService.BeginGenerateWordWithImage(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateWordWithImage(image, userId, screenId, name, packageNumb, maxSize, projectName, screenName, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] TeldeRex.OfficeGenerationService.OfficeGenerationService.EndGenerateWordWithImage(System.IAsyncResult result) {
            return base.Channel.EndGenerateWordWithImage(result);
        }
        
        private System.IAsyncResult OnBeginGenerateWordWithImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] image = ((byte[])(inValues[0]));
            System.Guid userId = ((System.Guid)(inValues[1]));
            System.Guid screenId = ((System.Guid)(inValues[2]));
            string name = ((string)(inValues[3]));
            int packageNumb = ((int)(inValues[4]));
            int maxSize = ((int)(inValues[5]));
            string projectName = ((string)(inValues[6]));
            string screenName = ((string)(inValues[7]));
            string userName = ((string)(inValues[8]));
            return ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).BeginGenerateWordWithImage(image, userId, screenId, name, packageNumb, maxSize, projectName, screenName, userName, callback, asyncState);
        }
        
        private object[] OnEndGenerateWordWithImage(System.IAsyncResult result) {
            byte[] retVal = ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).EndGenerateWordWithImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateWordWithImageCompleted(object state) {
            if ((this.GenerateWordWithImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GenerateWordWithImageCompleted(this, new GenerateWordWithImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// <para>Ajout de Word a partir d"images</para>
        /// </summary>
        public void GenerateWordWithImageAsync(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName) {
            this.GenerateWordWithImageAsync(image, userId, screenId, name, packageNumb, maxSize, projectName, screenName, userName, null);
        }
        
        /// <summary>
        /// <para>Ajout de Word a partir d"images</para>
        /// </summary>
        /// <param name="userState">User-specific state.</param>
        public void GenerateWordWithImageAsync(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, object userState) {
            if ((this.onBeginGenerateWordWithImageDelegate == null)) {
                this.onBeginGenerateWordWithImageDelegate = new BeginOperationDelegate(this.OnBeginGenerateWordWithImage);
            }
            if ((this.onEndGenerateWordWithImageDelegate == null)) {
                this.onEndGenerateWordWithImageDelegate = new EndOperationDelegate(this.OnEndGenerateWordWithImage);
            }
            if ((this.onGenerateWordWithImageCompletedDelegate == null)) {
                this.onGenerateWordWithImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateWordWithImageCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateWordWithImageDelegate, new object[] {
                        image,
                        userId,
                        screenId,
                        name,
                        packageNumb,
                        maxSize,
                        projectName,
                        screenName,
                        userName}, this.onEndGenerateWordWithImageDelegate, this.onGenerateWordWithImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRex.OfficeGenerationService.OfficeGenerationService.BeginGenerateWordWithImages(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, string projectName, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateWordWithImages(image, operationId, userId, IDsList, screenId, name, packageNumb, maxSize, imageCount, order, projectName, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] TeldeRex.OfficeGenerationService.OfficeGenerationService.EndGenerateWordWithImages(System.IAsyncResult result) {
            return base.Channel.EndGenerateWordWithImages(result);
        }
        
        private System.IAsyncResult OnBeginGenerateWordWithImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] image = ((byte[])(inValues[0]));
            System.Guid operationId = ((System.Guid)(inValues[1]));
            System.Guid userId = ((System.Guid)(inValues[2]));
            string IDsList = ((string)(inValues[3]));
            System.Guid screenId = ((System.Guid)(inValues[4]));
            string name = ((string)(inValues[5]));
            int packageNumb = ((int)(inValues[6]));
            int maxSize = ((int)(inValues[7]));
            int imageCount = ((int)(inValues[8]));
            int order = ((int)(inValues[9]));
            string projectName = ((string)(inValues[10]));
            string userName = ((string)(inValues[11]));
            return ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).BeginGenerateWordWithImages(image, operationId, userId, IDsList, screenId, name, packageNumb, maxSize, imageCount, order, projectName, userName, callback, asyncState);
        }
        
        private object[] OnEndGenerateWordWithImages(System.IAsyncResult result) {
            byte[] retVal = ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).EndGenerateWordWithImages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateWordWithImagesCompleted(object state) {
            if ((this.GenerateWordWithImagesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GenerateWordWithImagesCompleted(this, new GenerateWordWithImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// <para>Ajout de Word a partir d"images</para>
        /// </summary>
        public void GenerateWordWithImagesAsync(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, string projectName, string userName) {
            this.GenerateWordWithImagesAsync(image, operationId, userId, IDsList, screenId, name, packageNumb, maxSize, imageCount, order, projectName, userName, null);
        }
        
        /// <summary>
        /// <para>Ajout de Word a partir d"images</para>
        /// </summary>
        /// <param name="userState">User-specific state.</param>
        public void GenerateWordWithImagesAsync(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, string projectName, string userName, object userState) {
            if ((this.onBeginGenerateWordWithImagesDelegate == null)) {
                this.onBeginGenerateWordWithImagesDelegate = new BeginOperationDelegate(this.OnBeginGenerateWordWithImages);
            }
            if ((this.onEndGenerateWordWithImagesDelegate == null)) {
                this.onEndGenerateWordWithImagesDelegate = new EndOperationDelegate(this.OnEndGenerateWordWithImages);
            }
            if ((this.onGenerateWordWithImagesCompletedDelegate == null)) {
                this.onGenerateWordWithImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateWordWithImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGenerateWordWithImagesDelegate, new object[] {
                        image,
                        operationId,
                        userId,
                        IDsList,
                        screenId,
                        name,
                        packageNumb,
                        maxSize,
                        imageCount,
                        order,
                        projectName,
                        userName}, this.onEndGenerateWordWithImagesDelegate, this.onGenerateWordWithImagesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRex.OfficeGenerationService.OfficeGenerationService.BeginGeneratePowerPointWithImage(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGeneratePowerPointWithImage(image, userId, screenId, name, packageNumb, maxSize, projectName, screenName, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] TeldeRex.OfficeGenerationService.OfficeGenerationService.EndGeneratePowerPointWithImage(System.IAsyncResult result) {
            return base.Channel.EndGeneratePowerPointWithImage(result);
        }
        
        private System.IAsyncResult OnBeginGeneratePowerPointWithImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] image = ((byte[])(inValues[0]));
            System.Guid userId = ((System.Guid)(inValues[1]));
            System.Guid screenId = ((System.Guid)(inValues[2]));
            string name = ((string)(inValues[3]));
            int packageNumb = ((int)(inValues[4]));
            int maxSize = ((int)(inValues[5]));
            string projectName = ((string)(inValues[6]));
            string screenName = ((string)(inValues[7]));
            string userName = ((string)(inValues[8]));
            return ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).BeginGeneratePowerPointWithImage(image, userId, screenId, name, packageNumb, maxSize, projectName, screenName, userName, callback, asyncState);
        }
        
        private object[] OnEndGeneratePowerPointWithImage(System.IAsyncResult result) {
            byte[] retVal = ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).EndGeneratePowerPointWithImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGeneratePowerPointWithImageCompleted(object state) {
            if ((this.GeneratePowerPointWithImageCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GeneratePowerPointWithImageCompleted(this, new GeneratePowerPointWithImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// <para>Ajout de PowerPoint à partir d"images</para>
        /// </summary>
        public void GeneratePowerPointWithImageAsync(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName) {
            this.GeneratePowerPointWithImageAsync(image, userId, screenId, name, packageNumb, maxSize, projectName, screenName, userName, null);
        }
        
        /// <summary>
        /// <para>Ajout de PowerPoint à partir d"images</para>
        /// </summary>
        /// <param name="userState">User-specific state.</param>
        public void GeneratePowerPointWithImageAsync(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, object userState) {
            if ((this.onBeginGeneratePowerPointWithImageDelegate == null)) {
                this.onBeginGeneratePowerPointWithImageDelegate = new BeginOperationDelegate(this.OnBeginGeneratePowerPointWithImage);
            }
            if ((this.onEndGeneratePowerPointWithImageDelegate == null)) {
                this.onEndGeneratePowerPointWithImageDelegate = new EndOperationDelegate(this.OnEndGeneratePowerPointWithImage);
            }
            if ((this.onGeneratePowerPointWithImageCompletedDelegate == null)) {
                this.onGeneratePowerPointWithImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGeneratePowerPointWithImageCompleted);
            }
            base.InvokeAsync(this.onBeginGeneratePowerPointWithImageDelegate, new object[] {
                        image,
                        userId,
                        screenId,
                        name,
                        packageNumb,
                        maxSize,
                        projectName,
                        screenName,
                        userName}, this.onEndGeneratePowerPointWithImageDelegate, this.onGeneratePowerPointWithImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRex.OfficeGenerationService.OfficeGenerationService.BeginGeneratePowerPointWithImages(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGeneratePowerPointWithImages(image, operationId, userId, IDsList, screenId, name, packageNumb, maxSize, imageCount, order, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        byte[] TeldeRex.OfficeGenerationService.OfficeGenerationService.EndGeneratePowerPointWithImages(System.IAsyncResult result) {
            return base.Channel.EndGeneratePowerPointWithImages(result);
        }
        
        private System.IAsyncResult OnBeginGeneratePowerPointWithImages(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] image = ((byte[])(inValues[0]));
            System.Guid operationId = ((System.Guid)(inValues[1]));
            System.Guid userId = ((System.Guid)(inValues[2]));
            string IDsList = ((string)(inValues[3]));
            System.Guid screenId = ((System.Guid)(inValues[4]));
            string name = ((string)(inValues[5]));
            int packageNumb = ((int)(inValues[6]));
            int maxSize = ((int)(inValues[7]));
            int imageCount = ((int)(inValues[8]));
            int order = ((int)(inValues[9]));
            return ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).BeginGeneratePowerPointWithImages(image, operationId, userId, IDsList, screenId, name, packageNumb, maxSize, imageCount, order, callback, asyncState);
        }
        
        private object[] OnEndGeneratePowerPointWithImages(System.IAsyncResult result) {
            byte[] retVal = ((TeldeRex.OfficeGenerationService.OfficeGenerationService)(this)).EndGeneratePowerPointWithImages(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGeneratePowerPointWithImagesCompleted(object state) {
            if ((this.GeneratePowerPointWithImagesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GeneratePowerPointWithImagesCompleted(this, new GeneratePowerPointWithImagesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// <para>Ajout de PowerPoint à partir d"images</para>
        /// </summary>
        public void GeneratePowerPointWithImagesAsync(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order) {
            this.GeneratePowerPointWithImagesAsync(image, operationId, userId, IDsList, screenId, name, packageNumb, maxSize, imageCount, order, null);
        }
        
        /// <summary>
        /// <para>Ajout de PowerPoint à partir d"images</para>
        /// </summary>
        /// <param name="userState">User-specific state.</param>
        public void GeneratePowerPointWithImagesAsync(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, object userState) {
            if ((this.onBeginGeneratePowerPointWithImagesDelegate == null)) {
                this.onBeginGeneratePowerPointWithImagesDelegate = new BeginOperationDelegate(this.OnBeginGeneratePowerPointWithImages);
            }
            if ((this.onEndGeneratePowerPointWithImagesDelegate == null)) {
                this.onEndGeneratePowerPointWithImagesDelegate = new EndOperationDelegate(this.OnEndGeneratePowerPointWithImages);
            }
            if ((this.onGeneratePowerPointWithImagesCompletedDelegate == null)) {
                this.onGeneratePowerPointWithImagesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGeneratePowerPointWithImagesCompleted);
            }
            base.InvokeAsync(this.onBeginGeneratePowerPointWithImagesDelegate, new object[] {
                        image,
                        operationId,
                        userId,
                        IDsList,
                        screenId,
                        name,
                        packageNumb,
                        maxSize,
                        imageCount,
                        order}, this.onEndGeneratePowerPointWithImagesDelegate, this.onGeneratePowerPointWithImagesCompletedDelegate, userState);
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
        
        /// <summary>
        /// Begins an asynchronous operation to open the current communication object in the background.
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to open the current communication object in the background.
        /// </summary>
        /// <param name="userState">An application-provided state parameter which is made available during the invocation of the corresponding callback.</param>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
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
        
        /// <summary>
        /// Begins an asynchronous operation to close the current communication object in the background.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to close the current communication object in the background.
        /// </summary>
        /// <param name="userState">An application-provided state parameter which is made available during the invocation of the corresponding callback.</param>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override TeldeRex.OfficeGenerationService.OfficeGenerationService CreateChannel() {
            return new OfficeGenerationServiceClientChannel(this);
        }
        
        private class OfficeGenerationServiceClientChannel : ChannelBase<TeldeRex.OfficeGenerationService.OfficeGenerationService>, TeldeRex.OfficeGenerationService.OfficeGenerationService {
            
            public OfficeGenerationServiceClientChannel(System.ServiceModel.ClientBase<TeldeRex.OfficeGenerationService.OfficeGenerationService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGenerateWordWithImage(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[9];
                _args[0] = image;
                _args[1] = userId;
                _args[2] = screenId;
                _args[3] = name;
                _args[4] = packageNumb;
                _args[5] = maxSize;
                _args[6] = projectName;
                _args[7] = screenName;
                _args[8] = userName;
                System.IAsyncResult _result = base.BeginInvoke("GenerateWordWithImage", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGenerateWordWithImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GenerateWordWithImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGenerateWordWithImages(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, string projectName, string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[12];
                _args[0] = image;
                _args[1] = operationId;
                _args[2] = userId;
                _args[3] = IDsList;
                _args[4] = screenId;
                _args[5] = name;
                _args[6] = packageNumb;
                _args[7] = maxSize;
                _args[8] = imageCount;
                _args[9] = order;
                _args[10] = projectName;
                _args[11] = userName;
                System.IAsyncResult _result = base.BeginInvoke("GenerateWordWithImages", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGenerateWordWithImages(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GenerateWordWithImages", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGeneratePowerPointWithImage(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[9];
                _args[0] = image;
                _args[1] = userId;
                _args[2] = screenId;
                _args[3] = name;
                _args[4] = packageNumb;
                _args[5] = maxSize;
                _args[6] = projectName;
                _args[7] = screenName;
                _args[8] = userName;
                System.IAsyncResult _result = base.BeginInvoke("GeneratePowerPointWithImage", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndGeneratePowerPointWithImage(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("GeneratePowerPointWithImage", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGeneratePowerPointWithImages(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[10];
                _args[0] = image;
                _args[1] = operationId;
                _args[2] = userId;
                _args[3] = IDsList;
                _args[4] = screenId;
                _args[5] = name;
                _args[6] = packageNumb;
                _args[7] = maxSize;
                _args[8] = imageCount;
                _args[9] = order;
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
#pragma warning restore 1591
