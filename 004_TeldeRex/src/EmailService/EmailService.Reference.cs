namespace TeldeRex.EmailService {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="EmailService.IEmailService")]
    public interface IEmailService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/SendMail", ReplyAction="http://tempuri.org/IEmailService/SendMailResponse")]
        System.IAsyncResult BeginSendMail(string from, string to, string subject, string body, System.AsyncCallback callback, object asyncState);
        
        bool EndSendMail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/SaveProject", ReplyAction="http://tempuri.org/IEmailService/SaveProjectResponse")]
        System.IAsyncResult BeginSaveProject(int counter, string projectId, byte[] project, System.AsyncCallback callback, object asyncState);
        
        string EndSaveProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/LoadProject", ReplyAction="http://tempuri.org/IEmailService/LoadProjectResponse")]
        System.IAsyncResult BeginLoadProject(string projectName, int count, System.AsyncCallback callback, object asyncState);
        
        TeldeRex.Logger.EmailService.ProjectFile EndLoadProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/DeleteProject", ReplyAction="http://tempuri.org/IEmailService/DeleteProjectResponse")]
        System.IAsyncResult BeginDeleteProject(string projectId, System.AsyncCallback callback, object asyncState);
        
        string EndDeleteProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/DeleteImage", ReplyAction="http://tempuri.org/IEmailService/DeleteImageResponse")]
        System.IAsyncResult BeginDeleteImage(string projectId, string fileName, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/DeleteImages", ReplyAction="http://tempuri.org/IEmailService/DeleteImagesResponse")]
        System.IAsyncResult BeginDeleteImages(string projectId, System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/SaveProjectImage", ReplyAction="http://tempuri.org/IEmailService/SaveProjectImageResponse")]
        System.IAsyncResult BeginSaveProjectImage(string fileName, string projectId, byte[] project, int counter, int index, System.AsyncCallback callback, object asyncState);
        
        ImageUploadResult EndSaveProjectImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/LoadProjectImage", ReplyAction="http://tempuri.org/IEmailService/LoadProjectImageResponse")]
        System.IAsyncResult BeginLoadProjectImage(string fileName, string projectId, int counter, int index, System.AsyncCallback callback, object asyncState);
        
        TeldeRex.Logger.EmailService.UserImage EndLoadProjectImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/GetImageFiles", ReplyAction="http://tempuri.org/IEmailService/GetImageFilesResponse")]
        System.IAsyncResult BeginGetImageFiles(string projectId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<string> EndGetImageFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/SetVersionInfo", ReplyAction="http://tempuri.org/IEmailService/SetVersionInfoResponse")]
        System.IAsyncResult BeginSetVersionInfo(string versionInfo, System.AsyncCallback callback, object asyncState);
        
        bool EndSetVersionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IEmailService/GetVersionInfo", ReplyAction="http://tempuri.org/IEmailService/GetVersionInfoResponse")]
        System.IAsyncResult BeginGetVersionInfo(System.AsyncCallback callback, object asyncState);
        
        string EndGetVersionInfo(System.IAsyncResult result);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ImageUploadResult", Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public class ImageUploadResult {
        [DataMember] public string fileName { get; set; }
        [DataMember] public string projectId { get; set; }
        [DataMember] public int counter { get; set; }
        [DataMember] public int index { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SendMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SendMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SaveProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SaveProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LoadProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LoadProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public TeldeRex.Logger.EmailService.ProjectFile Result { get { base.RaiseExceptionIfNecessary(); return ((TeldeRex.Logger.EmailService.ProjectFile)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DeleteProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeleteProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SaveProjectImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SaveProjectImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ImageUploadResult Result { get { base.RaiseExceptionIfNecessary(); return ((ImageUploadResult)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LoadProjectImageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LoadProjectImageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public TeldeRex.Logger.EmailService.UserImage Result { get { base.RaiseExceptionIfNecessary(); return ((TeldeRex.Logger.EmailService.UserImage)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetImageFilesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetImageFilesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Collections.ObjectModel.ObservableCollection<string> Result { get { base.RaiseExceptionIfNecessary(); return ((System.Collections.ObjectModel.ObservableCollection<string>)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SetVersionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SetVersionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetVersionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetVersionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}
