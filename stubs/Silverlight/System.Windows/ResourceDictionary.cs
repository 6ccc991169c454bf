// Stand-in for Silverlight's ResourceDictionary: keyed resources with merged dictionaries, and the lookup up the element tree.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Markup;

namespace System.Windows
{
    public class ResourceDictionary : DependencyObject, IDictionary<object, object>, IDictionary
    {
        private readonly Dictionary<object, object> items = new Dictionary<object, object>();
        private PresentationFrameworkCollection<ResourceDictionary> merged;
        private Uri source;

        public PresentationFrameworkCollection<ResourceDictionary> MergedDictionaries { get { return merged ?? (merged = new PresentationFrameworkCollection<ResourceDictionary>()); } }

        /// <summary>Setting Source loads the XAML dictionary the pack URI names into this one.</summary>
        public Uri Source
        {
            get { return source; }
            set
            {
                source = value;
                if (value != null) XamlLoader.LoadInto(this, value);
            }
        }

        public object this[object key]
        {
            get
            {
                object value;
                return TryFind(key, out value) ? value : null;
            }
            set { items[key] = value; }
        }

        internal bool TryFind(object key, out object value)
        {
            if (key != null && items.TryGetValue(key, out value)) return true;
            if (merged != null)
            {
                for (int i = merged.Count - 1; i >= 0; i--)
                {
                    if (merged[i].TryFind(key, out value)) return true;
                }
            }
            value = null;
            return false;
        }

        public bool Contains(object key)
        {
            object value;
            return TryFind(key, out value);
        }

        public void Add(object key, object value)
        {
            if (items.ContainsKey(key)) throw new ArgumentException("An item with the same key has already been added.");
            items.Add(key, value);
        }

        public bool Remove(object key)
        {
            return items.Remove(key);
        }

        void IDictionary.Remove(object key)
        {
            items.Remove(key);
        }

        public void Clear()
        {
            items.Clear();
        }

        public int Count { get { return items.Count; } }

        public ICollection<object> Keys { get { return items.Keys; } }

        public ICollection<object> Values { get { return items.Values; } }

        public bool ContainsKey(object key)
        {
            return items.ContainsKey(key);
        }

        public bool TryGetValue(object key, out object value)
        {
            return TryFind(key, out value);
        }

        void ICollection<KeyValuePair<object, object>>.Add(KeyValuePair<object, object> item) { Add(item.Key, item.Value); }
        bool ICollection<KeyValuePair<object, object>>.Contains(KeyValuePair<object, object> item) { return ((ICollection<KeyValuePair<object, object>>)items).Contains(item); }
        void ICollection<KeyValuePair<object, object>>.CopyTo(KeyValuePair<object, object>[] array, int index) { ((ICollection<KeyValuePair<object, object>>)items).CopyTo(array, index); }
        bool ICollection<KeyValuePair<object, object>>.Remove(KeyValuePair<object, object> item) { return items.Remove(item.Key); }
        public bool IsReadOnly { get { return false; } }
        public IEnumerator<KeyValuePair<object, object>> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
        IDictionaryEnumerator IDictionary.GetEnumerator() { return ((IDictionary)items).GetEnumerator(); }
        bool IDictionary.IsFixedSize { get { return false; } }
        ICollection IDictionary.Keys { get { return items.Keys; } }
        ICollection IDictionary.Values { get { return items.Values; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return items; } }
    }

    /// <summary>Finds a resource by key from an element up its parents, then in the application's resources.</summary>
    internal static class ResourceLookup
    {
        public static object Find(DependencyObject start, object key)
        {
            object value;
            for (DependencyObject d = start; d != null; d = Up(d))
            {
                var fe = d as FrameworkElement;
                if (fe != null && fe.Resources.TryFind(key, out value)) return value;
            }
            Application app = Application.Current;
            if (app != null && app.Resources.TryFind(key, out value)) return value;
            return null;
        }

        private static DependencyObject Up(DependencyObject d)
        {
            var fe = d as FrameworkElement;
            if (fe != null) return fe.Parent ?? (DependencyObject)fe.VisualParent ?? fe.TemplatedParent;
            var ui = d as UIElement;
            return ui != null ? ui.VisualParent : d.InheritanceParent;
        }
    }
}
