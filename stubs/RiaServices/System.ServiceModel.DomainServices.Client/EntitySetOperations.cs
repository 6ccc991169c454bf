// Stand-in for System.ServiceModel.DomainServices.Client.EntitySetOperations (WCF RIA Services client).
namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>The changes an EntitySet accepts from the client.</summary>
    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4,
        All = Add | Edit | Remove
    }
}
