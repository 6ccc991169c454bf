// Stand-in for Prism 4's EventAggregator: creates each event type on first request and returns that same object after.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                EventBase existing;
                if (!events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = new TEventType();
                    events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }
}
