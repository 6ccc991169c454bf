using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Controls;
using TeldeRex.Dialogs;
using TeldeRex.LocalControls;
using TeldeRex.Misc;
using TeldeRex.Models;
using TeldeRex.Models.PaymentValidation;
using TeldeRex.Services;
using TeldeRex.ValueEditors;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.EditorViewModel;
using VELDATIX.Controls;
using Xunit;
using ButtonBase = System.Windows.Controls.Primitives.ButtonBase;
using FontStyles = TeldeRex.ObjectModel.FontStyles;
using ModelButton = TeldeRex.ObjectModel.Button;
using ModelLabel = TeldeRex.ObjectModel.Label;

namespace TeldeRex.Editor.Tests
{
    /// <summary>
    /// The editor page as the frame shows it: the services the bootstrapper registers, the page with the
    /// EditorMainPageViewModel as DataContext put on the plug-in's root, and the empty project loaded.
    /// </summary>
    public sealed class EditorFixture
    {
        public EditorFixture()
        {
            new Application();
            // The services the bootstrapper registers.
            TeldeRex.Tests.Shared.BootstrapperServices.Register();
            Messenger.Current.GetEvent<ShowPopupEvent>().Subscribe(popup => Popups.Add(popup), true);

            // A signed-in user's plan sets the screen limit.
            UserInformation.CurrentUserModel.MaxScreensInProject = 10;
            Page = new EditorMainPageView { DataContext = new EditorMainPageViewModel() };
            Application.Current.RootVisual = Page;
            ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadEmptyProject();
            Pump();
        }

        public EditorMainPageView Page { get; private set; }

        public List<FrameworkElement> Popups { get; } = new List<FrameworkElement>();

        public ScreensViewModel Screens
        {
            get { return ProjectViewModel.Instance.Model; }
        }

        public static void Pump()
        {
            Deployment.Current.Dispatcher.ProcessQueue();
        }
    }

    public class EditorTests : IClassFixture<EditorFixture>
    {
        private readonly EditorFixture editor;

        public EditorTests(EditorFixture editor)
        {
            this.editor = editor;
        }

        private ScreenViewModel Screen
        {
            get { return editor.Screens.SelectedItem; }
        }

        private static void Click(UIElement element)
        {
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
            element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
        }

        private static IEnumerable<DependencyObject> Descendants(DependencyObject element)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                yield return child;
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        private void AddFromToolbox(string typeName)
        {
            var tools = (Tools)editor.Page.FindName("Tools");
            var all = (FishMenu)tools.FindName("all");
            var item = all.Items.Cast<ResourceItem>().Single(i => i.TypeName == typeName);
            Click((UIElement)all.ItemContainerGenerator.ContainerFromItem(item));
        }

        [Fact]
        public void Control_added_from_the_toolbox_lands_on_the_selected_screen_and_undo_removes_it()
        {
            Assert.True(((EditorMainPageViewModel)editor.Page.DataContext).Initialized.IsCompleted);
            int before = Screen.Controls.Count;

            AddFromToolbox("Button");

            var added = Screen.Controls.Last().UIControl;
            Assert.Equal(before + 1, Screen.Controls.Count);
            Assert.IsType<ModelButton>(added);
            Assert.Contains(added, Screen.Screen.Controls);
            var canvas = (FrameworkElement)editor.Page.SelectedScreen.FindName("ScreenHolder");
            Assert.Same(Screen, canvas.DataContext);
            Assert.Contains(Screen.Controls.Last(), Descendants(canvas));

            Screen.UndoCommand.Execute(null);

            Assert.Equal(before, Screen.Controls.Count);
            Assert.DoesNotContain(added, Screen.Screen.Controls);
        }

        [Fact]
        public void Copied_control_is_pasted_as_a_new_control_of_the_same_kind()
        {
            AddFromToolbox("Label");
            var original = Screen.Controls.Last();
            Screen.SelectedItem = original;
            var before = Screen.Controls.Select(view => view.UIControl).ToList();

            Screen.CopyCommand.Execute(null);
            Screen.PasteCommand.Execute(null);

            var pasted = Screen.Controls.Select(view => view.UIControl).Except(before).Single();
            Assert.IsType<ModelLabel>(pasted);
            Assert.NotEqual(original.UIControl.ID, pasted.ID);
            Assert.Equal(original.UIControl.Name, pasted.Name);
            Assert.Contains(pasted, Screen.Screen.Controls);
        }

