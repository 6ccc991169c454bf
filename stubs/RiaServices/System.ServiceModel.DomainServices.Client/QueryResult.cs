// Stand-in for System.ServiceModel.DomainServices.Client.QueryResult and QueryResult<T> (WCF RIA Services client): the
// reply of a query operation in the generated service contract.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    [DataContract]
    public abstract class QueryResult
    {
        [DataMember]
        public int TotalCount { get; set; }
    }

    [DataContract]
    public sealed class QueryResult<T> : QueryResult
    {
        [DataMember]
        public IEnumerable<T> RootResults { get; set; }

        [DataMember]
        public IEnumerable<Entity> IncludedResults { get; set; }
    }
}
