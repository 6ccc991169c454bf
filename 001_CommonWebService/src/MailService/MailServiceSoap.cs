namespace CommonWebService.MailService {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MailService.MailServiceSoap")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface MailServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendEmail(SendEmailRequest request, System.AsyncCallback callback, object asyncState);
        
        SendEmailResponse EndSendEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendExceptionEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendExceptionEmail(SendExceptionEmailRequest request, System.AsyncCallback callback, object asyncState);
        
        SendExceptionEmailResponse EndSendExceptionEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/LogToFile", ReplyAction="*")]
        System.IAsyncResult BeginLogToFile(LogToFileRequest request, System.AsyncCallback callback, object asyncState);
        
        LogToFileResponse EndLogToFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendWelcomeEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendWelcomeEmail(System.Guid userId, System.AsyncCallback callback, object asyncState);
        
        bool EndSendWelcomeEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendConfirmationEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendConfirmationEmail(System.Guid userId, System.AsyncCallback callback, object asyncState);
        
        bool EndSendConfirmationEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendRestorePasswordEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendRestorePasswordEmail(System.Guid userId, System.AsyncCallback callback, object asyncState);
        
        bool EndSendRestorePasswordEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendProjectUserNotificationEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendProjectUserNotificationEmail(SendProjectUserNotificationEmailRequest request, System.AsyncCallback callback, object asyncState);
        
        SendProjectUserNotificationEmailResponse EndSendProjectUserNotificationEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendUserNotificationEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendUserNotificationEmail(SendUserNotificationEmailRequest request, System.AsyncCallback callback, object asyncState);
        
        SendUserNotificationEmailResponse EndSendUserNotificationEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendInvitationEmail", ReplyAction="*")]
        System.IAsyncResult BeginSendInvitationEmail(SendInvitationEmailRequest request, System.AsyncCallback callback, object asyncState);
        
        SendInvitationEmailResponse EndSendInvitationEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/EndTrialEmail", ReplyAction="*")]
        System.IAsyncResult BeginEndTrialEmail(System.Guid userId, int periodToEnd, System.AsyncCallback callback, object asyncState);
        
        void EndEndTrialEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/EndSubscribeEmail", ReplyAction="*")]
        System.IAsyncResult BeginEndSubscribeEmail(System.Guid userId, int periodToEnd, System.AsyncCallback callback, object asyncState);
        
        void EndEndSubscribeEmail(System.IAsyncResult result);
    }
}
