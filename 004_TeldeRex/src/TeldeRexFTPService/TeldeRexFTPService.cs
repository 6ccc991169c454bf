namespace TeldeRex.TeldeRexFTPService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="TeldeRexFTPService.TeldeRexFTPService")]
    public interface TeldeRexFTPService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:TeldeRexFTPService/SaveFileOnFTP", ReplyAction="urn:TeldeRexFTPService/SaveFileOnFTPResponse")]
        System.IAsyncResult BeginSaveFileOnFTP(System.Guid fileId, string fileName, byte[] file, string login, string password, string adress, System.AsyncCallback callback, object asyncState);
        
        void EndSaveFileOnFTP(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:TeldeRexFTPService/SaveBigFileOnFTP", ReplyAction="urn:TeldeRexFTPService/SaveBigFileOnFTPResponse")]
        System.IAsyncResult BeginSaveBigFileOnFTP(System.Guid fileId, string fileName, int packageNumber, byte[] file, int maxSize, string login, string password, string adress, System.AsyncCallback callback, object asyncState);
        
        void EndSaveBigFileOnFTP(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:TeldeRexFTPService/GetFileFromFTP", ReplyAction="urn:TeldeRexFTPService/GetFileFromFTPResponse")]
        System.IAsyncResult BeginGetFileFromFTP(string fileName, string login, string password, string adress, System.AsyncCallback callback, object asyncState);
        
        string EndGetFileFromFTP(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:TeldeRexFTPService/GetFileTree", ReplyAction="urn:TeldeRexFTPService/GetFileTreeResponse")]
        System.IAsyncResult BeginGetFileTree(string login, string password, string adress, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<string> EndGetFileTree(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:TeldeRexFTPService/TestFtp", ReplyAction="urn:TeldeRexFTPService/TestFtpResponse")]
        System.IAsyncResult BeginTestFtp(string login, string password, string adress, System.AsyncCallback callback, object asyncState);
        
        void EndTestFtp(System.IAsyncResult result);
    }
}
