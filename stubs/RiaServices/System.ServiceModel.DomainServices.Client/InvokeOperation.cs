// Stand-in for System.ServiceModel.DomainServices.Client.InvokeOperation and InvokeOperation<TValue> (WCF RIA Services client).
using System.Collections.Generic;

namespace System.ServiceModel.DomainServices.Client
{
    public class InvokeOperation : OperationBase
    {
        internal InvokeOperation(string operationName, IDictionary<string, object> parameters, Action<OperationBase> callback, object userState)
            : base(callback, userState, true)
        {
            OperationName = operationName;
            Parameters = parameters;
        }

        public string OperationName { get; private set; }

        public IDictionary<string, object> Parameters { get; private set; }

        /// <summary>The value the server returned; null until the operation completes without error.</summary>
        public object Value { get; internal set; }
    }

    public sealed class InvokeOperation<TValue> : InvokeOperation
    {
        internal InvokeOperation(string operationName, IDictionary<string, object> parameters, Action<OperationBase> callback, object userState)
            : base(operationName, parameters, callback, userState)
        {
        }

        public new TValue Value
        {
            get { return base.Value == null ? default(TValue) : (TValue)base.Value; }
        }
    }
}
