namespace CommonWebService.AuthenticationHelperServiceReference {
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [CollectionDataContract(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    public class ArrayOfString : System.Collections.ObjectModel.ObservableCollection<string> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class GetPrivateImageFileNamesResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public ArrayOfString GetPrivateImageFileNamesResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class GetAppSettingRequest {
        [MessageBodyMember(Name="GetAppSetting", Namespace="http://tempuri.org/", Order=0)]
        public GetAppSettingRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class GetAppSettingRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string settingName;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class GetVersionInfoRequestBody {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class GetVersionInfoResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string GetVersionInfoResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class DeletePrivateFileRequest {
        [MessageBodyMember(Name="DeletePrivateFile", Namespace="http://tempuri.org/", Order=0)]
        public DeletePrivateFileRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class DeletePrivateFileRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string projectFileePath;
        [DataMember(EmitDefaultValue=false, Order=1)] public string fileName;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class DeletePrivateFileResponse {
        [MessageBodyMember(Name="DeletePrivateFileResponse", Namespace="http://tempuri.org/", Order=0)]
        public DeletePrivateFileResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class DeletePrivateFileResponseBody {
        [DataMember(Order=0)] public bool DeletePrivateFileResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class DeletePrivateProjectFolderRequest {
        [MessageBodyMember(Name="DeletePrivateProjectFolder", Namespace="http://tempuri.org/", Order=0)]
        public DeletePrivateProjectFolderRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class DeletePrivateProjectFolderRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string projectFileePath;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class DeletePrivateProjectFolderResponse {
        [MessageBodyMember(Name="DeletePrivateProjectFolderResponse", Namespace="http://tempuri.org/", Order=0)]
        public DeletePrivateProjectFolderResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class DeletePrivateProjectFolderResponseBody {
        [DataMember(Order=0)] public bool DeletePrivateProjectFolderResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class OwnerFolderSizeRequest {
        [MessageBodyMember(Name="OwnerFolderSize", Namespace="http://tempuri.org/", Order=0)]
        public OwnerFolderSizeRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class OwnerFolderSizeRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string ownerFolderPath;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class OwnerFolderSizeResponse {
        [MessageBodyMember(Name="OwnerFolderSizeResponse", Namespace="http://tempuri.org/", Order=0)]
        public OwnerFolderSizeResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class OwnerFolderSizeResponseBody {
        [DataMember(Order=0)] public double OwnerFolderSizeResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class AddNewSubscriberRequest {
        [MessageBodyMember(Name="AddNewSubscriber", Namespace="http://tempuri.org/", Order=0)]
        public AddNewSubscriberRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class AddNewSubscriberRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string email;
        [DataMember(IsRequired=true, Order=1)] public System.Nullable<System.Guid> userId;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class AddNewSubscriberResponse {
        [MessageBodyMember(Name="AddNewSubscriberResponse", Namespace="http://tempuri.org/", Order=0)]
        public AddNewSubscriberResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class AddNewSubscriberResponseBody {
        [DataMember(Order=0)] public bool AddNewSubscriberResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetPrivateImageFileNamesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetPrivateImageFileNamesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public ArrayOfString Result { get { base.RaiseExceptionIfNecessary(); return ((ArrayOfString)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetAppSettingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetAppSettingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetVersionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public GetVersionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DeletePrivateFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeletePrivateFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class DeletePrivateProjectFolderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public DeletePrivateProjectFolderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OwnerFolderSizeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public OwnerFolderSizeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public double Result { get { base.RaiseExceptionIfNecessary(); return ((double)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AddNewSubscriberCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public AddNewSubscriberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public bool Result { get { base.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); } }
    }
}
