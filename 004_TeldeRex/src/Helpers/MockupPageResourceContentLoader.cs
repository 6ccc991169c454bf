using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Navigation;
using Common.Constants;
using TeldeRex.View.DashboardView;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Content loader of the main page's frame. The address is the page's key (MainPagePagesKey);
    /// each page is made on its first visit, with its view model from MainPageViewModel, and kept,
    /// so the editor and the dashboard keep their state when the user goes from one to the other.
    /// </summary>
    public class MockupPageResourceContentLoader : INavigationContentLoader
    {
        private readonly Dictionary<string, Func<object>> pageFactories = new Dictionary<string, Func<object>>
        {
            { MainPagePagesKey.EDITOR_PAGE_KEY, () => new EditorMainPageView { DataContext = MainPageViewModel.Instance.EditorMainPageViewModel } },
            { MainPagePagesKey.DASHBOARTD_PAGE_KEY, () => new DashboardMainPageView { DataContext = MainPageViewModel.Instance.DashboardMainPageViewModel } }
        };

        private readonly Dictionary<string, object> pages = new Dictionary<string, object>();

        public bool CanLoad(Uri targetUri, Uri currentUri)
        {
            return pageFactories.ContainsKey(GetPageKey(targetUri));
        }

        /// <summary>
        /// The page is loaded at once; the result is already complete when it is returned.
        /// </summary>
        public IAsyncResult BeginLoad(Uri targetUri, Uri currentUri, AsyncCallback userCallback, object asyncState)
        {
            var result = new PageLoadResult(GetPage(GetPageKey(targetUri)), asyncState);

            if (userCallback != null)
            {
                userCallback(result);
            }

            return result;
        }

        public void CancelLoad(IAsyncResult asyncResult)
        {
        }

        public LoadResult EndLoad(IAsyncResult asyncResult)
        {
            return new LoadResult(((PageLoadResult)asyncResult).Page);
        }

        private object GetPage(string pageKey)
        {
            object page;

            if (!pages.TryGetValue(pageKey, out page))
            {
                page = pageFactories[pageKey]();
                pages.Add(pageKey, page);
            }

            return page;
        }

        private static string GetPageKey(Uri uri)
        {
            return uri.OriginalString.Trim('/');
        }

        private class PageLoadResult : IAsyncResult
        {
            private readonly ManualResetEvent completed = new ManualResetEvent(true);

            public PageLoadResult(object page, object asyncState)
            {
                Page = page;
                AsyncState = asyncState;
            }

            public object Page { get; private set; }

            public object AsyncState { get; private set; }

            public WaitHandle AsyncWaitHandle
            {
                get { return completed; }
            }

            public bool CompletedSynchronously
            {
                get { return true; }
            }

            public bool IsCompleted
            {
                get { return true; }
            }
        }
    }
}
