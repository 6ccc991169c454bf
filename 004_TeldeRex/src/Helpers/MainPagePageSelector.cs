using Common.Constants;
using Common.IServices;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Shows one of the two main pages (the editor or the dashboard) in the main page's frame.
    /// </summary>
    public static class MainPagePageSelector
    {
        /// <summary>
        /// The frame is navigated to the page's key, which MockupPageResourceContentLoader loads.
        /// None leaves the current page.
        /// </summary>
        public static void SelectPage(MockupPages page)
        {
            string pageKey = GetPageKey(page);

            if (pageKey != null)
            {
                ServiceLocator.Current.GetInstance<INavigationService>().Navigate(pageKey);
            }
        }

        private static string GetPageKey(MockupPages page)
        {
            switch (page)
            {
                case MockupPages.Dashboard:
                case MockupPages.DesktopDashboard:
                case MockupPages.Home:
                    return MainPagePagesKey.DASHBOARTD_PAGE_KEY;
                case MockupPages.None:
                    return null;
                default:
                    return MainPagePagesKey.EDITOR_PAGE_KEY;
            }
        }
    }
}