        [Fact]
        public void Screen_is_added_renamed_in_the_screen_list_and_removed()
        {
            int before = editor.Screens.Items.Count;

            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            var added = editor.Screens.SelectedItem;
            Assert.Equal(before + 1, editor.Screens.Items.Count);
            Assert.Same(added, editor.Page.SelectedScreen.DataContext);

            var list = (ItemsControl)((ScrollViewer)((ScreenListView)editor.Page.FindName("ScreenManager")).FindName("ScreensList")).Content;
            var row = (Grid)VisualTreeHelper.GetChild(list.ItemContainerGenerator.ContainerFromItem(added), 0);
            var nameEditor = (TextBox)row.Children[5];
            nameEditor.Text = "Checkout";
            Assert.Equal("Checkout", added.Screen.Name);

            editor.Screens.RemoveCommand.Execute(null);
            var confirmation = editor.Popups.OfType<ConfirmationDialog>().Last();
            ((ButtonBase)confirmation.FindName("OKButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
            EditorFixture.Pump();

            Assert.DoesNotContain(added, editor.Screens.Items);
            Assert.Equal(before, editor.Screens.Items.Count);
            Assert.False(editor.Page.Screens.Values.Any(holder => holder.DataContext == added));
        }

        [Fact]
        public void Property_edited_in_the_property_panel_changes_the_control_and_can_be_undone()
        {
            AddFromToolbox("Button");
            var button = (ModelButton)Screen.Controls.Last().UIControl;
            Screen.SelectedItem = Screen.Controls.Last();
            Screen.ShowProperty(button);

            var panel = (PropertyView)editor.Page.FindName("PropertyView");
            var grid = (Grid)panel.FindName("MainGrid");
            var fontStyle = grid.Children.OfType<Border>().Select(border => border.Child).OfType<FontStyleValueEditor>().Single();
            var bold = ((Panel)fontStyle.Content).Children.OfType<ToggleButton>().First();
            var before = button.FontStyle;

            Click(bold);

            Assert.Equal(FontStyles.Bold, button.FontStyle & FontStyles.Bold);

            Screen.UndoCommand.Execute(null);

            Assert.Equal(before, button.FontStyle);
        }

        [Fact]
        public void Cloud_save_in_the_menu_asks_a_guest_to_sign_in()
        {
            var signInRequests = new List<string>();
            Messenger.Current.GetEvent<ShowSignInWindowEvent>().Subscribe(signInRequests.Add, true);

            MainPageExtansions.SelectionChangedCommandExecute(new MenuBarItem { Name = "FileCloudSaveMenuBarItem" });

            Assert.Equal(new[] { DialogMessageResources.SaveProjectLimitation }, signInRequests);
        }

        [Fact]
        public void Screen_with_no_positioned_control_is_shared_as_a_template_with_its_preview()
        {
            UserInformation.CurrentUserModel.IsAuthorized = true;
            try
            {
                var screenList = (FrameworkElement)editor.Page.FindName("ScreenManager");
                Click((UIElement)screenList.FindName("GalleryTemplateButton"));
                var window = VisualTreeHelper.GetOpenPopups().Select(p => p.Child).OfType<ExportTemplateWindow>().Single();
                ((TextBox)window.FindName("TemplateName")).Text = "Empty screen";
                var category = (ComboBox)window.FindName("Category");
                category.SelectedItem = category.Items[0];
                var ok = Descendants(window).OfType<Button>().Single(b => "OK".Equals(b.Content));
                ok.RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
                for (int i = 0; i < 500 && !editor.Popups.OfType<NotificationChildWindow>().Any(); i++)
                {
                    EditorFixture.Pump();
                    System.Threading.Thread.Sleep(10);
                }

                // The preview is made; with no server the upload then reports its failure.
                var notice = editor.Popups.OfType<NotificationChildWindow>().Last();
                Assert.Equal(DialogMessageResources.ShareTemplateFailedMessage, ((TextBlock)notice.FindName("MessageTextBlock")).Text);
                notice.Close();
            }
            finally
            {
                UserInformation.CurrentUserModel.IsAuthorized = false;
            }
        }

        [Fact]
        public void Local_save_refused_by_a_guest_plan_shows_the_refusal_in_the_sign_in_dialog()
        {
            var signInRequests = new List<string>();
            Messenger.Current.GetEvent<ShowSignInWindowEvent>().Subscribe(signInRequests.Add, true);
            UserInformation.CurrentUserModel.AllowLocalLoad = false;

            // A guest has no plan name yet.
            MainPageExtansions.SelectionChangedCommandExecute(new MenuBarItem { Name = "FileLocalSaveMenuBarItem" });

            Assert.Null(UserInformation.CurrentUserModel.UserpricePlan);
            Assert.Equal(new[] { string.Format(DialogMessageResources.PaymentAccessDeniedValidationMessage, (object)null) }, signInRequests);
        }
    }
}
