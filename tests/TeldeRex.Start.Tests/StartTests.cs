using System.IO;
using System.Windows;
using System.Windows.Controls;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.View.EditorView;
using Xunit;

namespace TeldeRex.Start.Tests
{
    /// <summary>
    /// Starts the application the way README's start command does (PluginHost), once on a host the App lists and once
    /// on a host it does not.
    /// </summary>
    public class StartTests
    {
        private static string Start(params string[] args)
        {
            var output = new StringWriter();
            Assert.Equal(0, PluginHost.Program.Run(args, output));
            return output.ToString();
        }

        [Fact]
        public void ListedHostShowsTheShellWhichOpensTheDashboardTheInitParamsAskFor()
        {
            string output = Start("source=http://localhost/ClientBin/TeldeRex.xap", "ShowDashboard=true", "seconds=1");

            var shell = Assert.IsType<MainPage>(System.Windows.Application.Current.RootVisual);
            var frame = (Frame)shell.FindName("ContentFrame");
            // The page-loaded path took ShowDashboard to the dashboard; with no signed-in session the dashboard sends the
            // user back to the editor page and asks for sign-in, as in the browser.
            Assert.True(frame.CanGoBack);
            Assert.IsType<EditorMainPageView>(frame.Content);
            var popup = (ContentControl)shell.FindName("CustomPopup");
            Assert.Equal(Visibility.Visible, popup.Visibility);
            Assert.IsType<SignInDialog>(popup.Content);
            Assert.Contains("Root visual: TeldeRex.MainPage", output);
            Assert.Contains("Page shown: TeldeRex.View.EditorView.EditorMainPageView (EditorMainPageView)", output);
        }

        [Fact]
        public void UnlistedHostGetsTheWarningPage()
        {
            string output = Start("source=http://designer.example.org/ClientBin/TeldeRex.xap", "seconds=0.2");

            Assert.IsType<WarningPage>(System.Windows.Application.Current.RootVisual);
            Assert.Contains("Root visual: TeldeRex.WarningPage", output);
            Assert.Contains("Page shown: none", output);
        }
    }
}
