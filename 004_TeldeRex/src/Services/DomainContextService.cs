/*
 * Wraps one domain context and serializes its submits. Callers may queue a callback, and a call
 * made while a submit is running only sets a flag asking for another submit. When a submit
 * completes, the completion handler runs every queued callback whose key is no later than that
 * submit's timestamp. It then either starts the flagged submit or raises SubmitChangesComplete.
 * The callback dictionary and the resubmit flag are shared state between SubmitChanges and
 * OnSubmitChangesCallBack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.IServices;
using TeldeRex.RIA.Services.Web;
using NLog;

namespace TeldeRex.Services
{
    public class DomainContextService : IDomainContextService
    {
        #region Fields

        private static readonly NLog.Logger LOGGER = LogManager.GetCurrentClassLogger();

        private readonly TeldeRexDomainContext _dc;

        /// <summary>
        /// Pending callbacks keyed by the time they were queued; the UserState timestamp of a
        /// submit decides which of them that submit completes.
        /// </summary>
        private readonly Dictionary<DateTime, Action<System.ServiceModel.DomainServices.Client.SubmitOperation>> _callbacks;
        /// <summary>
        /// Set when SubmitChanges is called during a running submit, so the completion handler
        /// starts one more submit instead of dropping the request.
        /// </summary>
        private bool _submitAgain;

        #endregion

        #region Properties

        public TeldeRexDomainContext Ctx
        {
            get { return _dc; }
        }

        #endregion

        #region Events

        private EventHandler _submitChangesComplete;

        public event EventHandler SubmitChangesComplete
        {
            // Compare-and-swap loop: the combined delegate is stored only if the field still holds
            // the value it was built from, otherwise it retries with the newer value so concurrent
            // subscriptions are not lost.
            add
            {
                var original = _submitChangesComplete;
                EventHandler current;
                do
                {
                    current = original;
                    var afterAdd = (EventHandler)Delegate.Combine(current, value);
                    original = System.Threading.Interlocked.CompareExchange(
                        ref _submitChangesComplete,
                        afterAdd,
                        current);
                } while (original != current);
            }
            // Same retry loop as add, using Delegate.Remove.
            remove
            {
                var original = _submitChangesComplete;
                EventHandler current;
                do
                {
                    current = original;
                    var afterRemove = (EventHandler)Delegate.Remove(current, value);
                    original = System.Threading.Interlocked.CompareExchange(
                        ref _submitChangesComplete,
                        afterRemove,
                        current);
                } while (original != current);
            }
        }

        #endregion

        #region Constructor

        public DomainContextService()
        {
            _callbacks = new Dictionary<DateTime, Action<System.ServiceModel.DomainServices.Client.SubmitOperation>>();
            _dc = new TeldeRexDomainContext();
        }

        #endregion

        #region Methods

        /// <summary>
        /// when using post method, the datajservice will not send it over the wire unless there is a submit change
        /// that is why i call this method
        /// </summary>
        public void SubmitChanges(object sender, Action<System.ServiceModel.DomainServices.Client.SubmitOperation> callback)
        {
            try
            {
                if (callback != null && sender != null)
                {
                    // Callbacks are keyed by DateTime.Now, moved on by a tick while the key is
                    // taken so each stays unique. A callback without a sender is never queued.
                    var key = DateTime.Now;
                    while (_callbacks.ContainsKey(key))
                    {
                        key = key.AddTicks(1);
                    }
                    _callbacks.Add(key, callback);
                }

                // While a submit runs, the request is only recorded; the callback queued above
                // stays for the follow-up submit.
                if (Ctx.IsSubmitting)
                {
                    _submitAgain = true;
                    return;
                }
                _submitAgain = false;
                // UserState is the latest of now and all queued keys, so a key pushed ahead by
                // ticks still falls at or before it. Example: keys T and T+1 tick with Now equal
                // to T give T+1 tick.
                Ctx.SubmitChanges(OnSubmitChangesCallBack, new[] { DateTime.Now }.Concat(_callbacks.Keys).Max());
            }
            catch (Exception ex)
            {
                LOGGER.InfoException("[DomainContextService:SubmitChanges]", ex);
                // Logged, then rethrown so the caller still sees the failure.
                throw;
            }
        }

        /// <summary>
        /// Runs even when the submit failed; callbacks receive the operation, error included.
        /// </summary>
        private void OnSubmitChangesCallBack(System.ServiceModel.DomainServices.Client.SubmitOperation submitOperation)
        {
            if (submitOperation.HasError)
            {
                LOGGER.InfoException("[OnSubmitChangesCallBack]", submitOperation.Error);
            }
            try
            {

                // ToList takes a snapshot, so the dictionary can be changed while these callbacks
                // run.
                var calls = _callbacks.Where(c => c.Key <= (DateTime)submitOperation.UserState).ToList();
                if (calls.Any())
                {
                    var toRemove = new List<DateTime>();
                    for (var i = 0; i < calls.Count(); i++)
                    {
                        // If a callback throws, the loop stops and the catch below logs it. No key
                        // of this batch is removed, so these callbacks match again on the next
                        // completed submit, and the resubmit and the event are skipped.
                        calls[i].Value(submitOperation);
                        toRemove.Add(calls[i].Key);
                    }

                    // remove callbacks that have been invoked
                    if (toRemove.Any())
                    {
                        foreach (var key in toRemove)
                        {
                            _callbacks.Remove(key);
                        }
                        toRemove.Clear();
                    }
                }

                // A pending resubmit replaces the completion event, so SubmitChangesComplete fires
                // only after a submit that no later request superseded.
                if (_submitAgain)
                {
                    SubmitChanges(null, null);
                    return;
                }

                if (_submitChangesComplete != null)
                {
                    _submitChangesComplete(this, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                LOGGER.InfoException("[OnSubmitChangesCallBack]", e);
            }
        }
        #endregion
    }
}
