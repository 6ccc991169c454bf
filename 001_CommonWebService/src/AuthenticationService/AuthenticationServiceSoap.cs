namespace CommonWebService.AuthenticationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AuthenticationService.AuthenticationServiceSoap")]
    public interface AuthenticationServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SignIn", ReplyAction="*")]
        System.IAsyncResult BeginSignIn(SignInRequest request, System.AsyncCallback callback, object asyncState);
        
        SignInResponse EndSignIn(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SignOut", ReplyAction="*")]
        System.IAsyncResult BeginSignOut(System.AsyncCallback callback, object asyncState);
        
        void EndSignOut(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/LoadUser", ReplyAction="*")]
        System.IAsyncResult BeginLoadUser(LoadUserRequest request, System.AsyncCallback callback, object asyncState);
        
        LoadUserResponse EndLoadUser(System.IAsyncResult result);
    }
}
