using Microsoft.Practices.Prism.Events;

namespace Common.Communication
{
    // Класс для доступа к евентам Prism
    public class Messenger{
        #region Data

        private static IEventAggregator _current;

        #endregion

        // Текущий Eventaggregator
        public static IEventAggregator Current{
            // Created on first access without a lock; every caller shares this one aggregator.
            get { return _current ??(_current = new EventAggregator()); }
        }
    }
}
