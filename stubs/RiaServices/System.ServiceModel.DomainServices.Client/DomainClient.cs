// Stand-in for System.ServiceModel.DomainServices.Client.DomainClient (WCF RIA Services client): what carries a
// DomainContext's queries, invoke operations and submits to the domain service. A subclass answers each request with
// a task; a failed task becomes the operation's error. Tests plug a subclass of their own in through the context's
// (DomainClient) constructor.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace System.ServiceModel.DomainServices.Client
{
    public abstract class DomainClient
    {
        /// <summary>The entities the query operation returns.</summary>
        public abstract Task<IEnumerable<Entity>> QueryAsync(EntityQuery query);

        /// <summary>The value the invoke operation returns (null for one that returns nothing).</summary>
        public abstract Task<object> InvokeAsync(InvokeArgs invokeArgs);

        /// <summary>
        /// Stores the changes; the result holds an entry (with the Id of the change) for each entity the server changed
        /// on storing, e.g. a new key, and its values are taken into the client's entity.
        /// </summary>
        public abstract Task<IEnumerable<ChangeSetEntry>> SubmitAsync(EntityChangeSet changeSet);
    }

    /// <summary>An invoke operation as the DomainContext hands it to its DomainClient.</summary>
    public sealed class InvokeArgs
    {
        public InvokeArgs(string operationName, Type returnType, IDictionary<string, object> parameters, bool hasSideEffects)
        {
            OperationName = operationName;
            ReturnType = returnType;
            Parameters = parameters;
            HasSideEffects = hasSideEffects;
        }

        public string OperationName { get; private set; }

        public Type ReturnType { get; private set; }

        public IDictionary<string, object> Parameters { get; private set; }

        public bool HasSideEffects { get; private set; }
    }
}
