namespace TeldeRex.ViewModel
{
    /// <summary>
    /// Component names of the usage statistics.
    /// </summary>
    public static class ComponentName
    {
        public const string TeldeRexMainPage = "MainPage";
    }
}
