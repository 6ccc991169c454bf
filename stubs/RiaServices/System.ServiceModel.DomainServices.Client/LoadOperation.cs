// Stand-in for System.ServiceModel.DomainServices.Client.LoadOperation and LoadOperation<TEntity> (WCF RIA Services client).
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class LoadOperation : OperationBase
    {
        internal LoadOperation(EntityQuery query, LoadBehavior loadBehavior, Action<OperationBase> callback, object userState, bool throwOnError)
            : base(callback, userState, throwOnError)
        {
            EntityQuery = query;
            LoadBehavior = loadBehavior;
        }

        public EntityQuery EntityQuery { get; private set; }

        public LoadBehavior LoadBehavior { get; private set; }

        internal abstract void SetEntities(IEnumerable<Entity> entities);
    }

    public sealed class LoadOperation<TEntity> : LoadOperation where TEntity : Entity
    {
        private IList<TEntity> entities = new List<TEntity>();

        internal LoadOperation(EntityQuery<TEntity> query, LoadBehavior loadBehavior, Action<OperationBase> callback, object userState, bool throwOnError)
            : base(query, loadBehavior, callback, userState, throwOnError)
        {
        }

        /// <summary>The loaded entities, as cached in the DomainContext's EntitySets; empty until the load completes.</summary>
        public IEnumerable<TEntity> Entities
        {
            get { return entities; }
        }

        internal override void SetEntities(IEnumerable<Entity> loaded)
        {
            entities = loaded.OfType<TEntity>().ToList();
        }
    }
}
