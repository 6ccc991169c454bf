namespace TeldeRex.ViewModel.DashboardViewModel
{
    /// <summary>
    /// Log texts of the profile page.
    /// </summary>
    public static class ResourceKeys
    {
        public const string PageProfileLoadInfo = "Profile page loaded";
        public const string DebugChangePasswordInfo = "Change password";
    }
}
