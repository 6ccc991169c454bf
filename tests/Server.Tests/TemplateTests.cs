/*
 * Exercises templates against the shared server. One test shares the editor's screen as a
 * template, finds it in the store view by search text and category, and loads it back into the
 * editor. The other seeds a template in the store and starts the program with that template's id.
 * The constructor empties the store before each test and Dispose calls Run.NewProcess after it.
 * Editor waits for the content frame to show the editor, and Listed checks whether the store's
 * list holds a name.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Common.Assets.Resources;
using Common.Models;
using TeldeRex;
using TeldeRex.Dialogs;
using Screen = TeldeRex.ObjectModel.Screen;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.Tests.Shared;
using TeldeRex.View.DashboardView;
using TeldeRex.View.EditorView;
using TeldeRex.View.StoreView;
using TeldeRex.ViewModel.EditorViewModel;
using Xunit;
using static TeldeRex.Tests.Shared.ServerSite;

namespace Server.Tests
{
    /// <summary>The template jobs against the server: a screen shared as a template, the store, a template at start.</summary>
    [Collection("Server")]
    public class TemplateTests : IDisposable
    {
        private readonly ServerSite site;

        public TemplateTests(ServerSite site)
        {
            this.site = site;
            site.NewStore();
        }

        public void Dispose()
        {
            Run.NewProcess();
        }

        [Fact]
        public void AScreenSharedAsATemplateIsFoundInTheStoreByNameAndCategory_AndOpensInTheEditor()
        {
            Run.AddUser(site, "greta", "secret1").IsInformed = true;
            MainPage page = Run.Start(site, "ShowDashboard=true");
            Run.SignIn(page, "greta", "secret1");
            var dashboard = Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as DashboardMainPageView);
            Click((Button)dashboard.FindName("BackToEditor"));
            // Sharing waits until the project view model exists and has a selected item.
            Wait(() => ProjectViewModel.Instance != null && ProjectViewModel.Instance.Model.SelectedItem != null);
            var share = Run.Below<TextBlock>(Editor(page)).Single(t => t.Name == "GalleryTemplateButton");
            // The share control is a TextBlock rather than a button, so the test raises the left
            // mouse-up event on it directly at a point inside it.
            share.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
            // The export window is found among the open popups rather than under the page.
            var window = Wait(() => VisualTreeHelper.GetOpenPopups().Select(p => p.Child).OfType<ExportTemplateWindow>().FirstOrDefault());
            ((TextBox)window.FindName("TemplateName")).Text = "Login form";
            ((ComboBox)window.FindName("Category")).SelectedItem = GalleryTemplateCategory.WebParts;
            // The OK button is found by its content, since it is matched without a name.
            Click(Run.Below<Button>(window).Single(b => (string)b.Content == "OK"));
            var done = Run.Popup<NotificationChildWindow>(page);
            Assert.Equal(DialogMessageResources.SharePublicTemplateCompleteMessage, ((TextBlock)done.FindName("MessageTextBlock")).Text);
            Click((Button)done.FindName("OKButton"));
            // The server keeps the category as a number, so it is cast back before comparing.
            lock (site.Store)
                Assert.Equal(GalleryTemplateCategory.WebParts, (GalleryTemplateCategory)site.Store.Templates.Single(t => t.Name == "Login form").Category);

            // Goes from the user's home view to the template store through its Store button.
            Click(Run.Below<Button>(Run.Home(page, "greta")).Single(b => b.Name == "Store"));
            var store = Wait(() => Run.Below<StoreView>(page).FirstOrDefault());
            var list = (ListBox)store.FindName("TemplateListContainer");
            ((ComboBox)store.FindName("Category")).SelectedItem = GalleryTemplateCategory.WebParts;
            var search = (TextBox)store.FindName("SearchTextBox");
            search.Text = "login";
            // The search runs on an Enter key-up, which is raised here by hand.
            search.RaiseEvent(UIElement.KeyUpEvent, new KeyEventArgs(Key.Enter));
            Wait(() => Listed(list, "Login form"));
            ((ComboBox)store.FindName("Category")).SelectedItem = GalleryTemplateCategory.Mobile;
            // Switching to another category must drop the template, and switching back must list
            // it again. This shows the filter applies on a category change, not only on a search.
            Wait(() => !Listed(list, "Login form"));
            ((ComboBox)store.FindName("Category")).SelectedItem = GalleryTemplateCategory.WebParts;
            Wait(() => Listed(list, "Login form"));

            // Loading the template returns to the editor, which must gain a screen named like the
            // template.
            Click((Button)store.FindName("LoadTemplate"));
            Editor(page);
            Wait(() => ProjectViewModel.Instance.Model.Items.Any(s => s.Screen.Name == "Login form"));
            // A notification follows the load and is dismissed.
            Click((Button)Run.Popup<NotificationChildWindow>(page).FindName("OKButton"));
        }

        /// <summary>The editor page, once the frame shows it.</summary>
        private static EditorMainPageView Editor(MainPage page)
        {
            return Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as EditorMainPageView);
        }

        /// <summary>The store's list holds a template of this name.</summary>
        private static bool Listed(ListBox list, string name)
        {
            // The store list's items are TemplateStore objects, compared by name.
            return list.Items.Cast<TemplateStore>().Any(t => t.Name == name);
        }

        [Fact]
        public void ATemplateGivenAtStartIsInTheEditor()
        {
            lock (site.Store)
                site.Store.Templates.Add(new Template { TemplateId = 70, Name = "Checkout", Category = 2, TemplateData = new Screen { Name = "Checkout" }.ToBytes() });
            MainPage page = Run.Start(site, "TemplateGallery=70");

            Editor(page);
            // The given template must end up as a screen in the editor's project.
            Wait(() => ProjectViewModel.Instance != null && ProjectViewModel.Instance.Model.Items.Any(s => s.Screen.Name == "Checkout"));
        }
    }
}
