namespace TeldeRex.OfficeGenerationService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="OfficeGenerationService.OfficeGenerationService")]
    public interface OfficeGenerationService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GenerateWordWithImage", ReplyAction="urn:OfficeGenerationService/GenerateWordWithImageResponse")]
        System.IAsyncResult BeginGenerateWordWithImage(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGenerateWordWithImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GenerateWordWithImages", ReplyAction="urn:OfficeGenerationService/GenerateWordWithImagesResponse")]
        System.IAsyncResult BeginGenerateWordWithImages(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, string projectName, string userName, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGenerateWordWithImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GeneratePowerPointWithImage", ReplyAction="urn:OfficeGenerationService/GeneratePowerPointWithImageResponse")]
        System.IAsyncResult BeginGeneratePowerPointWithImage(byte[] image, System.Guid userId, System.Guid screenId, string name, int packageNumb, int maxSize, string projectName, string screenName, string userName, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGeneratePowerPointWithImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:OfficeGenerationService/GeneratePowerPointWithImages", ReplyAction="urn:OfficeGenerationService/GeneratePowerPointWithImagesResponse")]
        System.IAsyncResult BeginGeneratePowerPointWithImages(byte[] image, System.Guid operationId, System.Guid userId, string IDsList, System.Guid screenId, string name, int packageNumb, int maxSize, int imageCount, int order, System.AsyncCallback callback, object asyncState);
        
        byte[] EndGeneratePowerPointWithImages(System.IAsyncResult result);
    }
}
