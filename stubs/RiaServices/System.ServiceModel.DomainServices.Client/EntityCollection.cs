// Stand-in for System.ServiceModel.DomainServices.Client.EntityCollection<TEntity> (WCF RIA Services client): the
// entities at the many end of an association: those of the parent's EntityContainer that pass the association's
// filter, plus those added here. Add and Remove call the generated associate/dissociate actions, which set the keys;
// an entity added to the collection of a tracked parent joins its EntitySet as New.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class EntityCollection<TEntity> : IEnumerable<TEntity> where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly string memberName;
        private readonly Func<TEntity, bool> filter;
        private readonly Action<TEntity> attachAction;
        private readonly Action<TEntity> detachAction;
        private readonly List<TEntity> added = new List<TEntity>();
        private TEntity changing;

        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> entityPredicate, Action<TEntity> attachAction, Action<TEntity> detachAction)
        {
            this.parent = parent;
            this.memberName = memberName;
            this.filter = entityPredicate;
            this.attachAction = attachAction;
            this.detachAction = detachAction;
        }

        public void Add(TEntity entity)
        {
            if (entity == changing || this.Contains(entity))
                return;
            changing = entity;
            try
            {
                added.Add(entity);
                attachAction(entity);
                var entitySet = ParentEntitySet();
                if (entitySet != null && entity.EntitySet == null)
                    entitySet.Add(entity);
            }
            finally
            {
                changing = null;
            }
        }

        public void Remove(TEntity entity)
        {
            if (entity == changing || !this.Contains(entity))
                return;
            changing = entity;
            try
            {
                added.Remove(entity);
                detachAction(entity);
            }
            finally
            {
                changing = null;
            }
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            var entitySet = ParentEntitySet();
            var loaded = entitySet == null ? Enumerable.Empty<TEntity>() : entitySet.Where(filter);
            return loaded.Union(added.Where(filter)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private EntitySet<TEntity> ParentEntitySet()
        {
            var container = parent.EntitySet == null ? null : parent.EntitySet.EntityContainer;
            return container != null && container.HasEntitySet(typeof(TEntity)) ? container.GetEntitySet<TEntity>() : null;
        }
    }
}
