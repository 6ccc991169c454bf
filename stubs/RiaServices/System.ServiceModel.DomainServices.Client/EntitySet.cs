// Stand-in for System.ServiceModel.DomainServices.Client.EntitySet and EntitySet<TEntity> (WCF RIA Services client):
// the cached entities of one type with their change tracking. Add makes an entity New, Remove makes a loaded entity
// Deleted (a New one just leaves), Attach and Detach start and end the tracking without a change; the changes stay
// here until the DomainContext submits or rejects them.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class EntitySet : IEnumerable, INotifyCollectionChanged
    {
        private readonly List<Entity> entities = new List<Entity>();
        private readonly List<Entity> removedEntities = new List<Entity>();

        internal EntitySet(Type entityType, EntitySetOperations operations)
        {
            EntityType = entityType;
            Operations = operations;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public Type EntityType { get; private set; }

        public EntityContainer EntityContainer { get; internal set; }

        internal EntitySetOperations Operations { get; private set; }

        public int Count
        {
            get { return entities.Count; }
        }

        public bool HasChanges
        {
            get { return removedEntities.Count > 0 || entities.Any(e => e.HasChanges); }
        }

        public void Add(Entity entity)
        {
            if ((Operations & EntitySetOperations.Add) == 0)
                throw new NotSupportedException(string.Format("Entities of type '{0}' cannot be added.", EntityType.Name));
            if (entity.EntitySet == this && entity.EntityState == EntityState.Deleted)
            {
                // Adding a removed entity again takes the removal back.
                removedEntities.Remove(entity);
                entity.EntityState = entity.HasChangedMembers ? EntityState.Modified : EntityState.Unmodified;
                Insert(entity);
                return;
            }
            CheckDetached(entity);
            entity.EntityState = EntityState.New;
            Insert(entity);
        }

        public void Remove(Entity entity)
        {
            if ((Operations & EntitySetOperations.Remove) == 0)
                throw new NotSupportedException(string.Format("Entities of type '{0}' cannot be removed.", EntityType.Name));
            if (entity.EntitySet != this || entity.EntityState == EntityState.Deleted)
                throw new InvalidOperationException("The entity is not in this EntitySet.");
            Take(entity);
            if (entity.EntityState == EntityState.New)
            {
                entity.EntityState = EntityState.Detached;
                entity.EntitySet = null;
            }
            else
            {
                entity.EntityState = EntityState.Deleted;
                removedEntities.Add(entity);
            }
        }

        /// <summary>Tracks an entity as unmodified, as if it had been loaded.</summary>
        public void Attach(Entity entity)
        {
            // No identity check is made here, so a second instance with the same key as a tracked
            // entity is accepted. RIA Services' Attach throws InvalidOperationException when that
            // identity is already in the set.
            CheckDetached(entity);
            entity.EntityState = EntityState.Unmodified;
            Insert(entity);
        }

        /// <summary>Ends the tracking of an entity; its pending change is dropped.</summary>
        public void Detach(Entity entity)
        {
            if (entity.EntitySet != this)
                throw new InvalidOperationException("The entity is not in this EntitySet.");
            if (!removedEntities.Remove(entity))
                Take(entity);
            entity.AcceptChanges();
            entity.EntityState = EntityState.Detached;
            entity.EntitySet = null;
        }

        public IEnumerator GetEnumerator()
        {
            return entities.ToList().GetEnumerator();
        }

        internal IEnumerable<Entity> Entities
        {
            get { return entities; }
        }

        internal IEnumerable<Entity> RemovedEntities
        {
            get { return removedEntities; }
        }

        /// <summary>Caches an entity that came from the server, merging it into the instance of the same identity.</summary>
        internal Entity Load(Entity loaded, LoadBehavior loadBehavior)
        {
            var identity = loaded.GetIdentity();
            var current = identity == null ? null
                : entities.Concat(removedEntities).FirstOrDefault(e => e.EntityState != EntityState.New && Equals(e.GetIdentity(), identity));
            if (current == null)
            {
                loaded.EntityState = EntityState.Unmodified;
                Insert(loaded);
                return loaded;
            }
            if (loadBehavior == LoadBehavior.RefreshCurrent)
            {
                if (removedEntities.Remove(current))
                {
                    current.EntityState = EntityState.Unmodified;
                    Insert(current);
                }
                current.ApplyState(loaded);
                current.AcceptChanges();
            }
            else if (loadBehavior == LoadBehavior.MergeIntoCurrent)
            {
                current.ApplyState(loaded, p => !current.IsMemberChanged(p.Name));
            }
            return current;
        }

        /// <summary>Puts every entity back as it was when loaded: new ones leave, removed ones come back, changed values return.</summary>
        internal void RejectChanges()
        {
            foreach (var entity in entities.Where(e => e.EntityState == EntityState.New).ToList())
            {
                Take(entity);
                entity.EntityState = EntityState.Detached;
                entity.EntitySet = null;
            }
            foreach (var entity in removedEntities.ToList())
            {
                removedEntities.Remove(entity);
                entity.EntityState = EntityState.Unmodified;
                Insert(entity);
            }
            foreach (var entity in entities)
            {
                entity.RestoreOriginalValues();
                entity.AcceptChanges();
            }
        }

        /// <summary>After a successful submit: removed entities are gone for good, the others hold no change.</summary>
        internal void AcceptChanges()
        {
            foreach (var entity in removedEntities)
                entity.AcceptChanges();
            removedEntities.Clear();
            foreach (var entity in entities)
                entity.AcceptChanges();
        }

        private void CheckDetached(Entity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            if (!EntityType.IsInstanceOfType(entity))
                throw new ArgumentException(string.Format("The entity is not of type '{0}'.", EntityType.Name), "entity");
            if (entity.EntitySet != null)
                throw new InvalidOperationException("The entity is already in an EntitySet.");
        }

        private void Insert(Entity entity)
        {
            entity.EntitySet = this;
            entities.Add(entity);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, entity, entities.Count - 1));
        }

        private void Take(Entity entity)
        {
            var index = entities.IndexOf(entity);
            entities.RemoveAt(index);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, entity, index));
        }

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = CollectionChanged;
            if (handler != null)
                handler(this, e);
        }
    }

    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        internal EntitySet(EntitySetOperations operations)
            : base(typeof(TEntity), operations)
        {
        }

        public void Add(TEntity entity)
        {
            base.Add(entity);
        }

        public void Remove(TEntity entity)
        {
            base.Remove(entity);
        }

        public void Attach(TEntity entity)
        {
            base.Attach(entity);
        }

        public void Detach(TEntity entity)
        {
            base.Detach(entity);
        }

        public new IEnumerator<TEntity> GetEnumerator()
        {
            return Entities.Cast<TEntity>().ToList().GetEnumerator();
        }
    }
}
