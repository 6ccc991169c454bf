namespace CommonWebService.AuthenticationHelperServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPrivateImageFileNamesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPrivateImageFileNames", Namespace="http://tempuri.org/", Order=0)]
        public CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesRequestBody Body;
        
        public GetPrivateImageFileNamesRequest() {
        }
        
        public GetPrivateImageFileNamesRequest(CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetPrivateImageFileNamesRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string filePath;
        
        public GetPrivateImageFileNamesRequestBody() {
        }
        
        public GetPrivateImageFileNamesRequestBody(string filePath) {
            this.filePath = filePath;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPrivateImageFileNamesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPrivateImageFileNamesResponse", Namespace="http://tempuri.org/", Order=0)]
        public CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesResponseBody Body;
        
        public GetPrivateImageFileNamesResponse() {
        }
        
        public GetPrivateImageFileNamesResponse(CommonWebService.AuthenticationHelperServiceReference.GetPrivateImageFileNamesResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAppSettingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAppSettingResponse", Namespace="http://tempuri.org/", Order=0)]
        public CommonWebService.AuthenticationHelperServiceReference.GetAppSettingResponseBody Body;
        
        public GetAppSettingResponse() {
        }
        
        public GetAppSettingResponse(CommonWebService.AuthenticationHelperServiceReference.GetAppSettingResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetAppSettingResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetAppSettingResult;
        
        public GetAppSettingResponseBody() {
        }
        
        public GetAppSettingResponseBody(string GetAppSettingResult) {
            this.GetAppSettingResult = GetAppSettingResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetVersionInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetVersionInfo", Namespace="http://tempuri.org/", Order=0)]
        public CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoRequestBody Body;
        
        public GetVersionInfoRequest() {
        }
        
        public GetVersionInfoRequest(CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetVersionInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetVersionInfoResponse", Namespace="http://tempuri.org/", Order=0)]
        public CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoResponseBody Body;
        
        public GetVersionInfoResponse() {
        }
        
        public GetVersionInfoResponse(CommonWebService.AuthenticationHelperServiceReference.GetVersionInfoResponseBody Body) {
            this.Body = Body;
        }
    }
}
