// Stand-in for the SDK's DataPager: pages the IPagedCollectionView it is given (PageIndex moves the view's page).
using System.Collections;
using System.ComponentModel;
using System.Windows;

namespace System.Windows.Controls
{
    public class DataPager : Control
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(IEnumerable), typeof(DataPager), new PropertyMetadata(null, OnSourceChanged));
        public static readonly DependencyProperty PageSizeProperty = DependencyProperty.Register("PageSize", typeof(int), typeof(DataPager), new PropertyMetadata(0, OnPageSizeChanged));
        public static readonly DependencyProperty PageIndexProperty = DependencyProperty.Register("PageIndex", typeof(int), typeof(DataPager), new PropertyMetadata(-1, OnPageIndexChanged));

        public IEnumerable Source { get { return (IEnumerable)GetValue(SourceProperty); } set { SetValue(SourceProperty, value); } }
        public int PageSize { get { return (int)GetValue(PageSizeProperty); } set { SetValue(PageSizeProperty, value); } }
        public int PageIndex { get { return (int)GetValue(PageIndexProperty); } set { SetValue(PageIndexProperty, value); } }

        public int PageCount
        {
            get
            {
                var view = Source as IPagedCollectionView;
                if (view == null || view.PageSize <= 0) return view == null ? 0 : 1;
                return Math.Max(1, (view.TotalItemCount + view.PageSize - 1) / view.PageSize);
            }
        }

        public event EventHandler<EventArgs> PageIndexChanged;

        public event EventHandler<CancelEventArgs> PageIndexChanging;

        private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pager = (DataPager)d;
            var view = e.NewValue as IPagedCollectionView;
            if (view == null) return;
            if (pager.PageSize > 0) view.PageSize = pager.PageSize;
            else pager.PageSize = view.PageSize;
            pager.SetLocal(PageIndexProperty, view.PageIndex);
        }

        private static void OnPageSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = ((DataPager)d).Source as IPagedCollectionView;
            if (view != null && view.PageSize != (int)e.NewValue) view.PageSize = (int)e.NewValue;
        }

        private static void OnPageIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var pager = (DataPager)d;
            var view = pager.Source as IPagedCollectionView;
            if (view == null) return;
            var changing = new CancelEventArgs();
            if (pager.PageIndexChanging != null) pager.PageIndexChanging(pager, changing);
            if (changing.Cancel || !view.MoveToPage((int)e.NewValue))
            {
                pager.SetLocal(PageIndexProperty, e.OldValue);
                return;
            }
            if (pager.PageIndexChanged != null) pager.PageIndexChanged(pager, EventArgs.Empty);
        }
    }
}
