namespace CommonWebService.AuthenticationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AuthenticationServiceSoapClient : System.ServiceModel.ClientBase<CommonWebService.AuthenticationService.AuthenticationServiceSoap>, CommonWebService.AuthenticationService.AuthenticationServiceSoap {
        
        private BeginOperationDelegate onBeginSignInDelegate;
        
        private EndOperationDelegate onEndSignInDelegate;
        
        private System.Threading.SendOrPostCallback onSignInCompletedDelegate;
        
        private BeginOperationDelegate onBeginSignOutDelegate;
        
        private EndOperationDelegate onEndSignOutDelegate;
        
        private System.Threading.SendOrPostCallback onSignOutCompletedDelegate;
        
        private BeginOperationDelegate onBeginLoadUserDelegate;
        
        private EndOperationDelegate onEndLoadUserDelegate;
        
        private System.Threading.SendOrPostCallback onLoadUserCompletedDelegate;
        
        public event System.EventHandler<SignInCompletedEventArgs> SignInCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SignOutCompleted;
        
        public event System.EventHandler<LoadUserCompletedEventArgs> LoadUserCompleted;
        
        public AuthenticationServiceSoapClient() {
        }
        
        public AuthenticationServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AuthenticationServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticationServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AuthenticationServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationService.AuthenticationServiceSoap.BeginSignIn(CommonWebService.AuthenticationService.SignInRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSignIn(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSignIn(string userName, string password, bool createPersistentCookie, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationService.SignInRequest inValue = new CommonWebService.AuthenticationService.SignInRequest();
            inValue.Body = new CommonWebService.AuthenticationService.SignInRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.createPersistentCookie = createPersistentCookie;
            return ((CommonWebService.AuthenticationService.AuthenticationServiceSoap)(this)).BeginSignIn(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationService.SignInResponse CommonWebService.AuthenticationService.AuthenticationServiceSoap.EndSignIn(System.IAsyncResult result) {
            return base.Channel.EndSignIn(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndSignIn(System.IAsyncResult result) {
            CommonWebService.AuthenticationService.SignInResponse retVal = ((CommonWebService.AuthenticationService.AuthenticationServiceSoap)(this)).EndSignIn(result);
            return retVal.Body.SignInResult;
        }
        
        private System.IAsyncResult OnBeginSignIn(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            bool createPersistentCookie = ((bool)(inValues[2]));
            return this.BeginSignIn(userName, password, createPersistentCookie, callback, asyncState);
        }
        
        private object[] OnEndSignIn(System.IAsyncResult result) {
            string retVal = this.EndSignIn(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSignInCompleted(object state) {
            if ((this.SignInCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SignInCompleted(this, new SignInCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SignInAsync(string userName, string password, bool createPersistentCookie) {
            this.SignInAsync(userName, password, createPersistentCookie, null);
        }
        
        public void SignInAsync(string userName, string password, bool createPersistentCookie, object userState) {
            if ((this.onBeginSignInDelegate == null)) {
                this.onBeginSignInDelegate = new BeginOperationDelegate(this.OnBeginSignIn);
            }
            if ((this.onEndSignInDelegate == null)) {
                this.onEndSignInDelegate = new EndOperationDelegate(this.OnEndSignIn);
            }
            if ((this.onSignInCompletedDelegate == null)) {
                this.onSignInCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSignInCompleted);
            }
            base.InvokeAsync(this.onBeginSignInDelegate, new object[] {
                        userName,
                        password,
                        createPersistentCookie}, this.onEndSignInDelegate, this.onSignInCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationService.AuthenticationServiceSoap.BeginSignOut(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSignOut(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void CommonWebService.AuthenticationService.AuthenticationServiceSoap.EndSignOut(System.IAsyncResult result) {
            base.Channel.EndSignOut(result);
        }
        
        private System.IAsyncResult OnBeginSignOut(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((CommonWebService.AuthenticationService.AuthenticationServiceSoap)(this)).BeginSignOut(callback, asyncState);
        }
        
        private object[] OnEndSignOut(System.IAsyncResult result) {
            ((CommonWebService.AuthenticationService.AuthenticationServiceSoap)(this)).EndSignOut(result);
            return null;
        }
        
        private void OnSignOutCompleted(object state) {
            if ((this.SignOutCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SignOutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SignOutAsync() {
            this.SignOutAsync(null);
        }
        
        public void SignOutAsync(object userState) {
            if ((this.onBeginSignOutDelegate == null)) {
                this.onBeginSignOutDelegate = new BeginOperationDelegate(this.OnBeginSignOut);
            }
            if ((this.onEndSignOutDelegate == null)) {
                this.onEndSignOutDelegate = new EndOperationDelegate(this.OnEndSignOut);
            }
            if ((this.onSignOutCompletedDelegate == null)) {
                this.onSignOutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSignOutCompleted);
            }
            base.InvokeAsync(this.onBeginSignOutDelegate, null, this.onEndSignOutDelegate, this.onSignOutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.AuthenticationService.AuthenticationServiceSoap.BeginLoadUser(CommonWebService.AuthenticationService.LoadUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoadUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLoadUser(string cookies, System.AsyncCallback callback, object asyncState) {
            CommonWebService.AuthenticationService.LoadUserRequest inValue = new CommonWebService.AuthenticationService.LoadUserRequest();
            inValue.Body = new CommonWebService.AuthenticationService.LoadUserRequestBody();
            inValue.Body.cookies = cookies;
            return ((CommonWebService.AuthenticationService.AuthenticationServiceSoap)(this)).BeginLoadUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.AuthenticationService.LoadUserResponse CommonWebService.AuthenticationService.AuthenticationServiceSoap.EndLoadUser(System.IAsyncResult result) {
            return base.Channel.EndLoadUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndLoadUser(System.IAsyncResult result) {
            CommonWebService.AuthenticationService.LoadUserResponse retVal = ((CommonWebService.AuthenticationService.AuthenticationServiceSoap)(this)).EndLoadUser(result);
            return retVal.Body.LoadUserResult;
        }
        
        private System.IAsyncResult OnBeginLoadUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string cookies = ((string)(inValues[0]));
            return this.BeginLoadUser(cookies, callback, asyncState);
        }
        
        private object[] OnEndLoadUser(System.IAsyncResult result) {
            string retVal = this.EndLoadUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoadUserCompleted(object state) {
            if ((this.LoadUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LoadUserCompleted(this, new LoadUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoadUserAsync(string cookies) {
            this.LoadUserAsync(cookies, null);
        }
        
        public void LoadUserAsync(string cookies, object userState) {
            if ((this.onBeginLoadUserDelegate == null)) {
                this.onBeginLoadUserDelegate = new BeginOperationDelegate(this.OnBeginLoadUser);
            }
            if ((this.onEndLoadUserDelegate == null)) {
                this.onEndLoadUserDelegate = new EndOperationDelegate(this.OnEndLoadUser);
            }
            if ((this.onLoadUserCompletedDelegate == null)) {
                this.onLoadUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoadUserCompleted);
            }
            base.InvokeAsync(this.onBeginLoadUserDelegate, new object[] {
                        cookies}, this.onEndLoadUserDelegate, this.onLoadUserCompletedDelegate, userState);
        }
        
        protected override CommonWebService.AuthenticationService.AuthenticationServiceSoap CreateChannel() {
            return new AuthenticationServiceSoapClientChannel(this);
        }
        
        private class AuthenticationServiceSoapClientChannel : ChannelBase<CommonWebService.AuthenticationService.AuthenticationServiceSoap>, CommonWebService.AuthenticationService.AuthenticationServiceSoap {
            
            public AuthenticationServiceSoapClientChannel(System.ServiceModel.ClientBase<CommonWebService.AuthenticationService.AuthenticationServiceSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSignIn(CommonWebService.AuthenticationService.SignInRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SignIn", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationService.SignInResponse EndSignIn(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationService.SignInResponse _result = ((CommonWebService.AuthenticationService.SignInResponse)(base.EndInvoke("SignIn", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSignOut(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("SignOut", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSignOut(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SignOut", _args, result);
            }
            
            public System.IAsyncResult BeginLoadUser(CommonWebService.AuthenticationService.LoadUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("LoadUser", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.AuthenticationService.LoadUserResponse EndLoadUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.AuthenticationService.LoadUserResponse _result = ((CommonWebService.AuthenticationService.LoadUserResponse)(base.EndInvoke("LoadUser", _args, result)));
                return _result;
            }
        }
    }
}
