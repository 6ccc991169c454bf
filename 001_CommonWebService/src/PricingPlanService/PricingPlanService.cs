namespace CommonWebService.PricingPlanService {
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="", ConfigurationName="PricingPlanService.PricingPlanService")]
    public interface PricingPlanService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="urn:PricingPlanService/DoWork", ReplyAction="urn:PricingPlanService/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
    }
}
