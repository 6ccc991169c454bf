#pragma warning disable 1591

namespace TeldeRex.Collaboration.DuplexCollaborationService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DuplexCollaborationServiceClient : System.ServiceModel.DuplexClientBase<DuplexCollaborationService>, DuplexCollaborationService {
        
        private BeginOperationDelegate onBeginSubscribeDelegate;
        
        private EndOperationDelegate onEndSubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onSubscribeCompletedDelegate;
        
        private BeginOperationDelegate onBeginUnSubscribeDelegate;
        
        private EndOperationDelegate onEndUnSubscribeDelegate;
        
        private System.Threading.SendOrPostCallback onUnSubscribeCompletedDelegate;
        
        private BeginOperationDelegate onBeginPublishCommandDelegate;
        
        private EndOperationDelegate onEndPublishCommandDelegate;
        
        private System.Threading.SendOrPostCallback onPublishCommandCompletedDelegate;
        
        private BeginOperationDelegate onBeginPublishScreenCommandDelegate;
        
        private EndOperationDelegate onEndPublishScreenCommandDelegate;
        
        private System.Threading.SendOrPostCallback onPublishScreenCommandCompletedDelegate;
        
        private BeginOperationDelegate onBeginPublishGroupDelegate;
        
        private EndOperationDelegate onEndPublishGroupDelegate;
        
        private System.Threading.SendOrPostCallback onPublishGroupCompletedDelegate;
        
        private BeginOperationDelegate onBeginPublishSyncResponceDelegate;
        
        private EndOperationDelegate onEndPublishSyncResponceDelegate;
        
        private System.Threading.SendOrPostCallback onPublishSyncResponceCompletedDelegate;
        
        private BeginOperationDelegate onBeginPublishIsOnlineResponceDelegate;
        
        private EndOperationDelegate onEndPublishIsOnlineResponceDelegate;
        
        private System.Threading.SendOrPostCallback onPublishIsOnlineResponceCompletedDelegate;
        
        private BeginOperationDelegate onBeginPublishFinishSyncResponceDelegate;
        
        private EndOperationDelegate onEndPublishFinishSyncResponceDelegate;
        
        private System.Threading.SendOrPostCallback onPublishFinishSyncResponceCompletedDelegate;
        
        private bool useGeneratedCallback;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public DuplexCollaborationServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
        
        public DuplexCollaborationServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
        
        public DuplexCollaborationServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DuplexCollaborationServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
        
