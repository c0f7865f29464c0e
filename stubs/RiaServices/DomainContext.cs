// Stands in for the WCF RIA Services client runtime (System.ServiceModel.DomainServices.Client):
// domain contexts, queries, loads, invoke operations and submits, and the domain client that
// reaches the web server replacement in-process (DomainServiceHost). Only the members 004, 006,
// 007 and 008 call.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Windows.Threading;

namespace System.ServiceModel.DomainServices.Client
{
    public class DomainOperationException : Exception
    {
        public DomainOperationException(string message)
            : base(message)
        {
        }

        public DomainOperationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    [DataContract(Namespace = "DomainServices")]
    public class DomainServiceFault
    {
    }

    [DataContract(Namespace = "DomainServices")]
    public sealed class QueryResult<T>
    {
    }

    [DataContract(Namespace = "DomainServices")]
    public sealed class ChangeSetEntry
    {
    }

    public abstract class DomainClient
    {
        internal abstract object FindService();

        /// <summary>
        /// Calls the service method of that name whose parameters the given values name; entity
        /// values cross as copies. A server exception comes back as a DomainOperationException.
        /// </summary>
        internal object Call(string operationName, IDictionary<string, object> parameters)
        {
            parameters = parameters ?? new Dictionary<string, object>();
            object service = FindService();
            MethodInfo method = service.GetType().GetMethods()
                .Where(m => m.Name == operationName && m.GetParameters().All(p => parameters.ContainsKey(p.Name) || p.IsOptional))
                .OrderByDescending(m => m.GetParameters().Count(p => parameters.ContainsKey(p.Name)))
                .FirstOrDefault();
            if (method == null)
                throw new DomainOperationException(string.Format("The operation '{0}' does not exist on the service.", operationName));
            object[] arguments = method.GetParameters()
                .Select(p => parameters.ContainsKey(p.Name) ? ToServer(parameters[p.Name]) : p.DefaultValue)
                .ToArray();
            return Run(service, method, arguments);
        }

        /// <summary>Calls a submit method: Insert/Update/Delete{Type}(entity) or a custom method (entity, arguments...).</summary>
        internal void CallWithEntity(string operationName, Entity entity, object[] arguments)
        {
            object service = FindService();
            object[] all = new object[] { entity }.Concat(arguments.Select(ToServer)).ToArray();
            MethodInfo method = service.GetType().GetMethods().FirstOrDefault(m => m.Name == operationName && m.GetParameters().Length == all.Length);
            if (method == null)
                throw new DomainOperationException(string.Format("The operation '{0}' does not exist on the service.", operationName));
            Run(service, method, all);
        }

        private static object ToServer(object value)
        {
            Entity entity = value as Entity;
            return entity == null ? value : Entity.CopyOf(entity);
        }

        private static object Run(object service, MethodInfo method, object[] arguments)
        {
            try
            {
                return method.Invoke(service, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw new DomainOperationException(e.InnerException.Message, e.InnerException);
            }
        }
    }

    /// <summary>Reaches the service registered in DomainServiceHost under the .svc name of its URI.</summary>
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        private ChannelFactory channelFactory;

        public WebDomainClient(Uri serviceUri)
        {
            ServiceUri = serviceUri.IsAbsoluteUri ? serviceUri : new Uri(new Uri("http://localhost/ClientBin/"), serviceUri);
        }

        public Uri ServiceUri { get; private set; }

        /// <summary>Holds the binding (and its time limits) of the endpoint at ServiceUri.</summary>
        public ChannelFactory ChannelFactory
        {
            get
            {
                if (channelFactory == null)
                    channelFactory = new EndpointChannelFactory(new BasicHttpBinding(), new EndpointAddress(ServiceUri));
                return channelFactory;
            }
        }

        internal override object FindService()
        {
            return DomainServiceHost.Find(ServiceUri);
        }

        private sealed class EndpointChannelFactory : ChannelFactory
        {
            public EndpointChannelFactory(Binding binding, EndpointAddress address)
            {
                InitializeEndpoint(binding, address);
            }

            protected override ServiceEndpoint CreateDescription()
            {
                return new ServiceEndpoint(new ContractDescription(typeof(TContract).Name));
            }
        }
    }

    public abstract class EntityQuery
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters)
        {
            QueryName = queryName;
            Parameters = parameters;
        }

        public string QueryName { get; private set; }

