using System.Linq;
using TeldeRex.ViewModel.EditorViewModel;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Walks the screens of the project one by one: while ClickAllScreenStarted is set, each
    /// screen view that has loaded calls ClickCurrentScreenFinish, which selects the next screen;
    /// after the last screen the walk ends.
    /// </summary>
    public static class ScreensClikerHelper
    {
        public static bool ClickAllScreenStarted { get; set; }

        public static void ClickCurrentScreenFinish()
        {
            if (!ClickAllScreenStarted || ProjectViewModel.Instance == null)
            {
                return;
            }

            var screens = ProjectViewModel.Instance.Model;
            int next = screens.Items.IndexOf(screens.SelectedItem) + 1;
            if (next <= 0 || next >= screens.Items.Count)
            {
                ClickAllScreenStarted = false;
                return;
            }

            screens.SelectedItem = screens.Items[next];
        }
    }
}
