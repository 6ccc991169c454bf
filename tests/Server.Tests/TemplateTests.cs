using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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
using TeldeRex.View.StoreView;
using TeldeRex.ViewModel.EditorViewModel;
using Xunit;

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
            Run.Idle();
        }

        [Fact]
        public void G2_G3_AScreenSharedAsATemplateIsFoundInTheStoreByNameAndCategory_AndOpensInTheEditor()
        {
            Run.AddUser(site, "greta", "secret1").IsInformed = true;
            MainPage page = site.Start("ShowDashboard=true");
            Run.SignIn(page, "greta", "secret1");
            var dashboard = ServerSite.Wait(() => ((ContentControl)page.FindName("ContentFrame")).Content as DashboardMainPageView);
            ServerSite.Click((Button)dashboard.FindName("BackToEditor"));
            ServerSite.Wait(() => ProjectViewModel.Instance != null && ProjectViewModel.Instance.Model.SelectedItem != null);
            var share = Run.Below<TextBlock>(Run.Editor(page)).Single(t => t.Name == "GalleryTemplateButton");
            share.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
            var window = Run.Window<ExportTemplateWindow>();
            ((TextBox)window.FindName("TemplateName")).Text = "Login form";
            ((ComboBox)window.FindName("Category")).SelectedItem = GalleryTemplateCategory.WebParts;
            ServerSite.Click(Run.Below<Button>(window).Single(b => (string)b.Content == "OK"));
            var done = Run.Popup<NotificationChildWindow>(page);
            Assert.Equal(DialogMessageResources.SharePublicTemplateCompleteMessage, ((TextBlock)done.FindName("MessageTextBlock")).Text);
            ServerSite.Click((Button)done.FindName("OKButton"));
            lock (site.Store)
                Assert.Equal(GalleryTemplateCategory.WebParts, (GalleryTemplateCategory)site.Store.Templates.Single(t => t.Name == "Login form").Category);

            ServerSite.Click(Run.Below<Button>(Run.Home(page, "greta")).Single(b => b.Name == "Store"));
            var store = ServerSite.Wait(() => Run.Below<StoreView>(page).FirstOrDefault());
            var list = (ListBox)store.FindName("TemplateListContainer");
            ((ComboBox)store.FindName("Category")).SelectedItem = GalleryTemplateCategory.WebParts;
            var search = (TextBox)store.FindName("SearchTextBox");
            search.Text = "login";
            search.RaiseEvent(UIElement.KeyUpEvent, new KeyEventArgs(Key.Enter));
            ServerSite.Wait(() => Listed(list, "Login form"));
            ((ComboBox)store.FindName("Category")).SelectedItem = GalleryTemplateCategory.Mobile;
            ServerSite.Wait(() => !Listed(list, "Login form"));
            ((ComboBox)store.FindName("Category")).SelectedItem = GalleryTemplateCategory.WebParts;
            ServerSite.Wait(() => Listed(list, "Login form"));

            ServerSite.Click((Button)store.FindName("LoadTemplate"));
            Run.Editor(page);
            ServerSite.Wait(() => ProjectViewModel.Instance.Model.Items.Any(s => s.Screen.Name == "Login form"));
            ServerSite.Click((Button)Run.Popup<NotificationChildWindow>(page).FindName("OKButton"));
        }

        /// <summary>The store's list holds a template of this name.</summary>
        private static bool Listed(ListBox list, string name)
        {
            return list.Items.Cast<TemplateStore>().Any(t => t.Name == name);
        }

        [Fact]
        public void F6_ATemplateGivenAtStartIsInTheEditor()
        {
            lock (site.Store)
                site.Store.Templates.Add(new Template { TemplateId = 70, Name = "Checkout", Category = 2, TemplateData = new Screen { Name = "Checkout" }.ToBytes() });
            MainPage page = site.Start("TemplateGallery=70");

            Run.Editor(page);
            ServerSite.Wait(() => ProjectViewModel.Instance != null && ProjectViewModel.Instance.Model.Items.Any(s => s.Screen.Name == "Checkout"));
        }
    }
}
