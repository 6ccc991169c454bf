namespace TeldeRex.AuthenticationHelperServiceReference {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AuthenticationHelperServiceReference.AuthenticationHelperServiceSoap")]
    public interface AuthenticationHelperServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetUserFromSession", ReplyAction="*")]
        System.IAsyncResult BeginGetUserFromSession(GetUserFromSessionRequest request, System.AsyncCallback callback, object asyncState);
        
        GetUserFromSessionResponse EndGetUserFromSession(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetPrivateImageFileNames", ReplyAction="*")]
        System.IAsyncResult BeginGetPrivateImageFileNames(GetPrivateImageFileNamesRequest request, System.AsyncCallback callback, object asyncState);
        
        GetPrivateImageFileNamesResponse EndGetPrivateImageFileNames(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetAppSetting", ReplyAction="*")]
        System.IAsyncResult BeginGetAppSetting(GetAppSettingRequest request, System.AsyncCallback callback, object asyncState);
        
        GetAppSettingResponse EndGetAppSetting(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DeletePrivateImage", ReplyAction="*")]
        System.IAsyncResult BeginDeletePrivateImage(DeletePrivateImageRequest request, System.AsyncCallback callback, object asyncState);
        
        DeletePrivateImageResponse EndDeletePrivateImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/OwnerFolderSize", ReplyAction="*")]
        System.IAsyncResult BeginOwnerFolderSize(OwnerFolderSizeRequest request, System.AsyncCallback callback, object asyncState);
        
        OwnerFolderSizeResponse EndOwnerFolderSize(System.IAsyncResult result);
    }
}
