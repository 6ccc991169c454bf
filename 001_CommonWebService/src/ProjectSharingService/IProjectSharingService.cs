namespace CommonWebService.ProjectSharingService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ProjectSharingService.IProjectSharingService")]
    public interface IProjectSharingService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/GenerateProjectName", ReplyAction="http://tempuri.org/IProjectSharingService/GenerateProjectNameResponse")]
        System.IAsyncResult BeginGenerateProjectName(System.AsyncCallback callback, object asyncState);
        
        string EndGenerateProjectName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/DeleteProject", ReplyAction="http://tempuri.org/IProjectSharingService/DeleteProjectResponse")]
        System.IAsyncResult BeginDeleteProject(string projectId, System.AsyncCallback callback, object asyncState);
        
        string EndDeleteProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/DeleteImage", ReplyAction="http://tempuri.org/IProjectSharingService/DeleteImageResponse")]
        System.IAsyncResult BeginDeleteImage(string projectId, string fileName, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/DeleteImages", ReplyAction="http://tempuri.org/IProjectSharingService/DeleteImagesResponse")]
        System.IAsyncResult BeginDeleteImages(string projectId, System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.AsyncCallback callback, object asyncState);
        
        void EndDeleteImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/GetImageFiles", ReplyAction="http://tempuri.org/IProjectSharingService/GetImageFilesResponse")]
        System.IAsyncResult BeginGetImageFiles(string projectId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<CommonWebService.ProjectSharingService.UserImage> EndGetImageFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/GetImageFilesNames", ReplyAction="http://tempuri.org/IProjectSharingService/GetImageFilesNamesResponse")]
        System.IAsyncResult BeginGetImageFilesNames(string projectId, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<string> EndGetImageFilesNames(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/SetVersionInfo", ReplyAction="http://tempuri.org/IProjectSharingService/SetVersionInfoResponse")]
        System.IAsyncResult BeginSetVersionInfo(string versionInfo, System.AsyncCallback callback, object asyncState);
        
        bool EndSetVersionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/GetVersionInfo", ReplyAction="http://tempuri.org/IProjectSharingService/GetVersionInfoResponse")]
        System.IAsyncResult BeginGetVersionInfo(System.AsyncCallback callback, object asyncState);
        
        string EndGetVersionInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/GetProject", ReplyAction="http://tempuri.org/IProjectSharingService/GetProjectResponse")]
        System.IAsyncResult BeginGetProject(string projectName, System.AsyncCallback callback, object asyncState);
        
        string EndGetProject(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IProjectSharingService/SendProject", ReplyAction="http://tempuri.org/IProjectSharingService/SendProjectResponse")]
        System.IAsyncResult BeginSendProject(byte[] projectData, System.AsyncCallback callback, object asyncState);
        
        string EndSendProject(System.IAsyncResult result);
    }
}
