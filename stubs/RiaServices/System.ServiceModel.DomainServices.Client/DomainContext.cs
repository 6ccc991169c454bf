// Stand-in for System.ServiceModel.DomainServices.Client.DomainContext (WCF RIA Services client): the base of the
// generated domain contexts. It hands queries, invoke operations and submits to its DomainClient and completes each
// operation through the application's Dispatcher (Deployment.Current.Dispatcher), so callbacks and Completed
// handlers run on the UI loop, never inside the call that started the operation.
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainContext
    {
        private EntityContainer entityContainer;
        private int activeLoads;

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
            get { return entityContainer != null && entityContainer.HasChanges; }
        }

        public bool IsLoading
        {
            get { return activeLoads > 0; }
        }

        public bool IsSubmitting { get; private set; }

        protected abstract EntityContainer CreateEntityContainer();

        protected EntityQuery<TEntity> CreateQuery<TEntity>(string queryName, IDictionary<string, object> parameters, bool hasSideEffects, bool isComposable) where TEntity : Entity
        {
            return new EntityQuery<TEntity>(queryName, parameters, hasSideEffects, isComposable);
        }

        /// <summary>Throws a ValidationException when an entity or complex object passed to the operation is not valid.</summary>
        protected void ValidateMethod(string methodName, IDictionary<string, object> parameters)
        {
            if (parameters == null)
                return;
            // In this stub methodName is ignored, and only Entity and ComplexObject values are
            // validated, each with all its properties. RIA Services also validates every parameter
            // against the validation attributes of the named operation method.
            foreach (var value in parameters.Values.Where(v => v is Entity || v is ComplexObject))
                Validator.ValidateObject(value, new ValidationContext(value), true);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query) where TEntity : Entity
        {
            return Load(query, LoadBehavior.KeepCurrent, null, null, true);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, bool throwOnError) where TEntity : Entity
        {
            return Load(query, LoadBehavior.KeepCurrent, null, null, throwOnError);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, LoadBehavior loadBehavior, bool throwOnError) where TEntity : Entity
        {
            return Load(query, loadBehavior, null, null, throwOnError);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity
        {
            return Load(query, LoadBehavior.KeepCurrent, callback, userState, true);
        }

        public LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, LoadBehavior loadBehavior, Action<LoadOperation<TEntity>> callback, object userState) where TEntity : Entity
        {
            return Load(query, loadBehavior, callback, userState, true);
        }

        private LoadOperation<TEntity> Load<TEntity>(EntityQuery<TEntity> query, LoadBehavior loadBehavior, Action<LoadOperation<TEntity>> callback, object userState, bool throwOnError) where TEntity : Entity
        {
            if (query == null)
                throw new ArgumentNullException("query");
            var operation = new LoadOperation<TEntity>(query, loadBehavior, Wrap(callback), userState, throwOnError);
            activeLoads++;
            var request = string.IsNullOrEmpty(query.QueryName)
                ? Task.FromException<IEnumerable<Entity>>(new DomainOperationException("The name of this query operation is hidden in this build.", OperationErrorStatus.ServerError))
                : Call(() => DomainClient.QueryAsync(query));
            Run(request, "Load operation failed for query '" + query.QueryName + "'", (entities, error) =>
            {
                activeLoads--;
                if (error == null)
                {
                    operation.SetEntities(entities.Select(e => EntityContainer.GetEntitySet(e.GetType()).Load(e, loadBehavior)).ToList());
                }
                operation.Complete(error);
            });
            return operation;
        }

        public InvokeOperation InvokeOperation(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation> callback, object userState)
        {
            var operation = returnType == typeof(void) || returnType == null
                ? new InvokeOperation(operationName, parameters, Wrap(callback), userState)
                : (InvokeOperation)Activator.CreateInstance(typeof(InvokeOperation<>).MakeGenericType(returnType),
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
                    new object[] { operationName, parameters, Wrap(callback), userState }, null);
            return Invoke(operation, returnType, hasSideEffects);
        }

        public InvokeOperation<TValue> InvokeOperation<TValue>(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects, Action<InvokeOperation<TValue>> callback, object userState)
        {
            return (InvokeOperation<TValue>)Invoke(new InvokeOperation<TValue>(operationName, parameters, Wrap(callback), userState), returnType, hasSideEffects);
        }

        private InvokeOperation Invoke(InvokeOperation operation, Type returnType, bool hasSideEffects)
        {
            var invokeArgs = new InvokeArgs(operation.OperationName, returnType, operation.Parameters, hasSideEffects);
            Run(Call(() => DomainClient.InvokeAsync(invokeArgs)), "Invoke operation '" + operation.OperationName + "' failed", (value, error) =>
            {
                if (error == null)
                    operation.Value = value;
                operation.Complete(error);
            });
            return operation;
        }

        public SubmitOperation SubmitChanges()
        {
            return SubmitChanges(null, null);
        }

        /// <summary>
        /// Sends the pending changes of all EntitySets. Changed entities are validated first; when one is not valid
        /// nothing is sent and the operation fails with ValidationFailed. When the submit succeeds the entities hold
        /// no pending change any more; when it fails they keep their changes.
        /// </summary>
        public SubmitOperation SubmitChanges(Action<SubmitOperation> callback, object userState)
        {
            if (IsSubmitting)
                throw new InvalidOperationException("A SubmitChanges operation is already in progress.");
            var changeSet = EntityContainer.GetChanges();
            var operation = new SubmitOperation(changeSet, Wrap(callback), userState);
            var changed = changeSet.AddedEntities.Concat(changeSet.ModifiedEntities).Concat(changeSet.RemovedEntities).ToList();
            IsSubmitting = true;
            Task<IEnumerable<ChangeSetEntry>> submit;
            if (changeSet.IsEmpty)
                submit = Task.FromResult(Enumerable.Empty<ChangeSetEntry>());
            else if (!changeSet.AddedEntities.Concat(changeSet.ModifiedEntities).Select(e => e.ValidateForSubmit()).ToList().All(valid => valid))
                submit = Task.FromException<IEnumerable<ChangeSetEntry>>(new DomainOperationException("One or more entities are not valid.", OperationErrorStatus.ValidationFailed));
            else
                submit = Call(() => DomainClient.SubmitAsync(changeSet));
            Run(submit, "Submit operation failed", (results, error) =>
            {
                IsSubmitting = false;
                if (error == null)
                {
                    foreach (var result in results.Where(r => r.Entity != null && r.Id >= 0 && r.Id < changed.Count))
                        changed[result.Id].ApplyState(result.Entity);
                    EntityContainer.AcceptChanges();
                }
                operation.Complete(error);
            });
            return operation;
        }

        /// <summary>Drops every pending change of the EntitySets.</summary>
        public void RejectChanges()
        {
            EntityContainer.RejectChanges();
        }

        /// <summary>
        /// Waits for the DomainClient's answer and then completes the operation on the application's Dispatcher. An error
        /// is reported as a DomainOperationException whose message starts with what failed.
        /// </summary>
        private static void Run<TResult>(Task<TResult> task, string failure, Action<TResult, Exception> complete)
        {
            // The PluginHostSettings.RequestsInFlight counter exists only in this stub; RIA
            // Services' DomainContext keeps no such count. It rises when an operation starts and
            // falls once the completion is queued to the Dispatcher, which is before the
            // completion handler has run.
            Threading.Interlocked.Increment(ref PluginHostSettings.RequestsInFlight);
            task.ContinueWith(t =>
            {
                Exception error = null;
                if (t.IsFaulted || t.IsCanceled)
                {
                    var inner = t.IsFaulted ? t.Exception.GetBaseException() : new TaskCanceledException(t);
                    var status = inner is DomainOperationException ? ((DomainOperationException)inner).Status : OperationErrorStatus.ServerError;
                    error = new DomainOperationException(failure + ". " + inner.Message, status, inner);
                }
                var result = error == null ? t.Result : default(TResult);
                Deployment.Current.Dispatcher.BeginInvoke(() => complete(result, error));
                Threading.Interlocked.Decrement(ref PluginHostSettings.RequestsInFlight);
            }, TaskContinuationOptions.ExecuteSynchronously);
        }

        /// <summary>A request the DomainClient refuses at once fails the operation like one that fails later.</summary>
        private static Task<TResult> Call<TResult>(Func<Task<TResult>> request)
        {
            try
            {
                return request();
            }
            catch (Exception exception)
            {
                return Task.FromException<TResult>(exception);
            }
        }

        private static Action<OperationBase> Wrap<TOperation>(Action<TOperation> callback) where TOperation : OperationBase
        {
            if (callback == null)
                return null;
            return operation => callback((TOperation)operation);
        }
    }
}
