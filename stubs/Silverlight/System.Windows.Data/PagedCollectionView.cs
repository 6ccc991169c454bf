// Stand-in for the SDK's PagedCollectionView: a view on a collection that shows one page at a time (Filter applied, PageChanging
// may cancel a move), following the source's changes when it is observable.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace System.Windows.Data
{
    /// <summary>
    /// Only paging and filtering are kept here; the SDK class also implements ICollectionView, with
    /// sorting, grouping, a current item and editing, none of which exist in this stub.
    /// </summary>
    public sealed class PagedCollectionView : IPagedCollectionView, IEnumerable, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly IEnumerable source;
        private int pageSize;
        private int pageIndex;
        private Predicate<object> filter;

        public PagedCollectionView(IEnumerable source)
        {
            if (source == null) throw new ArgumentNullException("source");
            this.source = source;
            var observable = source as INotifyCollectionChanged;
            if (observable != null) observable.CollectionChanged += (s, e) => Refresh();
        }

        public IEnumerable SourceCollection { get { return source; } }

        public Predicate<object> Filter { get { return filter; } set { filter = value; Refresh(); } }

        public bool CanFilter { get { return true; } }

        public bool CanChangePage { get { return pageSize > 0; } }

        public bool IsPageChanging { get; private set; }

        public int PageIndex { get { return pageIndex; } }

        public int PageSize
        {
            get { return pageSize; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("value");
                pageSize = value;
                pageIndex = 0;
                Refresh();
            }
        }

        /// <summary>The items after filtering (all pages).</summary>
        public int TotalItemCount { get { return Filtered().Count(); } }

        /// <summary>The items shown on the current page.</summary>
        public int ItemCount { get { return Page().Count(); } }

        public int Count { get { return ItemCount; } }

        public bool IsEmpty { get { return ItemCount == 0; } }

        public event EventHandler<EventArgs> PageChanged;

        public event EventHandler<PageChangingEventArgs> PageChanging;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool MoveToFirstPage() { return MoveToPage(0); }

        public bool MoveToLastPage() { return MoveToPage(LastPage()); }

        public bool MoveToNextPage() { return MoveToPage(pageIndex + 1); }

        public bool MoveToPreviousPage() { return MoveToPage(pageIndex - 1); }

        public bool MoveToPage(int index)
        {
            if (index < 0 || index > LastPage() || (pageSize == 0 && index != 0)) return false;
            if (index == pageIndex) return true;
            var args = new PageChangingEventArgs(index);
            IsPageChanging = true;
            try
            {
                if (PageChanging != null) PageChanging(this, args);
            }
            finally
            {
                IsPageChanging = false;
            }
            if (args.Cancel) return false;
            pageIndex = index;
            Changed("PageIndex");
            if (PageChanged != null) PageChanged(this, EventArgs.Empty);
            return true;
        }

        public void Refresh()
        {
            if (pageIndex > LastPage()) pageIndex = LastPage();
            Changed("ItemCount");
        }

        public IEnumerator GetEnumerator()
        {
            return Page().GetEnumerator();
        }

        private int LastPage()
        {
            return pageSize <= 0 ? 0 : Math.Max(0, (TotalItemCount + pageSize - 1) / pageSize - 1);
        }

        private IEnumerable<object> Filtered()
        {
            return source.Cast<object>().Where(o => filter == null || filter(o));
        }

        private IEnumerable<object> Page()
        {
            return pageSize <= 0 ? Filtered() : Filtered().Skip(pageIndex * pageSize).Take(pageSize);
        }

        private void Changed(string property)
        {
            if (CollectionChanged != null) CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
