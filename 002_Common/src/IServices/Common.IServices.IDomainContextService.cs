/*
 * Exposes a shared TeldeRexDomainContext, a SubmitChanges call that reports through a
 * SubmitOperation callback, and a completion event.
 */
using System;
using System.ServiceModel.DomainServices.Client;
using TeldeRex.RIA.Services.Web;

namespace Common.IServices
{
    public interface IDomainContextService
    {
        TeldeRexDomainContext Ctx { get; }

        event EventHandler SubmitChangesComplete;

        void SubmitChanges(object sender, Action<SubmitOperation> callback);
    }
}
