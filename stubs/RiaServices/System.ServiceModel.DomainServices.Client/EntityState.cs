// Stand-in for System.ServiceModel.DomainServices.Client.EntityState (WCF RIA Services client).
namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>Where an entity stands in the change tracking of its EntitySet.</summary>
    public enum EntityState
    {
        Detached,
        Unmodified,
        Modified,
        New,
        Deleted
    }
}
