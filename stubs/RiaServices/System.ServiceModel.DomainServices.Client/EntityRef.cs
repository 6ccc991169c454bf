// Stand-in for System.ServiceModel.DomainServices.Client.EntityRef<TEntity> (WCF RIA Services client): the entity at
// the other end of a foreign-key association. The entity set here is kept while it still passes the association's
// filter; otherwise the first matching entity of the parent's EntityContainer is taken.
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class EntityRef<TEntity> where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly string memberName;
        private readonly Func<TEntity, bool> filter;
        private TEntity entity;

        public EntityRef(Entity parent, string memberName, Func<TEntity, bool> entityPredicate)
        {
            this.parent = parent;
            this.memberName = memberName;
            this.filter = entityPredicate;
        }

        public TEntity Entity
        {
            get
            {
                if (entity != null && filter(entity))
                    return entity;
                var container = parent.EntitySet == null ? null : parent.EntitySet.EntityContainer;
                entity = container != null && container.HasEntitySet(typeof(TEntity))
                    ? container.GetEntitySet<TEntity>().FirstOrDefault(filter)
                    : null;
                return entity;
            }
            set
            {
                entity = value;
            }
        }
    }
}
