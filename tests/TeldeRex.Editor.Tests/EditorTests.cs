using System;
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
using TeldeRex.View.Controls;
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

        private ScreenView ScreenView
        {
            get { return (ScreenView)editor.Page.SelectedScreen.FindName("ScreenHolder"); }
        }

        private static void Press(UIElement element, Point at, bool up = true)
        {
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(at, 1));
            if (up)
                element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(at, 1));
        }

        private static void Key(UIElement element, Key key, ModifierKeys modifiers = ModifierKeys.None)
        {
            Keyboard.Modifiers = modifiers;
            element.RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(key));
            element.RaiseEvent(UIElement.KeyUpEvent, new KeyEventArgs(key));
            Keyboard.Modifiers = ModifierKeys.None;
        }

        private UIBaseView AddAt(string typeName, double x, double y)
        {
            AddFromToolbox(typeName);
            var view = Screen.Controls.Last();
            view.UIControl.Position = new ObjectModel.Position { X = x, Y = y };
            EditorFixture.Pump();
            return view;
        }

        [Fact]
        public void Toolbox_shows_its_tiles_and_a_search_narrows_them()
        {
            var tools = (Tools)editor.Page.FindName("Tools");
            var all = (FishMenu)tools.FindName("all");
            var search = (SearchTool)editor.Page.FindName("SearchTool");
            Func<int> shown = () => all.Items.Cast<object>().Count(item => Descendants(all.ItemContainerGenerator.ContainerFromItem(item)).OfType<ToolElement>().Single().Visibility == Visibility.Visible);
            Assert.Equal(Visibility.Visible, all.Visibility);
            Assert.InRange(shown(), 50, all.Items.Count);

            ((ButtonBase)search.FindName("SearchButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
            ((TextBox)search.FindName("SearchTextBox")).Text = "check";

            Assert.Equal(all.Items.Cast<ResourceItem>().Count(item => item.TypeName.ToLower().Contains("check")), shown());
            Assert.InRange(shown(), 1, 5);
            ((ButtonBase)search.FindName("SearchButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
        }

        [Fact]
        public void Control_is_dragged_nudged_and_resized_on_the_canvas_and_each_step_undoes()
        {
            var view = AddAt("Button", 300, 200);
            var button = view.UIControl;
            Assert.Equal(new[] { 300.0, 200.0 }, new[] { Canvas.GetLeft(view), Canvas.GetTop(view) });
            Assert.True(view.ActualWidth > 0 && view.ActualHeight > 0);

            // Drag by the control itself.
            Press(view, new Point(305, 205), false);
            view.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(345, 215)));
            view.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(345, 215), 1));
            Assert.Equal(new[] { 340.0, 210.0 }, new[] { button.Position.X, button.Position.Y });

            // One nudge a key, even though the key goes down and up.
            Key(view, System.Windows.Input.Key.Right);
            Assert.Equal(342.0, button.Position.X);
            Screen.UndoCommand.Execute(null);
            Assert.Equal(340.0, button.Position.X);
            Assert.Equal(340.0, Canvas.GetLeft(view));

            // A resize handle, pressed after the double-click time.
            System.Threading.Thread.Sleep(250);
            PluginHostSettings.RunDispatcher();
            var adorner = (Adorner)ScreenView.FindName("Adorner");
            var corner = (UIElement)((FrameworkElement)VisualTreeHelper.GetChild(adorner, 0)).FindName("PART_BottomRight");
            Assert.Equal(Visibility.Visible, corner.Visibility);
            double width = view.ActualWidth, height = view.ActualHeight;
            Press(corner, new Point(340 + width, 210 + height), false);
            view.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(360 + width, 230 + height)));
            view.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(360 + width, 230 + height), 1));
            Assert.Equal(width + 20, button.Width, 6);
            Screen.UndoCommand.Execute(null);
            Assert.Equal(width, button.Width, 6);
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
    }
}
