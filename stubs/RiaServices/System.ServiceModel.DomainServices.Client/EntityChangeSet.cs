// Stand-in for System.ServiceModel.DomainServices.Client.EntityChangeSet, ChangeSetEntry and EntityOperationType
// (WCF RIA Services client): the pending changes a DomainContext hands its DomainClient to submit.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    /// <summary>
    /// Groups a submit's added, modified and removed entities as read-only views over the given
    /// lists, and GetChangeSetEntries turns them, in that order, into the ChangeSetEntry records a
    /// DomainClient receives.
    /// </summary>
    public sealed class EntityChangeSet
    {
        internal EntityChangeSet(IList<Entity> addedEntities, IList<Entity> modifiedEntities, IList<Entity> removedEntities)
        {
            AddedEntities = new ReadOnlyCollection<Entity>(addedEntities);
            ModifiedEntities = new ReadOnlyCollection<Entity>(modifiedEntities);
            RemovedEntities = new ReadOnlyCollection<Entity>(removedEntities);
        }

        public ReadOnlyCollection<Entity> AddedEntities { get; private set; }

        public ReadOnlyCollection<Entity> ModifiedEntities { get; private set; }

        public ReadOnlyCollection<Entity> RemovedEntities { get; private set; }

        public bool IsEmpty
        {
            get { return AddedEntities.Count == 0 && ModifiedEntities.Count == 0 && RemovedEntities.Count == 0; }
        }

        /// <summary>One entry per change, numbered from 0; modified and removed entities carry their original values.</summary>
        public IEnumerable<ChangeSetEntry> GetChangeSetEntries()
        {
            var id = 0;
            return AddedEntities.Select(e => new ChangeSetEntry(id++, e, null, EntityOperationType.Insert))
                .Concat(ModifiedEntities.Select(e => new ChangeSetEntry(id++, e, e.GetOriginal(), EntityOperationType.Update)))
                .Concat(RemovedEntities.Select(e => new ChangeSetEntry(id++, e, e.GetOriginal(), EntityOperationType.Delete)))
                .ToList();
        }
    }

    public enum EntityOperationType
    {
        None,
        Insert,
        Update,
        Delete
    }

    [DataContract]
    public sealed class ChangeSetEntry
    {
        public ChangeSetEntry()
        {
        }

        public ChangeSetEntry(int id, Entity entity, Entity originalEntity, EntityOperationType operation)
        {
            Id = id;
            Entity = entity;
            OriginalEntity = originalEntity;
            Operation = operation;
        }

        [DataMember]
        public int Id { get; set; }

        /// <summary>The entity as sent; in a submit's result, the entity as the server stored it.</summary>
        [DataMember]
        public Entity Entity { get; set; }

        [DataMember]
        public Entity OriginalEntity { get; set; }

        [DataMember]
        public EntityOperationType Operation { get; set; }
    }
}
