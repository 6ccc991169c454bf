/*
 * Holds the string keys for the editor and dashboard main page views.
 */
namespace Common.Constants
{
    public static class MainPagePagesKey
    {
        public const string EDITOR_PAGE_KEY = "EditorMainPageView";
        public const string DASHBOARTD_PAGE_KEY = "DashboardMainPageView";
    }
}
