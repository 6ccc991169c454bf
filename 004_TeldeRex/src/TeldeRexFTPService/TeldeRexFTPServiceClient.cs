namespace TeldeRex.TeldeRexFTPService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TeldeRexFTPServiceClient : System.ServiceModel.ClientBase<TeldeRexFTPService>, TeldeRexFTPService {
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate onBeginSaveFileOnFTPDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate onEndSaveFileOnFTPDelegate;
        
        private System.Threading.SendOrPostCallback onSaveFileOnFTPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate onBeginSaveBigFileOnFTPDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate onEndSaveBigFileOnFTPDelegate;
        
        private System.Threading.SendOrPostCallback onSaveBigFileOnFTPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate onBeginGetFileFromFTPDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate onEndGetFileFromFTPDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileFromFTPCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate onBeginGetFileTreeDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate onEndGetFileTreeDelegate;
        
        private System.Threading.SendOrPostCallback onGetFileTreeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate onBeginTestFtpDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate onEndTestFtpDelegate;
        
        private System.Threading.SendOrPostCallback onTestFtpCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public TeldeRexFTPServiceClient() {
        }
        
        public TeldeRexFTPServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TeldeRexFTPServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TeldeRexFTPServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TeldeRexFTPServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains a HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveFileOnFTPCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveBigFileOnFTPCompleted;
        
        public event System.EventHandler<GetFileFromFTPCompletedEventArgs> GetFileFromFTPCompleted;
        
        public event System.EventHandler<GetFileTreeCompletedEventArgs> GetFileTreeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> TestFtpCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRexFTPService.BeginSaveFileOnFTP(System.Guid fileId, string fileName, byte[] file, string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveFileOnFTP(fileId, fileName, file, login, password, adress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void TeldeRexFTPService.EndSaveFileOnFTP(System.IAsyncResult result) {
            base.Channel.EndSaveFileOnFTP(result);
        }
        
        private System.IAsyncResult OnBeginSaveFileOnFTP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid fileId = ((System.Guid)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            byte[] file = ((byte[])(inValues[2]));
            string login = ((string)(inValues[3]));
            string password = ((string)(inValues[4]));
            string adress = ((string)(inValues[5]));
            return ((TeldeRexFTPService)(this)).BeginSaveFileOnFTP(fileId, fileName, file, login, password, adress, callback, asyncState);
        }
        
        private object[] OnEndSaveFileOnFTP(System.IAsyncResult result) {
            ((TeldeRexFTPService)(this)).EndSaveFileOnFTP(result);
            return null;
        }
        
        private void OnSaveFileOnFTPCompleted(object state) {
            if ((this.SaveFileOnFTPCompleted != null)) {
                System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveFileOnFTPCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveFileOnFTPAsync(System.Guid fileId, string fileName, byte[] file, string login, string password, string adress) {
            this.SaveFileOnFTPAsync(fileId, fileName, file, login, password, adress, null);
        }
        
        public void SaveFileOnFTPAsync(System.Guid fileId, string fileName, byte[] file, string login, string password, string adress, object userState) {
            if ((this.onBeginSaveFileOnFTPDelegate == null)) {
                this.onBeginSaveFileOnFTPDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate(this.OnBeginSaveFileOnFTP);
            }
            if ((this.onEndSaveFileOnFTPDelegate == null)) {
                this.onEndSaveFileOnFTPDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate(this.OnEndSaveFileOnFTP);
            }
            if ((this.onSaveFileOnFTPCompletedDelegate == null)) {
                this.onSaveFileOnFTPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveFileOnFTPCompleted);
            }
            base.InvokeAsync(this.onBeginSaveFileOnFTPDelegate, new object[] {
                        fileId,
                        fileName,
                        file,
                        login,
                        password,
                        adress}, this.onEndSaveFileOnFTPDelegate, this.onSaveFileOnFTPCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRexFTPService.BeginSaveBigFileOnFTP(System.Guid fileId, string fileName, int packageNumber, byte[] file, int maxSize, string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveBigFileOnFTP(fileId, fileName, packageNumber, file, maxSize, login, password, adress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void TeldeRexFTPService.EndSaveBigFileOnFTP(System.IAsyncResult result) {
            base.Channel.EndSaveBigFileOnFTP(result);
        }
        
        private System.IAsyncResult OnBeginSaveBigFileOnFTP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid fileId = ((System.Guid)(inValues[0]));
            string fileName = ((string)(inValues[1]));
            int packageNumber = ((int)(inValues[2]));
            byte[] file = ((byte[])(inValues[3]));
            int maxSize = ((int)(inValues[4]));
            string login = ((string)(inValues[5]));
            string password = ((string)(inValues[6]));
            string adress = ((string)(inValues[7]));
            return ((TeldeRexFTPService)(this)).BeginSaveBigFileOnFTP(fileId, fileName, packageNumber, file, maxSize, login, password, adress, callback, asyncState);
        }
        
        private object[] OnEndSaveBigFileOnFTP(System.IAsyncResult result) {
            ((TeldeRexFTPService)(this)).EndSaveBigFileOnFTP(result);
            return null;
        }
        
        private void OnSaveBigFileOnFTPCompleted(object state) {
            if ((this.SaveBigFileOnFTPCompleted != null)) {
                System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveBigFileOnFTPCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveBigFileOnFTPAsync(System.Guid fileId, string fileName, int packageNumber, byte[] file, int maxSize, string login, string password, string adress) {
            this.SaveBigFileOnFTPAsync(fileId, fileName, packageNumber, file, maxSize, login, password, adress, null);
        }
        
        public void SaveBigFileOnFTPAsync(System.Guid fileId, string fileName, int packageNumber, byte[] file, int maxSize, string login, string password, string adress, object userState) {
            if ((this.onBeginSaveBigFileOnFTPDelegate == null)) {
                this.onBeginSaveBigFileOnFTPDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate(this.OnBeginSaveBigFileOnFTP);
            }
            if ((this.onEndSaveBigFileOnFTPDelegate == null)) {
                this.onEndSaveBigFileOnFTPDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate(this.OnEndSaveBigFileOnFTP);
            }
            if ((this.onSaveBigFileOnFTPCompletedDelegate == null)) {
                this.onSaveBigFileOnFTPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveBigFileOnFTPCompleted);
            }
            base.InvokeAsync(this.onBeginSaveBigFileOnFTPDelegate, new object[] {
                        fileId,
                        fileName,
                        packageNumber,
                        file,
                        maxSize,
                        login,
                        password,
                        adress}, this.onEndSaveBigFileOnFTPDelegate, this.onSaveBigFileOnFTPCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRexFTPService.BeginGetFileFromFTP(string fileName, string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFileFromFTP(fileName, login, password, adress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string TeldeRexFTPService.EndGetFileFromFTP(System.IAsyncResult result) {
            return base.Channel.EndGetFileFromFTP(result);
        }
        
        private System.IAsyncResult OnBeginGetFileFromFTP(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string fileName = ((string)(inValues[0]));
            string login = ((string)(inValues[1]));
            string password = ((string)(inValues[2]));
            string adress = ((string)(inValues[3]));
            return ((TeldeRexFTPService)(this)).BeginGetFileFromFTP(fileName, login, password, adress, callback, asyncState);
        }
        
        private object[] OnEndGetFileFromFTP(System.IAsyncResult result) {
            string retVal = ((TeldeRexFTPService)(this)).EndGetFileFromFTP(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFileFromFTPCompleted(object state) {
            if ((this.GetFileFromFTPCompleted != null)) {
                System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFileFromFTPCompleted(this, new GetFileFromFTPCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFileFromFTPAsync(string fileName, string login, string password, string adress) {
            this.GetFileFromFTPAsync(fileName, login, password, adress, null);
        }
        
        public void GetFileFromFTPAsync(string fileName, string login, string password, string adress, object userState) {
            if ((this.onBeginGetFileFromFTPDelegate == null)) {
                this.onBeginGetFileFromFTPDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate(this.OnBeginGetFileFromFTP);
            }
            if ((this.onEndGetFileFromFTPDelegate == null)) {
                this.onEndGetFileFromFTPDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate(this.OnEndGetFileFromFTP);
            }
            if ((this.onGetFileFromFTPCompletedDelegate == null)) {
                this.onGetFileFromFTPCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileFromFTPCompleted);
            }
            base.InvokeAsync(this.onBeginGetFileFromFTPDelegate, new object[] {
                        fileName,
                        login,
                        password,
                        adress}, this.onEndGetFileFromFTPDelegate, this.onGetFileFromFTPCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRexFTPService.BeginGetFileTree(string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFileTree(login, password, adress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> TeldeRexFTPService.EndGetFileTree(System.IAsyncResult result) {
            return base.Channel.EndGetFileTree(result);
        }
        
        private System.IAsyncResult OnBeginGetFileTree(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string adress = ((string)(inValues[2]));
            return ((TeldeRexFTPService)(this)).BeginGetFileTree(login, password, adress, callback, asyncState);
        }
        
        private object[] OnEndGetFileTree(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((TeldeRexFTPService)(this)).EndGetFileTree(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFileTreeCompleted(object state) {
            if ((this.GetFileTreeCompleted != null)) {
                System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFileTreeCompleted(this, new GetFileTreeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFileTreeAsync(string login, string password, string adress) {
            this.GetFileTreeAsync(login, password, adress, null);
        }
        
        public void GetFileTreeAsync(string login, string password, string adress, object userState) {
            if ((this.onBeginGetFileTreeDelegate == null)) {
                this.onBeginGetFileTreeDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate(this.OnBeginGetFileTree);
            }
            if ((this.onEndGetFileTreeDelegate == null)) {
                this.onEndGetFileTreeDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate(this.OnEndGetFileTree);
            }
            if ((this.onGetFileTreeCompletedDelegate == null)) {
                this.onGetFileTreeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFileTreeCompleted);
            }
            base.InvokeAsync(this.onBeginGetFileTreeDelegate, new object[] {
                        login,
                        password,
                        adress}, this.onEndGetFileTreeDelegate, this.onGetFileTreeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult TeldeRexFTPService.BeginTestFtp(string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginTestFtp(login, password, adress, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void TeldeRexFTPService.EndTestFtp(System.IAsyncResult result) {
            base.Channel.EndTestFtp(result);
        }
        
        private System.IAsyncResult OnBeginTestFtp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string login = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string adress = ((string)(inValues[2]));
            return ((TeldeRexFTPService)(this)).BeginTestFtp(login, password, adress, callback, asyncState);
        }
        
        private object[] OnEndTestFtp(System.IAsyncResult result) {
            ((TeldeRexFTPService)(this)).EndTestFtp(result);
            return null;
        }
        
        private void OnTestFtpCompleted(object state) {
            if ((this.TestFtpCompleted != null)) {
                System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs)(state));
                this.TestFtpCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void TestFtpAsync(string login, string password, string adress) {
            this.TestFtpAsync(login, password, adress, null);
        }
        
        public void TestFtpAsync(string login, string password, string adress, object userState) {
            if ((this.onBeginTestFtpDelegate == null)) {
                this.onBeginTestFtpDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate(this.OnBeginTestFtp);
            }
            if ((this.onEndTestFtpDelegate == null)) {
                this.onEndTestFtpDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate(this.OnEndTestFtp);
            }
            if ((this.onTestFtpCompletedDelegate == null)) {
                this.onTestFtpCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnTestFtpCompleted);
            }
            base.InvokeAsync(this.onBeginTestFtpDelegate, new object[] {
                        login,
                        password,
                        adress}, this.onEndTestFtpDelegate, this.onTestFtpCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<TeldeRexFTPService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<TeldeRexFTPService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override TeldeRexFTPService CreateChannel() {
            return new TeldeRexFTPServiceClientChannel(this);
        }
        
        private class TeldeRexFTPServiceClientChannel : System.ServiceModel.ClientBase<TeldeRexFTPService>.ChannelBase<TeldeRexFTPService>, TeldeRexFTPService {
            
            public TeldeRexFTPServiceClientChannel(System.ServiceModel.ClientBase<TeldeRexFTPService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSaveFileOnFTP(System.Guid fileId, string fileName, byte[] file, string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = fileId;
                _args[1] = fileName;
                _args[2] = file;
                _args[3] = login;
                _args[4] = password;
                _args[5] = adress;
                System.IAsyncResult _result = base.BeginInvoke("SaveFileOnFTP", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSaveFileOnFTP(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SaveFileOnFTP", _args, result);
            }
            
            public System.IAsyncResult BeginSaveBigFileOnFTP(System.Guid fileId, string fileName, int packageNumber, byte[] file, int maxSize, string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[8];
                _args[0] = fileId;
                _args[1] = fileName;
                _args[2] = packageNumber;
                _args[3] = file;
                _args[4] = maxSize;
                _args[5] = login;
                _args[6] = password;
                _args[7] = adress;
                System.IAsyncResult _result = base.BeginInvoke("SaveBigFileOnFTP", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSaveBigFileOnFTP(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SaveBigFileOnFTP", _args, result);
            }
            
            public System.IAsyncResult BeginGetFileFromFTP(string fileName, string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = fileName;
                _args[1] = login;
                _args[2] = password;
                _args[3] = adress;
                System.IAsyncResult _result = base.BeginInvoke("GetFileFromFTP", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetFileFromFTP(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetFileFromFTP", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFileTree(string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = login;
                _args[1] = password;
                _args[2] = adress;
                System.IAsyncResult _result = base.BeginInvoke("GetFileTree", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndGetFileTree(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke("GetFileTree", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginTestFtp(string login, string password, string adress, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = login;
                _args[1] = password;
                _args[2] = adress;
                System.IAsyncResult _result = base.BeginInvoke("TestFtp", _args, callback, asyncState);
                return _result;
            }
            
            public void EndTestFtp(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("TestFtp", _args, result);
            }
        }
    }
}
