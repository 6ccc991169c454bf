// Stand-in for System.ServiceModel.DomainServices.Client.LoadBehavior (WCF RIA Services client).
namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>How loaded entities are merged with the instances already cached under the same identity.</summary>
    public enum LoadBehavior
    {
        /// <summary>The cached instance is kept as it is.</summary>
        KeepCurrent,
        /// <summary>Members the client has not changed take the loaded values; changed members stay.</summary>
        MergeIntoCurrent,
        /// <summary>Every member takes the loaded value and the client's changes are dropped.</summary>
        RefreshCurrent
    }
}
