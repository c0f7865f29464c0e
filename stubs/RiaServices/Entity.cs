// Stands in for the WCF RIA Services client runtime (System.ServiceModel.DomainServices.Client):
// entities with change tracking and property validation, entity keys, and the EntityRef /
// EntityCollection associations of the generated entity classes. Only the members 004, 006, 007
// and 008 call.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace System.ComponentModel.DataAnnotations
{
    /// <summary>Marks a member whose original value goes back to the server with an update.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class RoundtripOriginalAttribute : Attribute
    {
    }
}

namespace System.ServiceModel.DomainServices.Client
{
    public enum EntityState
    {
        Detached,
        Unmodified,
        Modified,
        New,
        Deleted
    }

    /// <summary>Links an association object (EntityRef or EntityCollection) to its parent entity.</summary>
    internal interface IEntityAssociation
    {
        IEnumerable<Entity> HeldEntities { get; }
    }

    [DataContract]
    public abstract class Entity : INotifyPropertyChanged
    {
        private readonly ObservableCollection<ValidationResult> validationErrors = new ObservableCollection<ValidationResult>();
        private readonly List<KeyValuePair<string, object[]>> invokedActions = new List<KeyValuePair<string, object[]>>();
        internal readonly List<IEntityAssociation> Associations = new List<IEntityAssociation>();
        internal EntitySet EntitySet;
        internal Entity Original;
        internal bool IsDeserializing;

        protected Entity()
        {
            EntityState = EntityState.Detached;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public EntityState EntityState { get; internal set; }

        public ICollection<ValidationResult> ValidationErrors
        {
            get { return validationErrors; }
        }

        /// <summary>The entity as it was before its first change since loaded or saved; null if unchanged.</summary>
        public Entity GetOriginal()
        {
            return Original;
        }

        public virtual object GetIdentity()
        {
            return null;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaiseDataMemberChanging(string propertyName)
        {
            if (!IsDeserializing && EntityState == EntityState.Unmodified && Original == null)
                Original = CopyOf(this);
        }

        protected void RaiseDataMemberChanged(string propertyName)
        {
            if (!IsDeserializing && EntityState == EntityState.Unmodified)
                EntityState = EntityState.Modified;
            RaisePropertyChanged(propertyName);
        }

        /// <summary>
        /// Refuses a change to a read-only member ([Editable(false)], [ReadOnly(true)]; a member with
        /// AllowInitialValue may be set while the entity is new), then checks the member's validation
        /// attributes and puts their failures for this member in ValidationErrors.
        /// </summary>
        protected void ValidateProperty(string propertyName, object value)
        {
            if (IsDeserializing)
                return;
            PropertyInfo property = GetType().GetProperty(propertyName);
            EditableAttribute editable = (EditableAttribute)Attribute.GetCustomAttribute(property, typeof(EditableAttribute));
            ReadOnlyAttribute readOnly = (ReadOnlyAttribute)Attribute.GetCustomAttribute(property, typeof(ReadOnlyAttribute));
            bool isNew = EntityState == EntityState.New || EntityState == EntityState.Detached;
            if ((editable != null && !editable.AllowEdit && !(editable.AllowInitialValue && isNew)) || (readOnly != null && readOnly.IsReadOnly && editable == null))
                throw new InvalidOperationException(string.Format("The property '{0}' is read only.", propertyName));

            var results = new List<ValidationResult>();
            Validator.TryValidateProperty(value, new ValidationContext(this, null, null) { MemberName = propertyName }, results);
            foreach (ValidationResult old in validationErrors.Where(r => r.MemberNames.Contains(propertyName)).ToList())
                validationErrors.Remove(old);
            foreach (ValidationResult result in results)
                validationErrors.Add(result);
        }

        protected void InvokeAction(string actionName, params object[] parameters)
        {
            if (!CanInvokeAction(actionName))
                throw new InvalidOperationException(string.Format("The action '{0}' cannot be invoked on this entity now.", actionName));
            invokedActions.Add(new KeyValuePair<string, object[]>(actionName, parameters ?? new object[0]));
            if (EntityState == EntityState.Unmodified)
                EntityState = EntityState.Modified;
            OnActionStateChanged();
        }

        protected bool CanInvokeAction(string actionName)
        {
            return EntitySet != null && EntityState != EntityState.New && EntityState != EntityState.Deleted && invokedActions.Count == 0;
        }

        protected bool IsActionInvoked(string actionName)
        {
            return invokedActions.Any(a => a.Key == actionName);
        }

        protected void UpdateActionState(string name, string canInvokePropertyName, string isInvokedPropertyName)
        {
            RaisePropertyChanged(canInvokePropertyName);
            RaisePropertyChanged(isInvokedPropertyName);
        }

        protected virtual void OnActionStateChanged()
        {
        }

        internal IList<KeyValuePair<string, object[]>> InvokedActions
        {
            get { return invokedActions; }
        }

        /// <summary>Marks the entity saved: unmodified, no original, no pending actions.</summary>
        internal void AcceptChanges()
        {
            EntityState = EntityState.Unmodified;
            Original = null;
            if (invokedActions.Count > 0)
            {
                invokedActions.Clear();
                OnActionStateChanged();
            }
        }

        #region Copies (entities cross to and from the server as copies)

        private static IEnumerable<PropertyInfo> DataMembers(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetSetMethod(true) != null && p.GetIndexParameters().Length == 0
                    && p.IsDefined(typeof(DataMemberAttribute), true));
        }

        /// <summary>Copies the data members of one entity into another, without tracking or validation.</summary>
        internal static void CopyMembers(Entity source, Entity target)
        {
            bool wasDeserializing = target.IsDeserializing;
            target.IsDeserializing = true;
            try
            {
                foreach (PropertyInfo property in DataMembers(source.GetType()))
                {
                    object value = property.GetValue(source, null);
                    Array array = value as Array;
                    property.SetValue(target, array != null ? array.Clone() : value, null);
                }
            }
            finally
            {
                target.IsDeserializing = wasDeserializing;
            }
        }

        internal static Entity CopyOf(Entity source)
        {
            Entity copy = (Entity)Activator.CreateInstance(source.GetType(), true);
            CopyMembers(source, copy);
            return copy;
        }

        /// <summary>
        /// Copies entities together with every entity reachable through their [Association] properties
        /// (the included results); all copies are listed in <paramref name="all"/>.
        /// </summary>
        internal static List<Entity> CopyGraph(IEnumerable<Entity> roots, List<Entity> all)
        {
            var copies = new Dictionary<Entity, Entity>();
            var result = new List<Entity>();
            foreach (Entity root in roots)
                result.Add(CopyGraph(root, copies, all));
            return result;
        }

        private static Entity CopyGraph(Entity source, Dictionary<Entity, Entity> copies, List<Entity> all)
        {
            Entity copy;
            if (copies.TryGetValue(source, out copy))
                return copy;
            copy = CopyOf(source);
            copies.Add(source, copy);
            all.Add(copy);
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.IsDefined(typeof(AssociationAttribute), true))
                    continue;
                object value = property.GetValue(source, null);
                if (value is Entity)
                    CopyGraph((Entity)value, copies, all);
                else if (value != null)
                    foreach (Entity related in ((IEnumerable)value).Cast<Entity>().ToList())
                        CopyGraph(related, copies, all);
            }
            return copy;
        }

