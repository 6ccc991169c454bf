// Stand-in for Silverlight's PresentationFrameworkCollection<T>: a list that tells its owner of items added and removed.
using System.Collections.ObjectModel;

namespace System.Windows
{
    public class PresentationFrameworkCollection<T> : Collection<T>
    {
        internal Action<T> Added;
        internal Action<T> Removed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (Added != null) Added(item);
        }

        protected override void SetItem(int index, T item)
        {
            T old = this[index];
            base.SetItem(index, item);
            if (Removed != null) Removed(old);
            if (Added != null) Added(item);
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            if (Removed != null) Removed(old);
        }

        protected override void ClearItems()
        {
            T[] old = new T[Count];
            CopyTo(old, 0);
            base.ClearItems();
            if (Removed != null) foreach (T item in old) Removed(item);
        }
    }
}
