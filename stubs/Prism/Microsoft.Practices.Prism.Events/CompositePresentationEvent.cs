// Stand-in for Prism 4's CompositePresentationEvent<TPayload>: Publish hands the payload to every subscriber,
// at once on the publishing thread (Prism's default ThreadOption.PublisherThread).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.Prism.Events
{
    public class CompositePresentationEvent<TPayload> : EventBase
    {
        /// <param name="keepSubscriberReferenceAlive">When false, the event holds the subscriber's target only
        /// weakly, and drops the subscription once the target has been collected.</param>
        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            if (keepSubscriberReferenceAlive || action.Target == null)
                return InternalSubscribe(action);
            return InternalSubscribe(new KeyValuePair<WeakReference, MethodInfo>(new WeakReference(action.Target), action.Method));
        }

        public void Publish(TPayload payload)
        {
            foreach (KeyValuePair<SubscriptionToken, object> subscription in GetSubscriptions())
            {
                Action<TPayload> action = subscription.Value as Action<TPayload>;
                if (action != null)
                {
                    action(payload);
                    continue;
                }
                KeyValuePair<WeakReference, MethodInfo> weak = (KeyValuePair<WeakReference, MethodInfo>)subscription.Value;
                object target = weak.Key.Target;
                if (target == null)
                    Unsubscribe(subscription.Key);
                else
                    ((Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), target, weak.Value))(payload);
            }
        }
    }
}
