namespace CommonWebService.MailService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MailServiceSoapClient : System.ServiceModel.ClientBase<CommonWebService.MailService.MailServiceSoap>, CommonWebService.MailService.MailServiceSoap {
        
        private BeginOperationDelegate onBeginSendEmailDelegate;
        
        private EndOperationDelegate onEndSendEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendExceptionEmailDelegate;
        
        private EndOperationDelegate onEndSendExceptionEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendExceptionEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginLogToFileDelegate;
        
        private EndOperationDelegate onEndLogToFileDelegate;
        
        private System.Threading.SendOrPostCallback onLogToFileCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendWelcomeEmailDelegate;
        
        private EndOperationDelegate onEndSendWelcomeEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendWelcomeEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendConfirmationEmailDelegate;
        
        private EndOperationDelegate onEndSendConfirmationEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendConfirmationEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendRestorePasswordEmailDelegate;
        
        private EndOperationDelegate onEndSendRestorePasswordEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendRestorePasswordEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendProjectUserNotificationEmailDelegate;
        
        private EndOperationDelegate onEndSendProjectUserNotificationEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendProjectUserNotificationEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendUserNotificationEmailDelegate;
        
        private EndOperationDelegate onEndSendUserNotificationEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendUserNotificationEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginSendInvitationEmailDelegate;
        
        private EndOperationDelegate onEndSendInvitationEmailDelegate;
        
        private System.Threading.SendOrPostCallback onSendInvitationEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginEndTrialEmailDelegate;
        
        private EndOperationDelegate onEndEndTrialEmailDelegate;
        
        private System.Threading.SendOrPostCallback onEndTrialEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginEndSubscribeEmailDelegate;
        
        private EndOperationDelegate onEndEndSubscribeEmailDelegate;
        
        private System.Threading.SendOrPostCallback onEndSubscribeEmailCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public event System.EventHandler<SendEmailCompletedEventArgs> SendEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendExceptionEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogToFileCompleted;
        
        public event System.EventHandler<SendWelcomeEmailCompletedEventArgs> SendWelcomeEmailCompleted;
        
        public event System.EventHandler<SendConfirmationEmailCompletedEventArgs> SendConfirmationEmailCompleted;
        
        public event System.EventHandler<SendRestorePasswordEmailCompletedEventArgs> SendRestorePasswordEmailCompleted;
        
        public event System.EventHandler<SendProjectUserNotificationEmailCompletedEventArgs> SendProjectUserNotificationEmailCompleted;
        
        public event System.EventHandler<SendUserNotificationEmailCompletedEventArgs> SendUserNotificationEmailCompleted;
        
        public event System.EventHandler<SendInvitationEmailCompletedEventArgs> SendInvitationEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndTrialEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> EndSubscribeEmailCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public MailServiceSoapClient() {
        }
        
