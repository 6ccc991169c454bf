// Stand-in for System.ServiceModel.DomainServices.Client.WebDomainClient<TContract> (WCF RIA Services client): the
// DomainClient that reaches the domain service at a web address. No domain service answers at that address in this
// build yet, so each request fails with a DomainOperationException saying so, which the DomainContext reports
// through the operation's Error.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace System.ServiceModel.DomainServices.Client
{
    public sealed class WebDomainClient<TContract> : DomainClient where TContract : class
    {
        public WebDomainClient(Uri serviceUri)
        {
            if (serviceUri == null)
                throw new ArgumentNullException("serviceUri");
            ServiceUri = serviceUri;
        }

        public Uri ServiceUri { get; private set; }

        public override Task<IEnumerable<Entity>> QueryAsync(EntityQuery query)
        {
            return Task.FromException<IEnumerable<Entity>>(NoServer());
        }

        public override Task<object> InvokeAsync(InvokeArgs invokeArgs)
        {
            return Task.FromException<object>(NoServer());
        }

        public override Task<IEnumerable<ChangeSetEntry>> SubmitAsync(EntityChangeSet changeSet)
        {
            return Task.FromException<IEnumerable<ChangeSetEntry>>(NoServer());
        }

        private Exception NoServer()
        {
            return new DomainOperationException(string.Format("No server: no domain service answers at '{0}'.", ServiceUri), OperationErrorStatus.ServerError);
        }
    }
}
