namespace CommonWebService.OfficeGenerationService {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="OfficeGenerationService.OfficeGenerationService")]
    public interface OfficeGenerationService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GenerateWordWithImage", ReplyAction="urn:OfficeGenerationService/GenerateWordWithImageResponse")]
        System.IAsyncResult BeginGenerateWordWithImage(string imageId, System.Guid userId, System.Guid screenId, string projectName, string screenName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGenerateWordWithImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GenerateWordWithImages", ReplyAction="urn:OfficeGenerationService/GenerateWordWithImagesResponse")]
        System.IAsyncResult BeginGenerateWordWithImages(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGenerateWordWithImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GeneratePowerPointWithImage", ReplyAction="urn:OfficeGenerationService/GeneratePowerPointWithImageResponse")]
        System.IAsyncResult BeginGeneratePowerPointWithImage(string imageId, System.Guid userId, System.Guid screenId, string name, string projectName, string screenName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGeneratePowerPointWithImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GeneratePowerPointWithImages", ReplyAction="urn:OfficeGenerationService/GeneratePowerPointWithImagesResponse")]
        System.IAsyncResult BeginGeneratePowerPointWithImages(System.Collections.Generic.Dictionary<int, string> screenData, System.Collections.Generic.Dictionary<int, string> screenInfo, System.Guid userId, string projectName, string userName, bool isXformat, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGeneratePowerPointWithImages(System.IAsyncResult result);
    }
}
