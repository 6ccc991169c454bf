namespace TeldeRex.Collaboration.DuplexCollaborationService {
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="", ConfigurationName="DuplexCollaborationService.DuplexCollaborationService", CallbackContract=typeof(DuplexCollaborationServiceCallback))]
    public interface DuplexCollaborationService {
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/Subscribe", ReplyAction="urn:DuplexCollaborationService/SubscribeResponse")]
        System.IAsyncResult BeginSubscribe(int projectId, System.Guid runId, System.Guid userId, System.AsyncCallback callback, object asyncState);
        
        void EndSubscribe(System.IAsyncResult result);
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/UnSubscribe", ReplyAction="urn:DuplexCollaborationService/UnSubscribeResponse")]
        System.IAsyncResult BeginUnSubscribe(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState);
        
        void EndUnSubscribe(System.IAsyncResult result);
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/PublishCommand", ReplyAction="urn:DuplexCollaborationService/PublishCommandResponse")]
        System.IAsyncResult BeginPublishCommand(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.AsyncCallback callback, object asyncState);
        
        void EndPublishCommand(System.IAsyncResult result);
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/PublishScreenCommand", ReplyAction="urn:DuplexCollaborationService/PublishScreenCommandResponse")]
        System.IAsyncResult BeginPublishScreenCommand(int projectId, System.Guid runId, System.Guid senderId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId, System.AsyncCallback callback, object asyncState);
        
        void EndPublishScreenCommand(System.IAsyncResult result);
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/PublishGroup", ReplyAction="urn:DuplexCollaborationService/PublishGroupResponse")]
        System.IAsyncResult BeginPublishGroup(string message, System.Guid runId, int projectId, System.Guid userId, string commandType, byte[] command, string screenId, string controlId, string type, string controlName, System.Guid groupId, int packageNumber, int maxSize, System.AsyncCallback callback, object asyncState);
        
        void EndPublishGroup(System.IAsyncResult result);
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/PublishSyncResponce", ReplyAction="urn:DuplexCollaborationService/PublishSyncResponceResponse")]
        System.IAsyncResult BeginPublishSyncResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState);
        
        void EndPublishSyncResponce(System.IAsyncResult result);
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/PublishIsOnlineResponce", ReplyAction="urn:DuplexCollaborationService/PublishIsOnlineResponceResponse")]
        System.IAsyncResult BeginPublishIsOnlineResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState);
        
        void EndPublishIsOnlineResponce(System.IAsyncResult result);
        
        [OperationContractAttribute(AsyncPattern=true, Action="urn:DuplexCollaborationService/PublishFinishSyncResponce", ReplyAction="urn:DuplexCollaborationService/PublishFinishSyncResponceResponse")]
        System.IAsyncResult BeginPublishFinishSyncResponce(int projectId, System.Guid runId, System.AsyncCallback callback, object asyncState);
        
        void EndPublishFinishSyncResponce(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface DuplexCollaborationServiceCallback {
        
        [OperationContractAttribute(IsOneWay=true, Action="urn:DuplexCollaborationService/NotifyCommandMessage")]
        void NotifyCommandMessage(int projectId, System.Guid runId, System.Guid senderId, string screenId, string commandType, byte[] command, string controlId, string type, string controlName);
        
        [OperationContractAttribute(IsOneWay=true, Action="urn:DuplexCollaborationService/NotifyScreenCommandMessage")]
        void NotifyScreenCommandMessage(int projectId, System.Guid runId, System.Guid senderId, string screenId, string screenName, string command, int order, string linkId, string duplicatedScreenId);
        
        [OperationContractAttribute(IsOneWay=true, Action="urn:DuplexCollaborationService/NotifyStartSyncMessage")]
        void NotifyStartSyncMessage(int projectId, bool saveToDB, System.Guid newUserID);
        
        [OperationContractAttribute(IsOneWay=true, Action="urn:DuplexCollaborationService/NotifyFinishSyncMessage")]
        void NotifyFinishSyncMessage(int projectId);
    }
}
