// Stand-in for Silverlight's IsolatedStorageSettings: a key/value store kept in a file of the application's isolated store
// and written by Save.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using System.Xml;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings : IDictionary<string, object>, IDictionary
    {
        private const string FileName = "__LocalSettings";
        private static IsolatedStorageSettings application;
        private static IsolatedStorageSettings site;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private IsolatedStorageSettings()
        {
            Load();
        }

        public static IsolatedStorageSettings ApplicationSettings { get { return application ?? (application = new IsolatedStorageSettings()); } }

        /// <summary>
        /// Gives the very same object as ApplicationSettings, so site and application keys share
        /// one dictionary and one file, unlike Silverlight, which keeps site settings in a separate
        /// store for the whole site.
        /// </summary>
        public static IsolatedStorageSettings SiteSettings { get { return site ?? (site = ApplicationSettings); } }

        public object this[string key]
        {
            get
            {
                object v;
                if (!values.TryGetValue(key, out v)) throw new KeyNotFoundException(key);
                return v;
            }
            set { values[key] = value; }
        }

        public int Count { get { return values.Count; } }

        public ICollection<string> Keys { get { return values.Keys; } }

        public ICollection<object> Values { get { return values.Values; } }

        public void Add(string key, object value) { values.Add(key, value); }

        public bool Contains(string key) { return values.ContainsKey(key); }

        public bool ContainsKey(string key) { return values.ContainsKey(key); }

        public bool Remove(string key) { return values.Remove(key); }

        public void Clear() { values.Clear(); }

        public bool TryGetValue<T>(string key, out T value)
        {
            object v;
            if (values.TryGetValue(key, out v) && v is T)
            {
                value = (T)v;
                return true;
            }
            value = default(T);
            return false;
        }

        bool IDictionary<string, object>.TryGetValue(string key, out object value) { return values.TryGetValue(key, out value); }

        /// <summary>Writes all settings to the store file (values of types the data-contract serializer can write).</summary>
        public void Save()
        {
            var known = new List<Type>();
            foreach (object v in values.Values) if (v != null && !known.Contains(v.GetType())) known.Add(v.GetType());
            var serializer = new DataContractSerializer(typeof(Dictionary<string, object>), known);
            using (Stream s = Open(FileMode.Create))
            {
                serializer.WriteObject(s, values);
            }
            using (Stream s = Open(FileMode.Create, FileName + ".types"))
            using (var w = new StreamWriter(s))
            {
                foreach (Type t in known) w.WriteLine(t.AssemblyQualifiedName);
            }
        }

        private void Load()
        {
            try
            {
                var known = new List<Type>();
                using (Stream s = Open(FileMode.Open, FileName + ".types"))
                using (var r = new StreamReader(s))
                {
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        Type t = Type.GetType(line, false);
                        if (t != null) known.Add(t);
                    }
                }
                using (Stream s = Open(FileMode.Open))
                {
                    var read = (Dictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>), known).ReadObject(s);
                    foreach (var pair in read) values[pair.Key] = pair.Value;
                }
            }
            catch (FileNotFoundException)
            {
            }
            catch (IsolatedStorageException)
            {
            }
            catch (SerializationException)
            {
            }
            catch (XmlException)
            {
            }
        }

        private static Stream Open(FileMode mode, string name = FileName)
        {
            IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication();
            if (mode == FileMode.Open && !store.FileExists(name)) throw new FileNotFoundException(name);
            return store.OpenFile(name, mode, mode == FileMode.Open ? FileAccess.Read : FileAccess.Write);
        }

        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) { values.Add(item.Key, item.Value); }
        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item) { return ((ICollection<KeyValuePair<string, object>>)values).Contains(item); }
        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int index) { ((ICollection<KeyValuePair<string, object>>)values).CopyTo(array, index); }
        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item) { return values.Remove(item.Key); }
        bool ICollection<KeyValuePair<string, object>>.IsReadOnly { get { return false; } }
        IEnumerator<KeyValuePair<string, object>> IEnumerable<KeyValuePair<string, object>>.GetEnumerator() { return values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return values.GetEnumerator(); }
        object IDictionary.this[object key] { get { return this[(string)key]; } set { this[(string)key] = value; } }
        ICollection IDictionary.Keys { get { return values.Keys; } }
        ICollection IDictionary.Values { get { return values.Values; } }
        bool IDictionary.IsReadOnly { get { return false; } }
        bool IDictionary.IsFixedSize { get { return false; } }
        void IDictionary.Add(object key, object value) { Add((string)key, value); }
        bool IDictionary.Contains(object key) { return key is string && Contains((string)key); }
        IDictionaryEnumerator IDictionary.GetEnumerator() { return ((IDictionary)values).GetEnumerator(); }
        void IDictionary.Remove(object key) { Remove((string)key); }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)values).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return values; } }
    }
}
