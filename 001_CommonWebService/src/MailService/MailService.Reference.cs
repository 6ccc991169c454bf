namespace CommonWebService.MailService {
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContract(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    public class ArrayOfString : System.Collections.ObjectModel.ObservableCollection<string> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendEmailRequest {
        [MessageBodyMember(Name="SendEmail", Namespace="http://tempuri.org/", Order=0)]
        public SendEmailRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendEmailRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string mailTo;
        [DataMember(EmitDefaultValue=false, Order=1)] public string mailFrom;
        [DataMember(EmitDefaultValue=false, Order=2)] public string mailCC;
        [DataMember(EmitDefaultValue=false, Order=3)] public string mailSubject;
        [DataMember(EmitDefaultValue=false, Order=4)] public string mailBody;
        [DataMember(EmitDefaultValue=false, Order=5)] public ArrayOfString attachment;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendEmailResponse {
        [MessageBodyMember(Name="SendEmailResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendEmailResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendEmailResponseBody {
        [DataMember(Order=0)] public bool SendEmailResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendExceptionEmailRequest {
        [MessageBodyMember(Name="SendExceptionEmail", Namespace="http://tempuri.org/", Order=0)]
        public SendExceptionEmailRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendExceptionEmailRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string mailBody;
        [DataMember(EmitDefaultValue=false, Order=1)] public string subhect;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="SendExceptionEmailResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SendExceptionEmailResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class LogToFileRequest {
        [MessageBodyMember(Name="LogToFile", Namespace="http://tempuri.org/", Order=0)]
        public LogToFileRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class LogToFileRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string fileName;
        [DataMember(EmitDefaultValue=false, Order=1)] public string message;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName="LogToFileResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LogToFileResponse {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendProjectUserNotificationEmailRequest {
        [MessageBodyMember(Name="SendProjectUserNotificationEmail", Namespace="http://tempuri.org/", Order=0)]
        public SendProjectUserNotificationEmailRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendProjectUserNotificationEmailRequestBody {
        [DataMember(Order=0)] public System.Guid userId;
        [DataMember(EmitDefaultValue=false, Order=1)] public string message;
        [DataMember(EmitDefaultValue=false, Order=2)] public string projectName;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendProjectUserNotificationEmailResponse {
        [MessageBodyMember(Name="SendProjectUserNotificationEmailResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendProjectUserNotificationEmailResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendProjectUserNotificationEmailResponseBody {
        [DataMember(Order=0)] public bool SendProjectUserNotificationEmailResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendUserNotificationEmailRequest {
        [MessageBodyMember(Name="SendUserNotificationEmail", Namespace="http://tempuri.org/", Order=0)]
        public SendUserNotificationEmailRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendUserNotificationEmailRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string email;
        [DataMember(EmitDefaultValue=false, Order=1)] public string message;
        [DataMember(EmitDefaultValue=false, Order=2)] public string projectName;
        [DataMember(EmitDefaultValue=false, Order=3)] public string username;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendUserNotificationEmailResponse {
        [MessageBodyMember(Name="SendUserNotificationEmailResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendUserNotificationEmailResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendUserNotificationEmailResponseBody {
        [DataMember(Order=0)] public bool SendUserNotificationEmailResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendInvitationEmailRequest {
        [MessageBodyMember(Name="SendInvitationEmail", Namespace="http://tempuri.org/", Order=0)]
        public SendInvitationEmailRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendInvitationEmailRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string userName;
        [DataMember(EmitDefaultValue=false, Order=1)] public string inviteEmail;
        [DataMember(EmitDefaultValue=false, Order=2)] public string projectName;
        [DataMember(EmitDefaultValue=false, Order=3)] public string projectLink;
        [DataMember(EmitDefaultValue=false, Order=4)] public string comment;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SendInvitationEmailResponse {
        [MessageBodyMember(Name="SendInvitationEmailResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendInvitationEmailResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SendInvitationEmailResponseBody {
        [DataMember(Order=0)] public bool SendInvitationEmailResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendWelcomeEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendWelcomeEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendConfirmationEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendConfirmationEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendRestorePasswordEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendRestorePasswordEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendProjectUserNotificationEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendProjectUserNotificationEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendUserNotificationEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendUserNotificationEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendInvitationEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendInvitationEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
}
