using System.Collections.Generic;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Keeps data already fetched from the server (project data, template previews) by its id, so it is
    /// not asked for again.
    /// </summary>
    public class DataCache<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _items = new Dictionary<TKey, TValue>();

        /// <summary>
        /// A value added again under the same key replaces the one kept before.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            _items[key] = value;
        }

        public bool TryGetPreview(TKey key, out TValue value)
        {
            return _items.TryGetValue(key, out value);
        }
    }
}
