// Stand-in for System.ServiceModel.DomainServices.Client.EntityQuery and EntityQuery<TEntity> (WCF RIA Services
// client): a named query operation of the domain service with its parameter values.
using System.Collections.Generic;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class EntityQuery
    {
        internal EntityQuery(Type entityType, string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable)
        {
            EntityType = entityType;
            QueryName = queryName;
            Parameters = parameters;
            HasSideEffects = hasSideEffects;
            IsComposable = isComposable;
        }

        public Type EntityType { get; private set; }

        public string QueryName { get; private set; }

        public IDictionary<string, object> Parameters { get; private set; }

        public bool HasSideEffects { get; private set; }

        /// <summary>
        /// This value is only stored. The stub keeps no query expression, so a query cannot be
        /// composed with Where or OrderBy as RIA Services allows.
        /// </summary>
        public bool IsComposable { get; private set; }
    }

    public sealed class EntityQuery<TEntity> : EntityQuery where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable)
            : base(typeof(TEntity), queryName, parameters, hasSideEffects, isComposable)
        {
        }
    }
}