        public DuplexCollaborationServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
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
                    throw new System.InvalidOperationException();
                }
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SubscribeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnSubscribeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PublishCommandCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PublishScreenCommandCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PublishGroupCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PublishSyncResponceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PublishIsOnlineResponceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> PublishFinishSyncResponceCompleted;
        
        public event System.EventHandler<NotifyCommandMessageReceivedEventArgs> NotifyCommandMessageReceived;
        
        public event System.EventHandler<NotifyScreenCommandMessageReceivedEventArgs> NotifyScreenCommandMessageReceived;
        
        public event System.EventHandler<NotifyStartSyncMessageReceivedEventArgs> NotifyStartSyncMessageReceived;
        
        public event System.EventHandler<NotifyFinishSyncMessageReceivedEventArgs> NotifyFinishSyncMessageReceived;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginSubscribe(int projectId, System.Guid runId, System.Guid userId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubscribe(projectId, runId, userId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndSubscribe(System.IAsyncResult result) {
            base.Channel.EndSubscribe(result);
        }
        
        private System.IAsyncResult OnBeginSubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            int projectId = ((int)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            System.Guid userId = ((System.Guid)(inValues[2]));
            return ((DuplexCollaborationService)(this)).BeginSubscribe(projectId, runId, userId, callback, asyncState);
        }
        
        private object[] OnEndSubscribe(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndSubscribe(result);
            return null;
        }
        
        private void OnSubscribeCompleted(object state) {
            if ((this.SubscribeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SubscribeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubscribeAsync(int projectId, System.Guid runId, System.Guid userId) {
            this.SubscribeAsync(projectId, runId, userId, null);
        }
        
        public void SubscribeAsync(int projectId, System.Guid runId, System.Guid userId, object userState) {
            if ((this.onBeginSubscribeDelegate == null)) {
                this.onBeginSubscribeDelegate = new BeginOperationDelegate(this.OnBeginSubscribe);
            }
            if ((this.onEndSubscribeDelegate == null)) {
                this.onEndSubscribeDelegate = new EndOperationDelegate(this.OnEndSubscribe);
            }
            if ((this.onSubscribeCompletedDelegate == null)) {
                this.onSubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubscribeCompleted);
            }
            base.InvokeAsync(this.onBeginSubscribeDelegate, new object[] {
                        projectId,
                        runId,
                        userId}, this.onEndSubscribeDelegate, this.onSubscribeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginUnSubscribe(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnSubscribe(projectId, runId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndUnSubscribe(System.IAsyncResult result) {
            base.Channel.EndUnSubscribe(result);
        }
        
        private System.IAsyncResult OnBeginUnSubscribe(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            int projectId = ((int)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            return ((DuplexCollaborationService)(this)).BeginUnSubscribe(projectId, runId, callback, asyncState);
        }
        
        private object[] OnEndUnSubscribe(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndUnSubscribe(result);
            return null;
        }
        
        private void OnUnSubscribeCompleted(object state) {
            if ((this.UnSubscribeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UnSubscribeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnSubscribeAsync(int projectId, System.Guid runId) {
            this.UnSubscribeAsync(projectId, runId, null);
        }
        
        public void UnSubscribeAsync(int projectId, System.Guid runId, object userState) {
            if ((this.onBeginUnSubscribeDelegate == null)) {
                this.onBeginUnSubscribeDelegate = new BeginOperationDelegate(this.OnBeginUnSubscribe);
            }
            if ((this.onEndUnSubscribeDelegate == null)) {
                this.onEndUnSubscribeDelegate = new EndOperationDelegate(this.OnEndUnSubscribe);
            }
            if ((this.onUnSubscribeCompletedDelegate == null)) {
                this.onUnSubscribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnSubscribeCompleted);
            }
            base.InvokeAsync(this.onBeginUnSubscribeDelegate, new object[] {
                        projectId,
                        runId}, this.onEndUnSubscribeDelegate, this.onUnSubscribeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginPublishCommand(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPublishCommand(message, runId, projectId, userId, commandType, command, screenId, controlId, type, controlName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndPublishCommand(System.IAsyncResult result) {
            base.Channel.EndPublishCommand(result);
        }
        
        private System.IAsyncResult OnBeginPublishCommand(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string message = ((string)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            int projectId = ((int)(inValues[2]));
            System.Guid userId = ((System.Guid)(inValues[3]));
            string commandType = ((string)(inValues[4]));
            byte[] command = ((byte[])(inValues[5]));
            string screenId = ((string)(inValues[6]));
            string controlId = ((string)(inValues[7]));
            string type = ((string)(inValues[8]));
            string controlName = ((string)(inValues[9]));
            return ((DuplexCollaborationService)(this)).BeginPublishCommand(message, runId, projectId, userId, commandType, command, screenId, controlId, type, controlName, callback, asyncState);
        }
        
        private object[] OnEndPublishCommand(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndPublishCommand(result);
            return null;
        }
        
        private void OnPublishCommandCompleted(object state) {
            if ((this.PublishCommandCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PublishCommandCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PublishCommandAsync(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName) {
            this.PublishCommandAsync(message, runId, projectId, userId, commandType, command, screenId, controlId, type, controlName, null);
        }
        
        public void PublishCommandAsync(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, object userState) {
            if ((this.onBeginPublishCommandDelegate == null)) {
                this.onBeginPublishCommandDelegate = new BeginOperationDelegate(this.OnBeginPublishCommand);
            }
            if ((this.onEndPublishCommandDelegate == null)) {
                this.onEndPublishCommandDelegate = new EndOperationDelegate(this.OnEndPublishCommand);
            }
            if ((this.onPublishCommandCompletedDelegate == null)) {
                this.onPublishCommandCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPublishCommandCompleted);
            }
            base.InvokeAsync(this.onBeginPublishCommandDelegate, new object[] {
                        message,
                        runId,
                        projectId,
                        userId,
                        commandType,
                        command,
                        screenId,
                        controlId,
                        type,
                        controlName}, this.onEndPublishCommandDelegate, this.onPublishCommandCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginPublishScreenCommand(int projectId, System.Guid runId, System.Guid senderId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPublishScreenCommand(projectId, runId, senderId, screenId, screenName, command, order, linkId, duplicatedScreenId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndPublishScreenCommand(System.IAsyncResult result) {
            base.Channel.EndPublishScreenCommand(result);
        }
        
        private System.IAsyncResult OnBeginPublishScreenCommand(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            int projectId = ((int)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            System.Guid senderId = ((System.Guid)(inValues[2]));
            string screenId = ((string)(inValues[3]));
            string screenName = ((string)(inValues[4]));
            string command = ((string)(inValues[5]));
            int order = ((int)(inValues[6]));
            string linkId = ((string)(inValues[7]));
            string duplicatedScreenId = ((string)(inValues[8]));
            return ((DuplexCollaborationService)(this)).BeginPublishScreenCommand(projectId, runId, senderId, screenId, screenName, command, order, linkId, duplicatedScreenId, callback, asyncState);
        }
        
        private object[] OnEndPublishScreenCommand(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndPublishScreenCommand(result);
            return null;
        }
        
        private void OnPublishScreenCommandCompleted(object state) {
            if ((this.PublishScreenCommandCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PublishScreenCommandCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PublishScreenCommandAsync(int projectId, System.Guid runId, System.Guid senderId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId) {
            this.PublishScreenCommandAsync(projectId, runId, senderId, screenId, screenName, command, order, linkId, duplicatedScreenId, null);
        }
        
        public void PublishScreenCommandAsync(int projectId, System.Guid runId, System.Guid senderId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId, object userState) {
            if ((this.onBeginPublishScreenCommandDelegate == null)) {
                this.onBeginPublishScreenCommandDelegate = new BeginOperationDelegate(this.OnBeginPublishScreenCommand);
            }
            if ((this.onEndPublishScreenCommandDelegate == null)) {
                this.onEndPublishScreenCommandDelegate = new EndOperationDelegate(this.OnEndPublishScreenCommand);
            }
            if ((this.onPublishScreenCommandCompletedDelegate == null)) {
                this.onPublishScreenCommandCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPublishScreenCommandCompleted);
            }
            base.InvokeAsync(this.onBeginPublishScreenCommandDelegate, new object[] {
                        projectId,
                        runId,
                        senderId,
                        screenId,
                        screenName,
                        command,
                        order,
                        linkId,
                        duplicatedScreenId}, this.onEndPublishScreenCommandDelegate, this.onPublishScreenCommandCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginPublishGroup(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.Guid groupId, int packageNumber, int maxSize, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPublishGroup(message, runId, projectId, userId, commandType, command, screenId, controlId, type, controlName, groupId, packageNumber, maxSize, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndPublishGroup(System.IAsyncResult result) {
            base.Channel.EndPublishGroup(result);
        }
        
        private System.IAsyncResult OnBeginPublishGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            string message = ((string)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            int projectId = ((int)(inValues[2]));
            System.Guid userId = ((System.Guid)(inValues[3]));
            string commandType = ((string)(inValues[4]));
            byte[] command = ((byte[])(inValues[5]));
            string screenId = ((string)(inValues[6]));
            string controlId = ((string)(inValues[7]));
            string type = ((string)(inValues[8]));
            string controlName = ((string)(inValues[9]));
            System.Guid groupId = ((System.Guid)(inValues[10]));
            int packageNumber = ((int)(inValues[11]));
            int maxSize = ((int)(inValues[12]));
            return ((DuplexCollaborationService)(this)).BeginPublishGroup(message, runId, projectId, userId, commandType, command, screenId, controlId, type, controlName, groupId, packageNumber, maxSize, callback, asyncState);
        }
        
        private object[] OnEndPublishGroup(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndPublishGroup(result);
            return null;
        }
        
        private void OnPublishGroupCompleted(object state) {
            if ((this.PublishGroupCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PublishGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PublishGroupAsync(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.Guid groupId, int packageNumber, int maxSize) {
            this.PublishGroupAsync(message, runId, projectId, userId, commandType, command, screenId, controlId, type, controlName, groupId, packageNumber, maxSize, null);
        }
        
        public void PublishGroupAsync(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.Guid groupId, int packageNumber, int maxSize, object userState) {
            if ((this.onBeginPublishGroupDelegate == null)) {
                this.onBeginPublishGroupDelegate = new BeginOperationDelegate(this.OnBeginPublishGroup);
            }
            if ((this.onEndPublishGroupDelegate == null)) {
                this.onEndPublishGroupDelegate = new EndOperationDelegate(this.OnEndPublishGroup);
            }
            if ((this.onPublishGroupCompletedDelegate == null)) {
                this.onPublishGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPublishGroupCompleted);
            }
            base.InvokeAsync(this.onBeginPublishGroupDelegate, new object[] {
                        message,
                        runId,
                        projectId,
                        userId,
                        commandType,
                        command,
                        screenId,
                        controlId,
                        type,
                        controlName,
                        groupId,
                        packageNumber,
                        maxSize}, this.onEndPublishGroupDelegate, this.onPublishGroupCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginPublishSyncResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPublishSyncResponce(projectId, runId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndPublishSyncResponce(System.IAsyncResult result) {
            base.Channel.EndPublishSyncResponce(result);
        }
        
        private System.IAsyncResult OnBeginPublishSyncResponce(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            int projectId = ((int)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            return ((DuplexCollaborationService)(this)).BeginPublishSyncResponce(projectId, runId, callback, asyncState);
        }
        
        private object[] OnEndPublishSyncResponce(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndPublishSyncResponce(result);
            return null;
        }
        
        private void OnPublishSyncResponceCompleted(object state) {
            if ((this.PublishSyncResponceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PublishSyncResponceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PublishSyncResponceAsync(int projectId, System.Guid runId) {
            this.PublishSyncResponceAsync(projectId, runId, null);
        }
        
        public void PublishSyncResponceAsync(int projectId, System.Guid runId, object userState) {
            if ((this.onBeginPublishSyncResponceDelegate == null)) {
                this.onBeginPublishSyncResponceDelegate = new BeginOperationDelegate(this.OnBeginPublishSyncResponce);
            }
            if ((this.onEndPublishSyncResponceDelegate == null)) {
                this.onEndPublishSyncResponceDelegate = new EndOperationDelegate(this.OnEndPublishSyncResponce);
            }
            if ((this.onPublishSyncResponceCompletedDelegate == null)) {
                this.onPublishSyncResponceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPublishSyncResponceCompleted);
            }
            base.InvokeAsync(this.onBeginPublishSyncResponceDelegate, new object[] {
                        projectId,
                        runId}, this.onEndPublishSyncResponceDelegate, this.onPublishSyncResponceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginPublishIsOnlineResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPublishIsOnlineResponce(projectId, runId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndPublishIsOnlineResponce(System.IAsyncResult result) {
            base.Channel.EndPublishIsOnlineResponce(result);
        }
        
        private System.IAsyncResult OnBeginPublishIsOnlineResponce(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            int projectId = ((int)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            return ((DuplexCollaborationService)(this)).BeginPublishIsOnlineResponce(projectId, runId, callback, asyncState);
        }
        
        private object[] OnEndPublishIsOnlineResponce(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndPublishIsOnlineResponce(result);
            return null;
        }
        
        private void OnPublishIsOnlineResponceCompleted(object state) {
            if ((this.PublishIsOnlineResponceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PublishIsOnlineResponceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PublishIsOnlineResponceAsync(int projectId, System.Guid runId) {
            this.PublishIsOnlineResponceAsync(projectId, runId, null);
        }
        
        public void PublishIsOnlineResponceAsync(int projectId, System.Guid runId, object userState) {
            if ((this.onBeginPublishIsOnlineResponceDelegate == null)) {
                this.onBeginPublishIsOnlineResponceDelegate = new BeginOperationDelegate(this.OnBeginPublishIsOnlineResponce);
            }
            if ((this.onEndPublishIsOnlineResponceDelegate == null)) {
                this.onEndPublishIsOnlineResponceDelegate = new EndOperationDelegate(this.OnEndPublishIsOnlineResponce);
            }
            if ((this.onPublishIsOnlineResponceCompletedDelegate == null)) {
                this.onPublishIsOnlineResponceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPublishIsOnlineResponceCompleted);
            }
            base.InvokeAsync(this.onBeginPublishIsOnlineResponceDelegate, new object[] {
                        projectId,
                        runId}, this.onEndPublishIsOnlineResponceDelegate, this.onPublishIsOnlineResponceCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult DuplexCollaborationService.BeginPublishFinishSyncResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPublishFinishSyncResponce(projectId, runId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void DuplexCollaborationService.EndPublishFinishSyncResponce(System.IAsyncResult result) {
            base.Channel.EndPublishFinishSyncResponce(result);
        }
        
        private System.IAsyncResult OnBeginPublishFinishSyncResponce(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
            int projectId = ((int)(inValues[0]));
            System.Guid runId = ((System.Guid)(inValues[1]));
            return ((DuplexCollaborationService)(this)).BeginPublishFinishSyncResponce(projectId, runId, callback, asyncState);
        }
        
        private object[] OnEndPublishFinishSyncResponce(System.IAsyncResult result) {
            ((DuplexCollaborationService)(this)).EndPublishFinishSyncResponce(result);
            return null;
        }
        
        private void OnPublishFinishSyncResponceCompleted(object state) {
            if ((this.PublishFinishSyncResponceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PublishFinishSyncResponceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PublishFinishSyncResponceAsync(int projectId, System.Guid runId) {
            this.PublishFinishSyncResponceAsync(projectId, runId, null);
        }
        
        public void PublishFinishSyncResponceAsync(int projectId, System.Guid runId, object userState) {
            if ((this.onBeginPublishFinishSyncResponceDelegate == null)) {
                this.onBeginPublishFinishSyncResponceDelegate = new BeginOperationDelegate(this.OnBeginPublishFinishSyncResponce);
            }
            if ((this.onEndPublishFinishSyncResponceDelegate == null)) {
                this.onEndPublishFinishSyncResponceDelegate = new EndOperationDelegate(this.OnEndPublishFinishSyncResponce);
            }
            if ((this.onPublishFinishSyncResponceCompletedDelegate == null)) {
                this.onPublishFinishSyncResponceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPublishFinishSyncResponceCompleted);
            }
            base.InvokeAsync(this.onBeginPublishFinishSyncResponceDelegate, new object[] {
                        projectId,
                        runId}, this.onEndPublishFinishSyncResponceDelegate, this.onPublishFinishSyncResponceCompletedDelegate, userState);
        }
        
        private void OnNotifyCommandMessageReceived(object state) {
            if ((this.NotifyCommandMessageReceived != null)) {
                object[] results = ((object[])(state));
                this.NotifyCommandMessageReceived(this, new NotifyCommandMessageReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnNotifyScreenCommandMessageReceived(object state) {
            if ((this.NotifyScreenCommandMessageReceived != null)) {
                object[] results = ((object[])(state));
                this.NotifyScreenCommandMessageReceived(this, new NotifyScreenCommandMessageReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnNotifyStartSyncMessageReceived(object state) {
            if ((this.NotifyStartSyncMessageReceived != null)) {
                object[] results = ((object[])(state));
                this.NotifyStartSyncMessageReceived(this, new NotifyStartSyncMessageReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void OnNotifyFinishSyncMessageReceived(object state) {
            if ((this.NotifyFinishSyncMessageReceived != null)) {
                object[] results = ((object[])(state));
                this.NotifyFinishSyncMessageReceived(this, new NotifyFinishSyncMessageReceivedEventArgs(results, null, false, null));
            }
        }
        
        private void VerifyCallbackEvents() {
            if (((this.useGeneratedCallback != true) 
                        && ((this.NotifyCommandMessageReceived != null) 
                        || (this.NotifyScreenCommandMessageReceived != null) 
                        || (this.NotifyStartSyncMessageReceived != null) 
                        || (this.NotifyFinishSyncMessageReceived != null)))) {
                throw new System.InvalidOperationException();
            }
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            this.VerifyCallbackEvents();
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
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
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
        
        protected override DuplexCollaborationService CreateChannel() {
            return new ChannelProxy(this);
        }
        
        private class CallbackHandler : DuplexCollaborationServiceCallback {
            
            private DuplexCollaborationServiceClient client;
            
            public void SetClient(DuplexCollaborationServiceClient client) {
                this.client = client;
            }
            
            public void NotifyCommandMessage(int projectId, System.Guid runId, System.Guid userId, string user, string message, byte[] command, string commandType, string screenId, string controlId) {
                this.client.OnNotifyCommandMessageReceived(new object[] {
                            projectId,
                            runId,
                            userId,
                            user,
                            message,
                            command,
                            commandType,
                            screenId,
                            controlId});
            }
            
            public void NotifyScreenCommandMessage(int projectId, System.Guid runId, System.Guid senderId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId) {
                this.client.OnNotifyScreenCommandMessageReceived(new object[] {
                            projectId,
                            runId,
                            senderId,
                            screenId,
                            screenName,
                            command,
                            order,
                            linkId,
                            duplicatedScreenId});
            }
            
            public void NotifyStartSyncMessage(int projectId, bool saveActiveState, System.Guid runId) {
                this.client.OnNotifyStartSyncMessageReceived(new object[] {
                            projectId,
                            saveActiveState,
                            runId});
            }
            
            public void NotifyFinishSyncMessage(int projectId) {
                this.client.OnNotifyFinishSyncMessageReceived(new object[] {
                            projectId});
            }
        }
        
        private class ChannelProxy : ChannelBase<DuplexCollaborationService>, DuplexCollaborationService {
            
            public ChannelProxy(System.ServiceModel.DuplexClientBase<DuplexCollaborationService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSubscribe(int projectId, System.Guid runId, System.Guid userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = projectId;
                _args[1] = runId;
                _args[2] = userId;
                System.IAsyncResult _result = base.BeginInvoke("Subscribe", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSubscribe(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Subscribe", _args, result);
            }
            
            public System.IAsyncResult BeginUnSubscribe(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = projectId;
                _args[1] = runId;
                System.IAsyncResult _result = base.BeginInvoke("UnSubscribe", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUnSubscribe(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UnSubscribe", _args, result);
            }
            
            public System.IAsyncResult BeginPublishCommand(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[10];
                _args[0] = message;
                _args[1] = runId;
                _args[2] = projectId;
                _args[3] = userId;
                _args[4] = commandType;
                _args[5] = command;
                _args[6] = screenId;
                _args[7] = controlId;
                _args[8] = type;
                _args[9] = controlName;
                System.IAsyncResult _result = base.BeginInvoke("PublishCommand", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPublishCommand(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PublishCommand", _args, result);
            }
            
            public System.IAsyncResult BeginPublishScreenCommand(int projectId, System.Guid runId, System.Guid senderId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[9];
                _args[0] = projectId;
                _args[1] = runId;
                _args[2] = senderId;
                _args[3] = screenId;
                _args[4] = screenName;
                _args[5] = command;
                _args[6] = order;
                _args[7] = linkId;
                _args[8] = duplicatedScreenId;
                System.IAsyncResult _result = base.BeginInvoke("PublishScreenCommand", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPublishScreenCommand(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PublishScreenCommand", _args, result);
            }
            
            public System.IAsyncResult BeginPublishGroup(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.Guid groupId, int packageNumber, int maxSize, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[13];
                _args[0] = message;
                _args[1] = runId;
                _args[2] = projectId;
                _args[3] = userId;
                _args[4] = commandType;
                _args[5] = command;
                _args[6] = screenId;
                _args[7] = controlId;
                _args[8] = type;
                _args[9] = controlName;
                _args[10] = groupId;
                _args[11] = packageNumber;
                _args[12] = maxSize;
                System.IAsyncResult _result = base.BeginInvoke("PublishGroup", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPublishGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PublishGroup", _args, result);
            }
            
            public System.IAsyncResult BeginPublishSyncResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = projectId;
                _args[1] = runId;
                System.IAsyncResult _result = base.BeginInvoke("PublishSyncResponce", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPublishSyncResponce(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PublishSyncResponce", _args, result);
            }
            
            public System.IAsyncResult BeginPublishIsOnlineResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = projectId;
                _args[1] = runId;
                System.IAsyncResult _result = base.BeginInvoke("PublishIsOnlineResponce", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPublishIsOnlineResponce(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PublishIsOnlineResponce", _args, result);
            }
            
            public System.IAsyncResult BeginPublishFinishSyncResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = projectId;
                _args[1] = runId;
                System.IAsyncResult _result = base.BeginInvoke("PublishFinishSyncResponce", _args, callback, asyncState);
                return _result;
            }
            
            public void EndPublishFinishSyncResponce(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("PublishFinishSyncResponce", _args, result);
            }
        }
    }
}

#pragma warning restore 1591
