// Stand-in for System.ServiceModel.DomainServices.Client.EntityContainer (WCF RIA Services client): the EntitySets of
// one DomainContext, one per entity type, each created with the changes it accepts.
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class EntityContainer
    {
        private readonly Dictionary<Type, EntitySet> entitySets = new Dictionary<Type, EntitySet>();

        public IEnumerable<EntitySet> EntitySets
        {
            get { return entitySets.Values; }
        }

        public bool HasChanges
        {
            get { return entitySets.Values.Any(s => s.HasChanges); }
        }

        protected void CreateEntitySet<TEntity>(EntitySetOperations setOperations) where TEntity : Entity
        {
            if (entitySets.ContainsKey(typeof(TEntity)))
                throw new InvalidOperationException(string.Format("An EntitySet of type '{0}' already exists.", typeof(TEntity).Name));
            entitySets.Add(typeof(TEntity), new EntitySet<TEntity>(setOperations) { EntityContainer = this });
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            return (EntitySet<TEntity>)GetEntitySet(typeof(TEntity));
        }

        public EntitySet GetEntitySet(Type entityType)
        {
            EntitySet entitySet;
            if (!entitySets.TryGetValue(entityType, out entitySet))
                throw new InvalidOperationException(string.Format("This EntityContainer does not contain an EntitySet of type '{0}'.", entityType.Name));
            return entitySet;
        }

        internal bool HasEntitySet(Type entityType)
        {
            return entitySets.ContainsKey(entityType);
        }

        /// <summary>The pending changes of all sets, numbered for the submit.</summary>
        internal EntityChangeSet GetChanges()
        {
            // GetChanges is internal in this stub but public in RIA Services, so code outside this
            // assembly cannot read the pending change set.
            var sets = entitySets.Values.ToList();
            return new EntityChangeSet(
                sets.SelectMany(s => s.Entities).Where(e => e.EntityState == EntityState.New).ToList(),
                sets.SelectMany(s => s.Entities).Where(e => e.EntityState == EntityState.Modified).ToList(),
                sets.SelectMany(s => s.RemovedEntities).ToList());
        }

        internal void AcceptChanges()
        {
            foreach (var entitySet in entitySets.Values)
                entitySet.AcceptChanges();
        }

        internal void RejectChanges()
        {
            foreach (var entitySet in entitySets.Values)
                entitySet.RejectChanges();
        }
    }
}
