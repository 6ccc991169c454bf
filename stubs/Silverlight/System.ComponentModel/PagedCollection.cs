// Stand-in for Silverlight's paging interfaces and arguments (System.ComponentModel): IPagedCollectionView, PageChangingEventArgs,
// and DesignerProperties (never in a designer here).
using System.Windows;

namespace System.ComponentModel
{
    public interface IPagedCollectionView
    {
        bool CanChangePage { get; }

        bool IsPageChanging { get; }

        int ItemCount { get; }

        int PageIndex { get; }

        int PageSize { get; set; }

        int TotalItemCount { get; }

        event EventHandler<EventArgs> PageChanged;

        event EventHandler<PageChangingEventArgs> PageChanging;

        bool MoveToFirstPage();

        bool MoveToLastPage();

        bool MoveToNextPage();

        bool MoveToPage(int pageIndex);

        bool MoveToPreviousPage();
    }

    public sealed class PageChangingEventArgs : CancelEventArgs
    {
        public PageChangingEventArgs(int newPageIndex)
        {
            NewPageIndex = newPageIndex;
        }

        public int NewPageIndex { get; private set; }
    }

    public static class DesignerProperties
    {
        public static readonly DependencyProperty IsInDesignModeProperty = DependencyProperty.RegisterAttached("IsInDesignMode", typeof(bool), typeof(DesignerProperties), new PropertyMetadata(false));

        public static bool IsInDesignTool { get { return false; } }

        public static bool GetIsInDesignMode(DependencyObject element) { return false; }

        /// <summary>
        /// The value is dropped, so GetIsInDesignMode still gives false afterwards, whereas
        /// Silverlight keeps it in the attached property.
        /// </summary>
        public static void SetIsInDesignMode(DependencyObject element, bool value) { }
    }
}
