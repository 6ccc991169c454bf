namespace CommonWebService.AuthenticationHelperServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap")]
    public interface AuthenticationHelperServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetPrivateImageFileNames", ReplyAction="*")]
        System.IAsyncResult BeginGetPrivateImageFileNames(GetPrivateImageFileNamesRequest request, System.AsyncCallback callback, object asyncState);
        
        GetPrivateImageFileNamesResponse EndGetPrivateImageFileNames(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetAppSetting", ReplyAction="*")]
        System.IAsyncResult BeginGetAppSetting(GetAppSettingRequest request, System.AsyncCallback callback, object asyncState);
        
        GetAppSettingResponse EndGetAppSetting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetVersionInfo", ReplyAction="*")]
        System.IAsyncResult BeginGetVersionInfo(GetVersionInfoRequest request, System.AsyncCallback callback, object asyncState);
        
        GetVersionInfoResponse EndGetVersionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DeletePrivateFile", ReplyAction="*")]
        System.IAsyncResult BeginDeletePrivateFile(DeletePrivateFileRequest request, System.AsyncCallback callback, object asyncState);
        
        DeletePrivateFileResponse EndDeletePrivateFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DeletePrivateProjectFolder", ReplyAction="*")]
        System.IAsyncResult BeginDeletePrivateProjectFolder(DeletePrivateProjectFolderRequest request, System.AsyncCallback callback, object asyncState);
        
        DeletePrivateProjectFolderResponse EndDeletePrivateProjectFolder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/OwnerFolderSize", ReplyAction="*")]
        System.IAsyncResult BeginOwnerFolderSize(OwnerFolderSizeRequest request, System.AsyncCallback callback, object asyncState);
        
        OwnerFolderSizeResponse EndOwnerFolderSize(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AddNewSubscriber", ReplyAction="*")]
        System.IAsyncResult BeginAddNewSubscriber(AddNewSubscriberRequest request, System.AsyncCallback callback, object asyncState);
        
        AddNewSubscriberResponse EndAddNewSubscriber(System.IAsyncResult result);
    }
}