        #endregion
    }

    /// <summary>A composite entity key; equal when all its values are equal.</summary>
    public sealed class EntityKey
    {
        private readonly object[] values;

        private EntityKey(object[] values)
        {
            this.values = values;
        }

        public static EntityKey Create(params object[] keyValues)
        {
            return new EntityKey((object[])keyValues.Clone());
        }

        public static EntityKey Create<T1, T2>(T1 v1, T2 v2) { return new EntityKey(new object[] { v1, v2 }); }
        public static EntityKey Create<T1, T2, T3>(T1 v1, T2 v2, T3 v3) { return new EntityKey(new object[] { v1, v2, v3 }); }
        public static EntityKey Create<T1, T2, T3, T4>(T1 v1, T2 v2, T3 v3, T4 v4) { return new EntityKey(new object[] { v1, v2, v3, v4 }); }
        public static EntityKey Create<T1, T2, T3, T4, T5>(T1 v1, T2 v2, T3 v3, T4 v4, T5 v5) { return new EntityKey(new object[] { v1, v2, v3, v4, v5 }); }
        public static EntityKey Create<T1, T2, T3, T4, T5, T6>(T1 v1, T2 v2, T3 v3, T4 v4, T5 v5, T6 v6) { return new EntityKey(new object[] { v1, v2, v3, v4, v5, v6 }); }
        public static EntityKey Create<T1, T2, T3, T4, T5, T6, T7>(T1 v1, T2 v2, T3 v3, T4 v4, T5 v5, T6 v6, T7 v7) { return new EntityKey(new object[] { v1, v2, v3, v4, v5, v6, v7 }); }
        public static EntityKey Create<T1, T2, T3, T4, T5, T6, T7, T8>(T1 v1, T2 v2, T3 v3, T4 v4, T5 v5, T6 v6, T7 v7, T8 v8) { return new EntityKey(new object[] { v1, v2, v3, v4, v5, v6, v7, v8 }); }

        public override bool Equals(object obj)
        {
            EntityKey other = obj as EntityKey;
            return other != null && values.SequenceEqual(other.values);
        }

        public override int GetHashCode()
        {
            return values.Aggregate(17, (hash, value) => hash * 31 + (value == null ? 0 : value.GetHashCode()));
        }

        public override string ToString()
        {
            return "{" + string.Join(",", values) + "}";
        }
    }

    /// <summary>
    /// The single end of an association: the entity set on it, or else the first entity of the
    /// parent's container that passes the association filter.
    /// </summary>
    public sealed class EntityRef<TEntity> : IEntityAssociation where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly Func<TEntity, bool> filter;
        private TEntity entity;
        private bool isSet;

        /// <summary>
        /// The memberName argument is ignored in this stub, which finds the related entity only
        /// through the predicate and the parent's container by entity type, unlike RIA Services,
        /// which uses that name to look up the member's association metadata.
        /// </summary>
        public EntityRef(Entity parent, string memberName, Func<TEntity, bool> entityPredicate)
        {
            this.parent = parent;
            filter = entityPredicate;
            parent.Associations.Add(this);
        }

        public TEntity Entity
        {
            get
            {
                if (isSet && (entity == null || (entity.EntityState != EntityState.Deleted && filter(entity))))
                    return entity;
                EntitySet set = EntitySet.RelatedSet(parent, typeof(TEntity));
                return set == null ? null : set.Live.OfType<TEntity>().FirstOrDefault(filter);
            }
            set
            {
                entity = value;
                isSet = true;
                if (value != null && value.EntityState == EntityState.Detached && parent.EntitySet != null)
                    parent.EntitySet.Container.Infer(value);
            }
        }

        IEnumerable<Entity> IEntityAssociation.HeldEntities
        {
            get { return entity == null ? Enumerable.Empty<Entity>() : new Entity[] { entity }; }
        }
    }

    /// <summary>
    /// The many end of an association: the entities of the parent's container that pass the
    /// association filter, plus those added to it; Add and Remove run the attach and detach actions.
    /// </summary>
    public sealed class EntityCollection<TEntity> : IEnumerable<TEntity>, IEntityAssociation where TEntity : Entity
    {
        private readonly Entity parent;
        private readonly Func<TEntity, bool> filter;
        private readonly Action<TEntity> attach;
        private readonly Action<TEntity> detach;
        private readonly List<TEntity> added = new List<TEntity>();

        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> entityPredicate)
            : this(parent, memberName, entityPredicate, null, null)
        {
        }

        /// <summary>
        /// As in the EntityRef constructor, memberName is ignored in this stub, whereas RIA
        /// Services reads the member's association metadata by that name.
        /// </summary>
        public EntityCollection(Entity parent, string memberName, Func<TEntity, bool> entityPredicate, Action<TEntity> attachAction, Action<TEntity> detachAction)
        {
            this.parent = parent;
            filter = entityPredicate;
            attach = attachAction;
            detach = detachAction;
            parent.Associations.Add(this);
        }

        private List<TEntity> Items()
        {
            EntitySet set = EntitySet.RelatedSet(parent, typeof(TEntity));
            List<TEntity> items = set == null ? new List<TEntity>() : set.Live.OfType<TEntity>().Where(filter).ToList();
            foreach (TEntity entity in added)
                if (!items.Contains(entity) && (set == null || (entity.EntityState != EntityState.Detached && entity.EntityState != EntityState.Deleted)))
                    items.Add(entity);
            return items;
        }

        public int Count
        {
            get { return Items().Count; }
        }

        public void Add(TEntity entity)
        {
            if (Items().Contains(entity))
                return;
            if (!added.Contains(entity))
                added.Add(entity);
            if (attach != null)
                attach(entity);
            if (entity.EntityState == EntityState.Detached && parent.EntitySet != null)
                parent.EntitySet.Container.Infer(entity);
        }

        public void Remove(TEntity entity)
        {
            if (!Items().Contains(entity))
                return;
            added.Remove(entity);
            if (detach != null)
                detach(entity);
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return Items().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerable<Entity> IEntityAssociation.HeldEntities
        {
            get { return added.ToList(); }
        }
    }
}