        public MailServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MailServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MailServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MailServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieCo" +
                            "ntainerBindingElement.");
                }
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendEmail(CommonWebService.MailService.SendEmailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEmail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSendEmail(string mailTo, string mailFrom, string mailCC, string mailSubject, string mailBody, ArrayOfString attachment, System.AsyncCallback callback, object asyncState) {
            CommonWebService.MailService.SendEmailRequest inValue = new CommonWebService.MailService.SendEmailRequest();
            inValue.Body = new CommonWebService.MailService.SendEmailRequestBody();
            inValue.Body.mailTo = mailTo;
            inValue.Body.mailFrom = mailFrom;
            inValue.Body.mailCC = mailCC;
            inValue.Body.mailSubject = mailSubject;
            inValue.Body.mailBody = mailBody;
            inValue.Body.attachment = attachment;
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendEmail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.MailService.SendEmailResponse CommonWebService.MailService.MailServiceSoap.EndSendEmail(System.IAsyncResult result) {
            return base.Channel.EndSendEmail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndSendEmail(System.IAsyncResult result) {
            CommonWebService.MailService.SendEmailResponse retVal = ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendEmail(result);
            return retVal.Body.SendEmailResult;
        }

        private System.IAsyncResult OnBeginSendEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string mailTo = ((string)(inValues[0]));
            string mailFrom = ((string)(inValues[1]));
            string mailCC = ((string)(inValues[2]));
            string mailSubject = ((string)(inValues[3]));
            string mailBody = ((string)(inValues[4]));
            ArrayOfString attachment = ((ArrayOfString)(inValues[5]));
            return this.BeginSendEmail(mailTo, mailFrom, mailCC, mailSubject, mailBody, attachment, callback, asyncState);
        }
        
        private object[] OnEndSendEmail(System.IAsyncResult result) {
            bool retVal = this.EndSendEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendEmailCompleted(object state) {
            if ((this.SendEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendEmailCompleted(this, new SendEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendEmailAsync(string mailTo, string mailFrom, string mailCC, string mailSubject, string mailBody, ArrayOfString attachment) {
            this.SendEmailAsync(mailTo, mailFrom, mailCC, mailSubject, mailBody, attachment, null);
        }
        
        public void SendEmailAsync(string mailTo, string mailFrom, string mailCC, string mailSubject, string mailBody, ArrayOfString attachment, object userState) {
            if ((this.onBeginSendEmailDelegate == null)) {
                this.onBeginSendEmailDelegate = new BeginOperationDelegate(this.OnBeginSendEmail);
            }
            if ((this.onEndSendEmailDelegate == null)) {
                this.onEndSendEmailDelegate = new EndOperationDelegate(this.OnEndSendEmail);
            }
            if ((this.onSendEmailCompletedDelegate == null)) {
                this.onSendEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendEmailDelegate, new object[] {
                        mailTo,
                        mailFrom,
                        mailCC,
                        mailSubject,
                        mailBody,
                        attachment}, this.onEndSendEmailDelegate, this.onSendEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendExceptionEmail(CommonWebService.MailService.SendExceptionEmailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendExceptionEmail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSendExceptionEmail(string mailBody, string subhect, System.AsyncCallback callback, object asyncState) {
            CommonWebService.MailService.SendExceptionEmailRequest inValue = new CommonWebService.MailService.SendExceptionEmailRequest();
            inValue.Body = new CommonWebService.MailService.SendExceptionEmailRequestBody();
            inValue.Body.mailBody = mailBody;
            inValue.Body.subhect = subhect;
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendExceptionEmail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.MailService.SendExceptionEmailResponse CommonWebService.MailService.MailServiceSoap.EndSendExceptionEmail(System.IAsyncResult result) {
            return base.Channel.EndSendExceptionEmail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSendExceptionEmail(System.IAsyncResult result) {
            ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendExceptionEmail(result);
        }
        
        private System.IAsyncResult OnBeginSendExceptionEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string mailBody = ((string)(inValues[0]));
            string subhect = ((string)(inValues[1]));
            return this.BeginSendExceptionEmail(mailBody, subhect, callback, asyncState);
        }
        
        private object[] OnEndSendExceptionEmail(System.IAsyncResult result) {
            this.EndSendExceptionEmail(result);
            return null;
        }
        
        private void OnSendExceptionEmailCompleted(object state) {
            if ((this.SendExceptionEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendExceptionEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendExceptionEmailAsync(string mailBody, string subhect) {
            this.SendExceptionEmailAsync(mailBody, subhect, null);
        }
        
        public void SendExceptionEmailAsync(string mailBody, string subhect, object userState) {
            if ((this.onBeginSendExceptionEmailDelegate == null)) {
                this.onBeginSendExceptionEmailDelegate = new BeginOperationDelegate(this.OnBeginSendExceptionEmail);
            }
            if ((this.onEndSendExceptionEmailDelegate == null)) {
                this.onEndSendExceptionEmailDelegate = new EndOperationDelegate(this.OnEndSendExceptionEmail);
            }
            if ((this.onSendExceptionEmailCompletedDelegate == null)) {
                this.onSendExceptionEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendExceptionEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendExceptionEmailDelegate, new object[] {
                        mailBody,
                        subhect}, this.onEndSendExceptionEmailDelegate, this.onSendExceptionEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginLogToFile(CommonWebService.MailService.LogToFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogToFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginLogToFile(string fileName, string message, System.AsyncCallback callback, object asyncState) {
            CommonWebService.MailService.LogToFileRequest inValue = new CommonWebService.MailService.LogToFileRequest();
            inValue.Body = new CommonWebService.MailService.LogToFileRequestBody();
            inValue.Body.fileName = fileName;
            inValue.Body.message = message;
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginLogToFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.MailService.LogToFileResponse CommonWebService.MailService.MailServiceSoap.EndLogToFile(System.IAsyncResult result) {
            return base.Channel.EndLogToFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndLogToFile(System.IAsyncResult result) {
            ((CommonWebService.MailService.MailServiceSoap)(this)).EndLogToFile(result);
        }
        
        private System.IAsyncResult OnBeginLogToFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string fileName = ((string)(inValues[0]));
            string message = ((string)(inValues[1]));
            return this.BeginLogToFile(fileName, message, callback, asyncState);
        }
        
        private object[] OnEndLogToFile(System.IAsyncResult result) {
            this.EndLogToFile(result);
            return null;
        }
        
        private void OnLogToFileCompleted(object state) {
            if ((this.LogToFileCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogToFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogToFileAsync(string fileName, string message) {
            this.LogToFileAsync(fileName, message, null);
        }
        
        public void LogToFileAsync(string fileName, string message, object userState) {
            if ((this.onBeginLogToFileDelegate == null)) {
                this.onBeginLogToFileDelegate = new BeginOperationDelegate(this.OnBeginLogToFile);
            }
            if ((this.onEndLogToFileDelegate == null)) {
                this.onEndLogToFileDelegate = new EndOperationDelegate(this.OnEndLogToFile);
            }
            if ((this.onLogToFileCompletedDelegate == null)) {
                this.onLogToFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogToFileCompleted);
            }
            base.InvokeAsync(this.onBeginLogToFileDelegate, new object[] {
                        fileName,
                        message}, this.onEndLogToFileDelegate, this.onLogToFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendWelcomeEmail(System.Guid userId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendWelcomeEmail(userId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool CommonWebService.MailService.MailServiceSoap.EndSendWelcomeEmail(System.IAsyncResult result) {
            return base.Channel.EndSendWelcomeEmail(result);
        }
        
        private System.IAsyncResult OnBeginSendWelcomeEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userId = ((System.Guid)(inValues[0]));
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendWelcomeEmail(userId, callback, asyncState);
        }
        
        private object[] OnEndSendWelcomeEmail(System.IAsyncResult result) {
            bool retVal = ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendWelcomeEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendWelcomeEmailCompleted(object state) {
            if ((this.SendWelcomeEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendWelcomeEmailCompleted(this, new SendWelcomeEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendWelcomeEmailAsync(System.Guid userId) {
            this.SendWelcomeEmailAsync(userId, null);
        }
        
        public void SendWelcomeEmailAsync(System.Guid userId, object userState) {
            if ((this.onBeginSendWelcomeEmailDelegate == null)) {
                this.onBeginSendWelcomeEmailDelegate = new BeginOperationDelegate(this.OnBeginSendWelcomeEmail);
            }
            if ((this.onEndSendWelcomeEmailDelegate == null)) {
                this.onEndSendWelcomeEmailDelegate = new EndOperationDelegate(this.OnEndSendWelcomeEmail);
            }
            if ((this.onSendWelcomeEmailCompletedDelegate == null)) {
                this.onSendWelcomeEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendWelcomeEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendWelcomeEmailDelegate, new object[] {
                        userId}, this.onEndSendWelcomeEmailDelegate, this.onSendWelcomeEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendConfirmationEmail(System.Guid userId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendConfirmationEmail(userId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool CommonWebService.MailService.MailServiceSoap.EndSendConfirmationEmail(System.IAsyncResult result) {
            return base.Channel.EndSendConfirmationEmail(result);
        }
        
        private System.IAsyncResult OnBeginSendConfirmationEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userId = ((System.Guid)(inValues[0]));
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendConfirmationEmail(userId, callback, asyncState);
        }
        
        private object[] OnEndSendConfirmationEmail(System.IAsyncResult result) {
            bool retVal = ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendConfirmationEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendConfirmationEmailCompleted(object state) {
            if ((this.SendConfirmationEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendConfirmationEmailCompleted(this, new SendConfirmationEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendConfirmationEmailAsync(System.Guid userId) {
            this.SendConfirmationEmailAsync(userId, null);
        }
        
        public void SendConfirmationEmailAsync(System.Guid userId, object userState) {
            if ((this.onBeginSendConfirmationEmailDelegate == null)) {
                this.onBeginSendConfirmationEmailDelegate = new BeginOperationDelegate(this.OnBeginSendConfirmationEmail);
            }
            if ((this.onEndSendConfirmationEmailDelegate == null)) {
                this.onEndSendConfirmationEmailDelegate = new EndOperationDelegate(this.OnEndSendConfirmationEmail);
            }
            if ((this.onSendConfirmationEmailCompletedDelegate == null)) {
                this.onSendConfirmationEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendConfirmationEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendConfirmationEmailDelegate, new object[] {
                        userId}, this.onEndSendConfirmationEmailDelegate, this.onSendConfirmationEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendRestorePasswordEmail(System.Guid userId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendRestorePasswordEmail(userId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool CommonWebService.MailService.MailServiceSoap.EndSendRestorePasswordEmail(System.IAsyncResult result) {
            return base.Channel.EndSendRestorePasswordEmail(result);
        }
        
        private System.IAsyncResult OnBeginSendRestorePasswordEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userId = ((System.Guid)(inValues[0]));
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendRestorePasswordEmail(userId, callback, asyncState);
        }
        
        private object[] OnEndSendRestorePasswordEmail(System.IAsyncResult result) {
            bool retVal = ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendRestorePasswordEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendRestorePasswordEmailCompleted(object state) {
            if ((this.SendRestorePasswordEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendRestorePasswordEmailCompleted(this, new SendRestorePasswordEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendRestorePasswordEmailAsync(System.Guid userId) {
            this.SendRestorePasswordEmailAsync(userId, null);
        }
        
        public void SendRestorePasswordEmailAsync(System.Guid userId, object userState) {
            if ((this.onBeginSendRestorePasswordEmailDelegate == null)) {
                this.onBeginSendRestorePasswordEmailDelegate = new BeginOperationDelegate(this.OnBeginSendRestorePasswordEmail);
            }
            if ((this.onEndSendRestorePasswordEmailDelegate == null)) {
                this.onEndSendRestorePasswordEmailDelegate = new EndOperationDelegate(this.OnEndSendRestorePasswordEmail);
            }
            if ((this.onSendRestorePasswordEmailCompletedDelegate == null)) {
                this.onSendRestorePasswordEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendRestorePasswordEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendRestorePasswordEmailDelegate, new object[] {
                        userId}, this.onEndSendRestorePasswordEmailDelegate, this.onSendRestorePasswordEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendProjectUserNotificationEmail(CommonWebService.MailService.SendProjectUserNotificationEmailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendProjectUserNotificationEmail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSendProjectUserNotificationEmail(System.Guid userId, string message, string projectName, System.AsyncCallback callback, object asyncState) {
            CommonWebService.MailService.SendProjectUserNotificationEmailRequest inValue = new CommonWebService.MailService.SendProjectUserNotificationEmailRequest();
            inValue.Body = new CommonWebService.MailService.SendProjectUserNotificationEmailRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.message = message;
            inValue.Body.projectName = projectName;
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendProjectUserNotificationEmail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.MailService.SendProjectUserNotificationEmailResponse CommonWebService.MailService.MailServiceSoap.EndSendProjectUserNotificationEmail(System.IAsyncResult result) {
            return base.Channel.EndSendProjectUserNotificationEmail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndSendProjectUserNotificationEmail(System.IAsyncResult result) {
            CommonWebService.MailService.SendProjectUserNotificationEmailResponse retVal = ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendProjectUserNotificationEmail(result);
            return retVal.Body.SendProjectUserNotificationEmailResult;
        }
        
        private System.IAsyncResult OnBeginSendProjectUserNotificationEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userId = ((System.Guid)(inValues[0]));
            string message = ((string)(inValues[1]));
            string projectName = ((string)(inValues[2]));
            return this.BeginSendProjectUserNotificationEmail(userId, message, projectName, callback, asyncState);
        }
        
        private object[] OnEndSendProjectUserNotificationEmail(System.IAsyncResult result) {
            bool retVal = this.EndSendProjectUserNotificationEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendProjectUserNotificationEmailCompleted(object state) {
            if ((this.SendProjectUserNotificationEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendProjectUserNotificationEmailCompleted(this, new SendProjectUserNotificationEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendProjectUserNotificationEmailAsync(System.Guid userId, string message, string projectName) {
            this.SendProjectUserNotificationEmailAsync(userId, message, projectName, null);
        }
        
        public void SendProjectUserNotificationEmailAsync(System.Guid userId, string message, string projectName, object userState) {
            if ((this.onBeginSendProjectUserNotificationEmailDelegate == null)) {
                this.onBeginSendProjectUserNotificationEmailDelegate = new BeginOperationDelegate(this.OnBeginSendProjectUserNotificationEmail);
            }
            if ((this.onEndSendProjectUserNotificationEmailDelegate == null)) {
                this.onEndSendProjectUserNotificationEmailDelegate = new EndOperationDelegate(this.OnEndSendProjectUserNotificationEmail);
            }
            if ((this.onSendProjectUserNotificationEmailCompletedDelegate == null)) {
                this.onSendProjectUserNotificationEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendProjectUserNotificationEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendProjectUserNotificationEmailDelegate, new object[] {
                        userId,
                        message,
                        projectName}, this.onEndSendProjectUserNotificationEmailDelegate, this.onSendProjectUserNotificationEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendUserNotificationEmail(CommonWebService.MailService.SendUserNotificationEmailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendUserNotificationEmail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSendUserNotificationEmail(string email, string message, string projectName, string username, System.AsyncCallback callback, object asyncState) {
            CommonWebService.MailService.SendUserNotificationEmailRequest inValue = new CommonWebService.MailService.SendUserNotificationEmailRequest();
            inValue.Body = new CommonWebService.MailService.SendUserNotificationEmailRequestBody();
            inValue.Body.email = email;
            inValue.Body.message = message;
            inValue.Body.projectName = projectName;
            inValue.Body.username = username;
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendUserNotificationEmail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.MailService.SendUserNotificationEmailResponse CommonWebService.MailService.MailServiceSoap.EndSendUserNotificationEmail(System.IAsyncResult result) {
            return base.Channel.EndSendUserNotificationEmail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndSendUserNotificationEmail(System.IAsyncResult result) {
            CommonWebService.MailService.SendUserNotificationEmailResponse retVal = ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendUserNotificationEmail(result);
            return retVal.Body.SendUserNotificationEmailResult;
        }
        
        private System.IAsyncResult OnBeginSendUserNotificationEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string email = ((string)(inValues[0]));
            string message = ((string)(inValues[1]));
            string projectName = ((string)(inValues[2]));
            string username = ((string)(inValues[3]));
            return this.BeginSendUserNotificationEmail(email, message, projectName, username, callback, asyncState);
        }
        
        private object[] OnEndSendUserNotificationEmail(System.IAsyncResult result) {
            bool retVal = this.EndSendUserNotificationEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendUserNotificationEmailCompleted(object state) {
            if ((this.SendUserNotificationEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendUserNotificationEmailCompleted(this, new SendUserNotificationEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendUserNotificationEmailAsync(string email, string message, string projectName, string username) {
            this.SendUserNotificationEmailAsync(email, message, projectName, username, null);
        }
        
        public void SendUserNotificationEmailAsync(string email, string message, string projectName, string username, object userState) {
            if ((this.onBeginSendUserNotificationEmailDelegate == null)) {
                this.onBeginSendUserNotificationEmailDelegate = new BeginOperationDelegate(this.OnBeginSendUserNotificationEmail);
            }
            if ((this.onEndSendUserNotificationEmailDelegate == null)) {
                this.onEndSendUserNotificationEmailDelegate = new EndOperationDelegate(this.OnEndSendUserNotificationEmail);
            }
            if ((this.onSendUserNotificationEmailCompletedDelegate == null)) {
                this.onSendUserNotificationEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendUserNotificationEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendUserNotificationEmailDelegate, new object[] {
                        email,
                        message,
                        projectName,
                        username}, this.onEndSendUserNotificationEmailDelegate, this.onSendUserNotificationEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginSendInvitationEmail(CommonWebService.MailService.SendInvitationEmailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendInvitationEmail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSendInvitationEmail(string userName, string inviteEmail, string projectName, string projectLink, string comment, System.AsyncCallback callback, object asyncState) {
            CommonWebService.MailService.SendInvitationEmailRequest inValue = new CommonWebService.MailService.SendInvitationEmailRequest();
            inValue.Body = new CommonWebService.MailService.SendInvitationEmailRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.inviteEmail = inviteEmail;
            inValue.Body.projectName = projectName;
            inValue.Body.projectLink = projectLink;
            inValue.Body.comment = comment;
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginSendInvitationEmail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CommonWebService.MailService.SendInvitationEmailResponse CommonWebService.MailService.MailServiceSoap.EndSendInvitationEmail(System.IAsyncResult result) {
            return base.Channel.EndSendInvitationEmail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndSendInvitationEmail(System.IAsyncResult result) {
            CommonWebService.MailService.SendInvitationEmailResponse retVal = ((CommonWebService.MailService.MailServiceSoap)(this)).EndSendInvitationEmail(result);
            return retVal.Body.SendInvitationEmailResult;
        }
        
        private System.IAsyncResult OnBeginSendInvitationEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string inviteEmail = ((string)(inValues[1]));
            string projectName = ((string)(inValues[2]));
            string projectLink = ((string)(inValues[3]));
            string comment = ((string)(inValues[4]));
            return this.BeginSendInvitationEmail(userName, inviteEmail, projectName, projectLink, comment, callback, asyncState);
        }
        
        private object[] OnEndSendInvitationEmail(System.IAsyncResult result) {
            bool retVal = this.EndSendInvitationEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSendInvitationEmailCompleted(object state) {
            if ((this.SendInvitationEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SendInvitationEmailCompleted(this, new SendInvitationEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SendInvitationEmailAsync(string userName, string inviteEmail, string projectName, string projectLink, string comment) {
            this.SendInvitationEmailAsync(userName, inviteEmail, projectName, projectLink, comment, null);
        }
        
        public void SendInvitationEmailAsync(string userName, string inviteEmail, string projectName, string projectLink, string comment, object userState) {
            if ((this.onBeginSendInvitationEmailDelegate == null)) {
                this.onBeginSendInvitationEmailDelegate = new BeginOperationDelegate(this.OnBeginSendInvitationEmail);
            }
            if ((this.onEndSendInvitationEmailDelegate == null)) {
                this.onEndSendInvitationEmailDelegate = new EndOperationDelegate(this.OnEndSendInvitationEmail);
            }
            if ((this.onSendInvitationEmailCompletedDelegate == null)) {
                this.onSendInvitationEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendInvitationEmailCompleted);
            }
            base.InvokeAsync(this.onBeginSendInvitationEmailDelegate, new object[] {
                        userName,
                        inviteEmail,
                        projectName,
                        projectLink,
                        comment}, this.onEndSendInvitationEmailDelegate, this.onSendInvitationEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginEndTrialEmail(System.Guid userId, int periodToEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndTrialEmail(userId, periodToEnd, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void CommonWebService.MailService.MailServiceSoap.EndEndTrialEmail(System.IAsyncResult result) {
            base.Channel.EndEndTrialEmail(result);
        }
        
        private System.IAsyncResult OnBeginEndTrialEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userId = ((System.Guid)(inValues[0]));
            int periodToEnd = ((int)(inValues[1]));
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginEndTrialEmail(userId, periodToEnd, callback, asyncState);
        }
        
        private object[] OnEndEndTrialEmail(System.IAsyncResult result) {
            ((CommonWebService.MailService.MailServiceSoap)(this)).EndEndTrialEmail(result);
            return null;
        }
        
        private void OnEndTrialEmailCompleted(object state) {
            if ((this.EndTrialEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndTrialEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EndTrialEmailAsync(System.Guid userId, int periodToEnd) {
            this.EndTrialEmailAsync(userId, periodToEnd, null);
        }
        
        public void EndTrialEmailAsync(System.Guid userId, int periodToEnd, object userState) {
            if ((this.onBeginEndTrialEmailDelegate == null)) {
                this.onBeginEndTrialEmailDelegate = new BeginOperationDelegate(this.OnBeginEndTrialEmail);
            }
            if ((this.onEndEndTrialEmailDelegate == null)) {
                this.onEndEndTrialEmailDelegate = new EndOperationDelegate(this.OnEndEndTrialEmail);
            }
            if ((this.onEndTrialEmailCompletedDelegate == null)) {
                this.onEndTrialEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndTrialEmailCompleted);
            }
            base.InvokeAsync(this.onBeginEndTrialEmailDelegate, new object[] {
                        userId,
                        periodToEnd}, this.onEndEndTrialEmailDelegate, this.onEndTrialEmailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult CommonWebService.MailService.MailServiceSoap.BeginEndSubscribeEmail(System.Guid userId, int periodToEnd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndSubscribeEmail(userId, periodToEnd, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void CommonWebService.MailService.MailServiceSoap.EndEndSubscribeEmail(System.IAsyncResult result) {
            base.Channel.EndEndSubscribeEmail(result);
        }
        
        private System.IAsyncResult OnBeginEndSubscribeEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid userId = ((System.Guid)(inValues[0]));
            int periodToEnd = ((int)(inValues[1]));
            return ((CommonWebService.MailService.MailServiceSoap)(this)).BeginEndSubscribeEmail(userId, periodToEnd, callback, asyncState);
        }
        
        private object[] OnEndEndSubscribeEmail(System.IAsyncResult result) {
            ((CommonWebService.MailService.MailServiceSoap)(this)).EndEndSubscribeEmail(result);
            return null;
        }
        
        private void OnEndSubscribeEmailCompleted(object state) {
            if ((this.EndSubscribeEmailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndSubscribeEmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EndSubscribeEmailAsync(System.Guid userId, int periodToEnd) {
            this.EndSubscribeEmailAsync(userId, periodToEnd, null);
        }
        
        public void EndSubscribeEmailAsync(System.Guid userId, int periodToEnd, object userState) {
            if ((this.onBeginEndSubscribeEmailDelegate == null)) {
                this.onBeginEndSubscribeEmailDelegate = new BeginOperationDelegate(this.OnBeginEndSubscribeEmail);
            }
            if ((this.onEndEndSubscribeEmailDelegate == null)) {
                this.onEndEndSubscribeEmailDelegate = new EndOperationDelegate(this.OnEndEndSubscribeEmail);
            }
            if ((this.onEndSubscribeEmailCompletedDelegate == null)) {
                this.onEndSubscribeEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndSubscribeEmailCompleted);
            }
            base.InvokeAsync(this.onBeginEndSubscribeEmailDelegate, new object[] {
                        userId,
                        periodToEnd}, this.onEndEndSubscribeEmailDelegate, this.onEndSubscribeEmailCompletedDelegate, userState);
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
        
        protected override CommonWebService.MailService.MailServiceSoap CreateChannel() {
            return new MailServiceSoapClientChannel(this);
        }
        
        private class MailServiceSoapClientChannel : ChannelBase<CommonWebService.MailService.MailServiceSoap>, CommonWebService.MailService.MailServiceSoap {
            
            public MailServiceSoapClientChannel(System.ServiceModel.ClientBase<CommonWebService.MailService.MailServiceSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSendEmail(CommonWebService.MailService.SendEmailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SendEmail", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.MailService.SendEmailResponse EndSendEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.MailService.SendEmailResponse _result = ((CommonWebService.MailService.SendEmailResponse)(base.EndInvoke("SendEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendExceptionEmail(CommonWebService.MailService.SendExceptionEmailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SendExceptionEmail", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.MailService.SendExceptionEmailResponse EndSendExceptionEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.MailService.SendExceptionEmailResponse _result = ((CommonWebService.MailService.SendExceptionEmailResponse)(base.EndInvoke("SendExceptionEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogToFile(CommonWebService.MailService.LogToFileRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("LogToFile", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.MailService.LogToFileResponse EndLogToFile(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.MailService.LogToFileResponse _result = ((CommonWebService.MailService.LogToFileResponse)(base.EndInvoke("LogToFile", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendWelcomeEmail(System.Guid userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userId;
                System.IAsyncResult _result = base.BeginInvoke("SendWelcomeEmail", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSendWelcomeEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SendWelcomeEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendConfirmationEmail(System.Guid userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userId;
                System.IAsyncResult _result = base.BeginInvoke("SendConfirmationEmail", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSendConfirmationEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SendConfirmationEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendRestorePasswordEmail(System.Guid userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userId;
                System.IAsyncResult _result = base.BeginInvoke("SendRestorePasswordEmail", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSendRestorePasswordEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SendRestorePasswordEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendProjectUserNotificationEmail(CommonWebService.MailService.SendProjectUserNotificationEmailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SendProjectUserNotificationEmail", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.MailService.SendProjectUserNotificationEmailResponse EndSendProjectUserNotificationEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.MailService.SendProjectUserNotificationEmailResponse _result = ((CommonWebService.MailService.SendProjectUserNotificationEmailResponse)(base.EndInvoke("SendProjectUserNotificationEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendUserNotificationEmail(CommonWebService.MailService.SendUserNotificationEmailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SendUserNotificationEmail", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.MailService.SendUserNotificationEmailResponse EndSendUserNotificationEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.MailService.SendUserNotificationEmailResponse _result = ((CommonWebService.MailService.SendUserNotificationEmailResponse)(base.EndInvoke("SendUserNotificationEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSendInvitationEmail(CommonWebService.MailService.SendInvitationEmailRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SendInvitationEmail", _args, callback, asyncState);
                return _result;
            }
            
            public CommonWebService.MailService.SendInvitationEmailResponse EndSendInvitationEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                CommonWebService.MailService.SendInvitationEmailResponse _result = ((CommonWebService.MailService.SendInvitationEmailResponse)(base.EndInvoke("SendInvitationEmail", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginEndTrialEmail(System.Guid userId, int periodToEnd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userId;
                _args[1] = periodToEnd;
                System.IAsyncResult _result = base.BeginInvoke("EndTrialEmail", _args, callback, asyncState);
                return _result;
            }
            
            public void EndEndTrialEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndTrialEmail", _args, result);
            }
            
            public System.IAsyncResult BeginEndSubscribeEmail(System.Guid userId, int periodToEnd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userId;
                _args[1] = periodToEnd;
                System.IAsyncResult _result = base.BeginInvoke("EndSubscribeEmail", _args, callback, asyncState);
                return _result;
            }
            
            public void EndEndSubscribeEmail(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndSubscribeEmail", _args, result);
            }
        }
    }
}
