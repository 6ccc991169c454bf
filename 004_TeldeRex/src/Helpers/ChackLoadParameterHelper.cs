using Common.StaticInformation;
using TeldeRex.ObjectModel.ProjectEnums;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Picks what the application does at start from the parameters the page gave it.
    /// </summary>
    public static class ChackLoadParameterHelper
    {
        /// <summary>
        /// A gallery template is loaded first, then a shared project template; without either,
        /// ShowDashboard opens the dashboard, and otherwise the previous session is loaded.
        /// </summary>
        public static InicializeAction ChackLoadParameter()
        {
            if (!string.IsNullOrEmpty(InicializeParameters.GallertTemplate))
            {
                return InicializeAction.LoadSource;
            }

            if (!string.IsNullOrEmpty(InicializeParameters.ProjectTemplate))
            {
                return InicializeAction.LoadTemplate;
            }

            return InicializeParameters.ShowDashboard ? InicializeAction.OpenProjectEditor : InicializeAction.None;
        }
    }
}
