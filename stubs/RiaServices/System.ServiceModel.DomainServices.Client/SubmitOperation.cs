// Stand-in for System.ServiceModel.DomainServices.Client.SubmitOperation (WCF RIA Services client).
namespace System.ServiceModel.DomainServices.Client
{
    public sealed class SubmitOperation : OperationBase
    {
        internal SubmitOperation(EntityChangeSet changeSet, Action<OperationBase> callback, object userState)
            : base(callback, userState, true)
        {
            ChangeSet = changeSet;
        }

        public EntityChangeSet ChangeSet { get; private set; }
    }
}
