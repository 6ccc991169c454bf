namespace CommonWebService.AuthenticationService {
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SignInRequest {
        [MessageBodyMember(Name="SignIn", Namespace="http://tempuri.org/", Order=0)]
        public SignInRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SignInRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string userName;
        [DataMember(EmitDefaultValue=false, Order=1)] public string password;
        [DataMember(Order=2)] public bool createPersistentCookie;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class SignInResponse {
        [MessageBodyMember(Name="SignInResponse", Namespace="http://tempuri.org/", Order=0)]
        public SignInResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class SignInResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string SignInResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class LoadUserRequest {
        [MessageBodyMember(Name="LoadUser", Namespace="http://tempuri.org/", Order=0)]
        public LoadUserRequestBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class LoadUserRequestBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string cookies;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [MessageContract(IsWrapped=false)]
    public class LoadUserResponse {
        [MessageBodyMember(Name="LoadUserResponse", Namespace="http://tempuri.org/", Order=0)]
        public LoadUserResponseBody Body;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContract(Namespace="http://tempuri.org/")]
    public class LoadUserResponseBody {
        [DataMember(EmitDefaultValue=false, Order=0)] public string LoadUserResult;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SignInCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public SignInCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LoadUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        public LoadUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public string Result { get { base.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }
}
