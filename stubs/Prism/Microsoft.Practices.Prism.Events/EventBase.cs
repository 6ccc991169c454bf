// Stand-in for Prism 4's EventBase and SubscriptionToken: the subscriber list of one event.
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    public abstract class EventBase
    {
        private readonly List<KeyValuePair<SubscriptionToken, object>> subscriptions = new List<KeyValuePair<SubscriptionToken, object>>();

        protected SubscriptionToken InternalSubscribe(object subscription)
        {
            SubscriptionToken token = new SubscriptionToken();
            lock (subscriptions)
                subscriptions.Add(new KeyValuePair<SubscriptionToken, object>(token, subscription));
            return token;
        }

        /// <summary>The subscriptions at this moment, in the order they were made.</summary>
        protected List<KeyValuePair<SubscriptionToken, object>> GetSubscriptions()
        {
            lock (subscriptions)
                return new List<KeyValuePair<SubscriptionToken, object>>(subscriptions);
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (subscriptions)
                subscriptions.RemoveAll(s => s.Key == token);
        }
    }

    public class SubscriptionToken
    {
    }
}