        public IDictionary<string, object> Parameters { get; private set; }
    }

    public sealed class EntityQuery<TEntity> : EntityQuery where TEntity : Entity
    {
        internal EntityQuery(string queryName, IDictionary<string, object> parameters)
            : base(queryName, parameters)
        {
        }
    }

    public abstract class DomainContext
    {
        private EntityContainer entityContainer;

        protected DomainContext(DomainClient domainClient)
        {
            if (domainClient == null)
                throw new ArgumentNullException("domainClient");
            DomainClient = domainClient;
        }

        public DomainClient DomainClient { get; private set; }

        public EntityContainer EntityContainer
        {
            get { return entityContainer ?? (entityContainer = CreateEntityContainer()); }
        }

        public bool HasChanges
        {
            get { return EntityContainer.HasChanges; }
        }

        protected abstract EntityContainer CreateEntityContainer();

        /// <summary>
        /// In this stub hasSideEffects and isComposable are ignored, and every query is made the
        /// same way. In RIA Services, hasSideEffects sends the query by POST rather than GET, and
        /// isComposable allows further query operators to be composed onto it.
        /// </summary>
        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters);
        }

        /// <summary>
        /// Checks the values against the validation attributes on the parameters of this context's
        /// method of that name; the first failure throws a ValidationException.
        /// </summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            if (parameters == null)
                return;
            MethodInfo method = GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && parameters.Keys.All(k => m.GetParameters().Any(p => p.Name == k)));
            if (method == null)
                return;
            foreach (ParameterInfo parameter in method.GetParameters().Where(p => parameters.ContainsKey(p.Name)))
            {
                var attributes = parameter.GetCustomAttributes(typeof(ValidationAttribute), true).Cast<ValidationAttribute>();
                Validator.ValidateValue(parameters[parameter.Name], new ValidationContext(this, null, null) { MemberName = parameter.Name, DisplayName = parameter.Name }, attributes);
            }
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, LoadBehavior loadBehavior, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity
        {
            var operation = new LoadOperation<TEntity>(userState, OperationBase.Wrap(callback));
            OperationBase.Post(() =>
            {
                Exception error;
                List<Entity> entities = Run(query, loadBehavior, out error);
                if (error == null)
                    operation.Entities = entities.Cast<TEntity>().ToList();
                operation.Complete(error);
            });
            return operation;
        }

        /// <summary>
        /// Runs a query on the server and merges the copies it returns (with their included related
        /// entities) into this context's sets; gives the root entities as held by the sets.
        /// </summary>
        internal List<Entity> Run(EntityQuery query, LoadBehavior loadBehavior, out Exception error)
        {
            error = null;
            try
            {
                object result = DomainClient.Call(query.QueryName, query.Parameters);
                IEnumerable<Entity> returned = result == null ? new Entity[0] : result is Entity ? new[] { (Entity)result } : ((Collections.IEnumerable)result).Cast<Entity>();
                var copies = new List<Entity>();
                List<Entity> roots = Entity.CopyGraph(returned.ToList(), copies);
                var held = new Dictionary<Entity, Entity>();
                foreach (Entity copy in copies)
                {
                    EntitySet set = EntityContainer.SetFor(copy.GetType());
                    held[copy] = set == null ? copy : set.Load(copy, loadBehavior);
                }
                return roots.Select(r => held[r]).ToList();
            }
            catch (Exception e)
            {
                error = e as DomainOperationException ?? new DomainOperationException(e.Message, e);
                return null;
            }
        }

        /// <summary>
        /// In this stub hasSideEffects is ignored, as it is for queries. In RIA Services,
        /// hasSideEffects decides whether the invoke goes to the server by POST or by GET.
        /// </summary>
        public virtual InvokeOperation InvokeOperation(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation> callback, object userState)
        {
            InvokeOperation operation = returnType == typeof(void)
                ? new InvokeOperation()
                : (InvokeOperation)Activator.CreateInstance(typeof(InvokeOperation<>).MakeGenericType(returnType), true);
            return Invoke(operation, operationName, parameters, userState, OperationBase.Wrap(callback));
        }

        public virtual InvokeOperation<TValue> InvokeOperation<TValue>(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation<TValue>> callback, object userState)
        {
            return (InvokeOperation<TValue>)Invoke(new InvokeOperation<TValue>(), operationName, parameters, userState, OperationBase.Wrap(callback));
        }

        private InvokeOperation Invoke(InvokeOperation operation, string operationName, IDictionary<string, object> parameters, object userState, Action<OperationBase> callback)
        {
            operation.Start(userState, callback);
            OperationBase.Post(() =>
            {
                Exception error = null;
                try
                {
                    object value = DomainClient.Call(operationName, parameters);
                    operation.RawValue = value is Entity ? Entity.CopyOf((Entity)value) : value;
                }
                catch (Exception e)
                {
                    error = e as DomainOperationException ?? new DomainOperationException(e.Message, e);
                }
                operation.Complete(error);
            });
            return operation;
        }

        /// <summary>
        /// Sends each changed entity to the server (Insert, Update or Delete{Type}, then its invoked
        /// custom methods), copies the server's values of inserted and updated entities back, and
        /// marks all saved. A server error leaves the changes pending.
        /// </summary>
        public SubmitOperation SubmitChanges(Action<SubmitOperation> callback, object userState)
        {
            // This stub accepts a new submit while an earlier one is still pending. RIA Services
            // throws an InvalidOperationException when SubmitChanges is called during a submit in
            // progress.
            var operation = new SubmitOperation();
            operation.Start(userState, OperationBase.Wrap(callback));
            // The change set is taken when the submit is asked for; the server sees it when the operation runs.
            var sent = new List<KeyValuePair<Entity, Entity>>();
            var calls = new List<Action>();
            foreach (Entity entity in EntityContainer.Changes)
            {
                string typeName = entity.GetType().Name;
                Entity copy = Entity.CopyOf(entity);
                if (entity.EntityState == EntityState.New)
                    calls.Add(() => DomainClient.CallWithEntity("Insert" + typeName, copy, new object[0]));
                else if (entity.EntityState == EntityState.Deleted)
                    calls.Add(() => DomainClient.CallWithEntity("Delete" + typeName, copy, new object[0]));
                else if (entity.Original != null)
                    calls.Add(() => DomainClient.CallWithEntity("Update" + typeName, copy, new object[0]));
                foreach (KeyValuePair<string, object[]> action in entity.InvokedActions)
                    calls.Add(() => DomainClient.CallWithEntity(action.Key, copy, action.Value));
                sent.Add(new KeyValuePair<Entity, Entity>(entity, copy));
            }
            OperationBase.Post(() =>
            {
                Exception error = null;
                try
                {
                    foreach (Action call in calls)
                        call();
                    foreach (KeyValuePair<Entity, Entity> pair in sent)
                    {
                        if (pair.Key.EntityState == EntityState.Deleted)
                        {
                            pair.Key.EntitySet.Detach(pair.Key);
                            continue;
                        }
                        Entity.CopyMembers(pair.Value, pair.Key);
                        pair.Key.AcceptChanges();
                    }
                }
                catch (Exception e)
                {
                    error = e as DomainOperationException ?? new DomainOperationException(e.Message, e);
                }
                operation.Complete(error);
            });
            return operation;
        }

        public SubmitOperation SubmitChanges()
        {
            return SubmitChanges(null, null);
        }
    }

    /// <summary>
    /// An operation that completes after the call that starts it has returned, on that caller's
    /// dispatcher, in the order the operations were started: the callback runs, then the Completed
    /// handlers, including those added after completion.
    /// </summary>
    public abstract class OperationBase
    {
        private Action<OperationBase> callback;
        private EventHandler completed;

        public object UserState { get; private set; }

        public bool IsComplete { get; private set; }

        /// <summary>
        /// Nothing in this stub ever sets IsCanceled to true, and operations here cannot be
        /// cancelled. In RIA Services, calling Cancel on a cancellable operation sets it.
        /// </summary>
        public bool IsCanceled { get; private set; }

        public Exception Error { get; private set; }

        public bool HasError
        {
            get { return Error != null; }
        }

        public bool IsErrorHandled { get; private set; }

        public event EventHandler Completed
        {
            add
            {
                if (IsComplete)
                    value(this, EventArgs.Empty);
                else
                    completed += value;
            }
            remove
            {
                completed -= value;
            }
        }

        public void MarkErrorAsHandled()
        {
            IsErrorHandled = true;
        }

        internal static Action<OperationBase> Wrap<TOperation>(Action<TOperation> callback) where TOperation : OperationBase
        {
            return callback == null ? (Action<OperationBase>)null : operation => callback((TOperation)operation);
        }

        /// <summary>Runs the work later on the calling thread's dispatcher, after the work posted before it.</summary>
        internal static void Post(Action work)
        {
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Normal, work);
        }

        internal void Start(object userState, Action<OperationBase> callback)
        {
            UserState = userState;
            this.callback = callback;
        }

        /// <summary>
        /// In this stub an error is only recorded, and Complete never throws, even when no callback
        /// or handler calls MarkErrorAsHandled. In RIA Services, an operation error that is left
        /// unhandled is thrown once the callback and the Completed handlers have run.
        /// </summary>
        internal void Complete(Exception error)
        {
            Error = error;
            IsComplete = true;
            if (callback != null)
                callback(this);
            if (completed != null)
                completed(this, EventArgs.Empty);
        }
    }

    public sealed class LoadOperation<TEntity> : OperationBase where TEntity : Entity
    {
        internal LoadOperation(object userState, Action<OperationBase> callback)
        {
            Entities = new TEntity[0];
            Start(userState, callback);
        }

        public IEnumerable<TEntity> Entities { get; internal set; }
    }

    public class InvokeOperation : OperationBase
    {
        internal InvokeOperation()
        {
        }

        internal object RawValue { get; set; }

        public object Value
        {
            get { return RawValue; }
        }
    }

    public sealed class InvokeOperation<TValue> : InvokeOperation
    {
        internal InvokeOperation()
        {
        }

        public new TValue Value
        {
            get { return RawValue == null ? default(TValue) : (TValue)RawValue; }
        }
    }

    public sealed class SubmitOperation : OperationBase
    {
        internal SubmitOperation()
        {
        }
    }
}
