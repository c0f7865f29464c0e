// Stands in for the WCF RIA Services client runtime (System.ServiceModel.DomainServices.Client):
// the entity container of a domain context and its entity sets (add, attach, remove, detach,
// identity on load, the change set for a submit). Only the members 004, 006, 007 and 008 call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace System.ServiceModel.DomainServices.Client
{
    [Flags]
    public enum EntitySetOperations
    {
        None = 0,
        Add = 1,
        Edit = 2,
        Remove = 4
    }

    public enum LoadBehavior
    {
        KeepCurrent,
        MergeIntoCurrent,
        RefreshCurrent
    }

    public abstract class EntityContainer
    {
        private readonly List<EntitySet> sets = new List<EntitySet>();

        protected EntityContainer()
        {
        }

        protected void CreateEntitySet<TEntity>(EntitySetOperations supportedOperations) where TEntity : Entity
        {
            sets.Add(new EntitySet<TEntity>(this, supportedOperations));
        }

        public EntitySet<TEntity> GetEntitySet<TEntity>() where TEntity : Entity
        {
            EntitySet set = sets.FirstOrDefault(s => s.EntityType == typeof(TEntity));
            if (set == null)
                throw new InvalidOperationException(string.Format("This EntityContainer does not contain an EntitySet of type '{0}'.", typeof(TEntity).Name));
            return (EntitySet<TEntity>)set;
        }

        public IEnumerable<EntitySet> EntitySets
        {
            get { return sets; }
        }

        public bool HasChanges
        {
            get { return sets.Any(s => s.HasChanges); }
        }

        /// <summary>The set holding entities of this type or of its nearest base type; null if none.</summary>
        internal EntitySet SetFor(Type entityType)
        {
            for (Type type = entityType; type != null; type = type.BaseType)
            {
                EntitySet set = sets.FirstOrDefault(s => s.EntityType == type);
                if (set != null)
                    return set;
            }
            return null;
        }

        /// <summary>Brings a detached entity reached through an association into its set: added where the set allows adds, else attached.</summary>
        internal void Infer(Entity entity)
        {
            EntitySet set = SetFor(entity.GetType());
            if (set == null)
                return;
            if ((set.Operations & EntitySetOperations.Add) != 0)
                set.Add(entity);
            else
                set.Attach(entity);
        }

        internal IEnumerable<Entity> Changes
        {
            get { return sets.SelectMany(s => s.All.Where(e => e.EntityState == EntityState.New || e.EntityState == EntityState.Modified || e.EntityState == EntityState.Deleted)).ToList(); }
        }
    }

    public abstract class EntitySet : IEnumerable
    {
        private readonly List<Entity> entities = new List<Entity>();

        internal EntitySet(EntityContainer container, Type entityType, EntitySetOperations operations)
        {
            Container = container;
            EntityType = entityType;
            Operations = operations;
        }

        internal EntityContainer Container { get; private set; }

        internal EntitySetOperations Operations { get; private set; }

        public Type EntityType { get; private set; }

        public int Count
        {
            get { return Live.Count(); }
        }

        public bool HasChanges
        {
            get { return entities.Any(e => e.EntityState != EntityState.Unmodified); }
        }

        /// <summary>All held entities, deleted ones included (they wait for the submit).</summary>
        internal IEnumerable<Entity> All
        {
            get { return entities; }
        }

        /// <summary>The entities the set shows: all but the deleted.</summary>
        internal IEnumerable<Entity> Live
        {
            get { return entities.Where(e => e.EntityState != EntityState.Deleted).ToList(); }
        }

        internal static EntitySet RelatedSet(Entity parent, Type entityType)
        {
            return parent.EntitySet == null ? null : parent.EntitySet.Container.SetFor(entityType);
        }

        public void Add(Entity entity)
        {
            if ((Operations & EntitySetOperations.Add) == 0)
                throw new NotSupportedException(string.Format("EntitySet of type '{0}' does not support the 'Add' operation.", EntityType.Name));
            if (entity.EntitySet == this && entity.EntityState == EntityState.Deleted)
            {
                entity.EntityState = entity.Original == null ? EntityState.Unmodified : EntityState.Modified;
                return;
            }
            Take(entity, EntityState.New);
        }

        public void Attach(Entity entity)
        {
            Take(entity, EntityState.Unmodified);
        }

        private void Take(Entity entity, EntityState state)
        {
            if (entity.EntitySet == this)
                return;
            if (entity.EntitySet != null)
                throw new InvalidOperationException("The entity is already attached to another EntitySet.");
            entity.EntitySet = this;
            entity.EntityState = state;
            entities.Add(entity);
            // The entities the new one already holds through its associations come along.
            foreach (IEntityAssociation association in entity.Associations.ToList())
                foreach (Entity related in association.HeldEntities)
                    if (related.EntityState == EntityState.Detached)
                    {
                        if (state == EntityState.New)
                            Container.Infer(related);
                        else if (Container.SetFor(related.GetType()) != null)
                            Container.SetFor(related.GetType()).Attach(related);
                    }
        }

        /// <summary>A new entity leaves the set at once; any other is marked deleted until the next submit.</summary>
        public void Remove(Entity entity)
        {
            if ((Operations & EntitySetOperations.Remove) == 0)
                throw new NotSupportedException(string.Format("EntitySet of type '{0}' does not support the 'Remove' operation.", EntityType.Name));
            // Removing an entity that this set does not hold quietly does nothing in this stub,
            // where RIA Services throws an InvalidOperationException.
            if (entity.EntitySet != this || entity.EntityState == EntityState.Deleted)
                return;
            if (entity.EntityState == EntityState.New)
                Detach(entity);
            else
                entity.EntityState = EntityState.Deleted;
        }

        public void Detach(Entity entity)
        {
            // Detaching an entity that this set does not hold quietly does nothing in this stub,
            // where RIA Services throws an InvalidOperationException.
            if (entity.EntitySet != this)
                return;
            entities.Remove(entity);
            entity.EntitySet = null;
            entity.EntityState = EntityState.Detached;
        }

        public void Clear()
        {
            foreach (Entity entity in entities.ToList())
                Detach(entity);
        }

        /// <summary>
        /// Takes a copy loaded from the server: a held entity of the same identity stays the one
        /// instance (its values refreshed as the load behavior says), else the copy joins the set.
        /// </summary>
        internal Entity Load(Entity loaded, LoadBehavior loadBehavior)
        {
            object identity = loaded.GetIdentity();
            Entity current = identity == null ? null : entities.FirstOrDefault(e => Equals(e.GetIdentity(), identity));
            if (current == null)
            {
                loaded.EntitySet = this;
                loaded.EntityState = EntityState.Unmodified;
                entities.Add(loaded);
                return loaded;
            }
            if (loadBehavior == LoadBehavior.RefreshCurrent || (loadBehavior == LoadBehavior.MergeIntoCurrent && current.EntityState == EntityState.Unmodified))
            {
                Entity.CopyMembers(loaded, current);
                if (current.EntityState == EntityState.Modified)
                    current.AcceptChanges();
            }
            return current;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Live.GetEnumerator();
        }
    }

    public sealed class EntitySet<TEntity> : EntitySet, IEnumerable<TEntity> where TEntity : Entity
    {
        internal EntitySet(EntityContainer container, EntitySetOperations operations)
            : base(container, typeof(TEntity), operations)
        {
        }

        public void Add(TEntity entity)
        {
            base.Add(entity);
        }

        public void Attach(TEntity entity)
        {
            base.Attach(entity);
        }

        public void Remove(TEntity entity)
        {
            base.Remove(entity);
        }

        public void Detach(TEntity entity)
        {
            base.Detach(entity);
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Live.Cast<TEntity>().GetEnumerator();
        }
    }
}
