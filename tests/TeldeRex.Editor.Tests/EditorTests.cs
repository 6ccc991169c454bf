/*
 * Drives the editor page through its controls the way a user would. EditorFixture builds the page
 * once for the class, with the bootstrapper's services, an isolated store of its own and an empty
 * project, and every test then works on that one page and its project in turn. Input is raised as
 * routed mouse and key events straight on the elements, and Pump drains the dispatcher queue after
 * steps whose effects are posted to it. Popups the program asks for through ShowPopupEvent collect
 * in the fixture's Popups list, where tests look up the newest of a type. Since the state carries
 * over, several tests end by selecting the first screen again, switching a mode back, or closing
 * what they opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Common;
using Common.Assets.Resources;
using Common.Communication;
using Common.Communication.MessegeEvent;
using Common.IServices;
using Common.StaticInformation;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Controls;
using TeldeRex.Dialogs;
using TeldeRex.Dialogs.UserAuthenticationDialog;
using TeldeRex.Dialogs.UserRegistrationDialog;
using TeldeRex.LocalControls;
using TeldeRex.LocalControls.Login;
using TeldeRex.Misc;
using TeldeRex.Models;
using TeldeRex.Models.PaymentValidation;
using TeldeRex.Services;
using TeldeRex.ObjectModel.ProjectEnums;
using TeldeRex.ValueEditors;
using TeldeRex.View.Controls;
using TeldeRex.ViewModel;
using TeldeRex.View.EditorView;
using TeldeRex.ViewModel.EditorViewModel;
using VELDATIX.Controls;
using Xunit;
using ButtonBase = System.Windows.Controls.Primitives.ButtonBase;
using ColorPickerView = TeldeRex.Controls.ColorPickerControl.View.ColorPickerView;
using ControlStates = TeldeRex.ObjectModel.ControlStates;
using FeedBackModes = TeldeRex.ObjectModel.FeedBackModes;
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
        /// <summary>
        /// Runs once for the whole class. The closing Pump runs the work that loading the empty
        /// project posted to the dispatcher, so the first test finds the project loaded and the
        /// page initialised.
        /// </summary>
        public EditorFixture()
        {
            // A store of its own: the test projects run at once, and another's session would be the one reloaded here.
            PluginHostSettings.IsolatedStorageFolder = System.IO.Directory.CreateTempSubdirectory("editor-store").FullName;
            // Creating the Application sets Application.Current, on which the page is put as
            // RootVisual below.
            new Application();
            // The services the bootstrapper registers.
            TeldeRex.Tests.Shared.BootstrapperServices.Register();
            // Every popup shown through the messenger is added here, newest last, which is why
            // tests look up the window they expect with Last().
            Messenger.Current.GetEvent<ShowPopupEvent>().Subscribe(popup => Popups.Add(popup), true);

            // A signed-in user's plan sets the screen limit.
            UserInformation.CurrentUserModel.MaxScreensInProject = 10;
            // The view model is set as the DataContext at construction, so the page's bindings
            // resolve against it as soon as the page is built.
            Page = new EditorMainPageView { DataContext = new EditorMainPageViewModel() };
            Application.Current.RootVisual = Page;
            // Loads through the registered service, as the program does. This sets up
            // ProjectViewModel.Instance and the screens that the Screens property reads.
            ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadEmptyProject();
            Pump();
        }

        /// <summary>
        /// The one editor page shared by every test of the class.
        /// </summary>
        public EditorMainPageView Page { get; private set; }

        /// <summary>
        /// Grows for the whole class; tests that must not disturb a later Last() take their window
        /// out of it.
        /// </summary>
        public List<FrameworkElement> Popups { get; } = new List<FrameworkElement>();

        /// <summary>
        /// Read through ProjectViewModel.Instance on every access, so after New, Refresh or a
        /// dropped project replaces the project, tests see the new project's screens.
        /// </summary>
        public ScreensViewModel Screens
        {
            get { return ProjectViewModel.Instance.Model; }
        }

        /// <summary>
        /// Runs the queued dispatcher work at once on the test thread. Effects the program posts to
        /// the dispatcher, instead of carrying them out at once, are only visible after this.
        /// </summary>
        public static void Pump()
        {
            Deployment.Current.Dispatcher.ProcessQueue();
        }
    }

    /// <summary>
    /// Every test gets the same EditorFixture, so what one test leaves on the page or in the
    /// project is what the next one finds.
    /// </summary>
    public class EditorTests : IClassFixture<EditorFixture>
    {
        /// <summary>
        /// The shared fixture that holds the page, the popup list and the project's screens.
        /// </summary>
        private readonly EditorFixture editor;

        public EditorTests(EditorFixture editor)
        {
            this.editor = editor;
        }

        /// <summary>
        /// The selected screen, read anew each time, since adding or selecting a screen changes it.
        /// </summary>
        private ScreenViewModel Screen
        {
            get { return editor.Screens.SelectedItem; }
        }

        /// <summary>
        /// A left button down and then up at the same point (1, 1), with no move between them.
        /// </summary>
        private static void Click(UIElement element)
        {
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
            element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(1, 1), 1));
        }

        /// <summary>
        /// Walks the visual tree depth first, yielding a parent before its children and leaving out
        /// the element itself. It yields elements of every type; callers filter with OfType.
        /// </summary>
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

        /// <summary>
        /// Raises only the button down, at x 10 and the given y. The drag test sends the move and
        /// the release itself. Menu items and the help overlay act on the press alone, so for them
        /// no release is sent.
        /// </summary>
        private static void Press(UIElement element, double y)
        {
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(10, y), 1));
        }

        /// <summary>
        /// The element of this name on the page, or null when there is none or it is of another
        /// type.
        /// </summary>
        private T Find<T>(string name) where T : class
        {
            return editor.Page.FindName(name) as T;
        }

        /// <summary>
        /// The menu items are named in the MenuBar's own namescope, not the page's. Pump lets the
        /// work the item posts finish before the test checks its effect.
        /// </summary>
        private void ClickMenuItem(string name)
        {
            Press((UIElement)Find<MenuBarControl>("MenuBar").FindName(name), 1);
            EditorFixture.Pump();
        }

        /// <summary>
        /// The move over LayoutRoot first brings up the strip, as a pointer reaching it would.
        /// Tools are matched by the end of their icon address after a slash, so "edit.png" finds
        /// ".../edit.png" and not a longer name that ends the same way.
        /// </summary>
        private void ClickPresentationTool(string icon)
        {
            var presentation = Find<PresentationTools>("Presentation");
            ((UIElement)presentation.FindName("LayoutRoot")).RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(1, 1)));
            var tools = (FishMenu)presentation.FindName("Tools");
            var item = tools.Items.Cast<ResourceItem>().Single(i => i.ImageUrl.EndsWith("/" + icon));
            Click((UIElement)tools.ItemContainerGenerator.ContainerFromItem(item));
            EditorFixture.Pump();
        }

        /// <summary>
        /// Clicks the container generated for the item, so the selection goes through the same path
        /// as a user's click. The item must already have a realised container.
        /// </summary>
        private static void Choose(Selector selector, object item)
        {
            Click((UIElement)selector.ItemContainerGenerator.ContainerFromItem(item));
        }

        /// <summary>
        /// Single throws if no tile, or more than one tile, has this TypeName. The new view is
        /// added last to the selected screen's Controls, where the tests pick it up.
        /// </summary>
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
            // The page's initialisation task finished during the fixture's Pump, so the count
            // below includes every control the loading adds.
            Assert.True(((EditorMainPageViewModel)editor.Page.DataContext).Initialized.IsCompleted);
            int before = Screen.Controls.Count;

            AddFromToolbox("Button");

            // The model behind the newest view, kept to check that it leaves the screen's model on
            // undo.
            var added = Screen.Controls.Last().UIControl;
            Assert.Equal(before + 1, Screen.Controls.Count);
            Assert.IsType<ModelButton>(added);
            // The view model's Controls and the screen model's Controls are separate lists, and
            // the new control has to be in both.
            Assert.Contains(added, Screen.Screen.Controls);
            // ScreenHolder is the selected screen's canvas. Its DataContext being this
            // ScreenViewModel shows that the page displays the screen that is selected.
            var canvas = (FrameworkElement)editor.Page.SelectedScreen.FindName("ScreenHolder");
            Assert.Same(Screen, canvas.DataContext);
            Assert.Contains(Screen.Controls.Last(), Descendants(canvas));

            // Adding from the toolbox is a single undo step.
            Screen.UndoCommand.Execute(null);

            Assert.Equal(before, Screen.Controls.Count);
            Assert.DoesNotContain(added, Screen.Screen.Controls);
        }

        /// <summary>
        /// Looked up anew on each access, because selecting another screen changes which holder the
        /// page shows.
        /// </summary>
        private ScreenView ScreenView
        {
            get { return (ScreenView)editor.Page.SelectedScreen.FindName("ScreenHolder"); }
        }

        /// <summary>
        /// With up set to false the button stays down, so the caller can raise moves and the
        /// release itself, as a drag needs.
        /// </summary>
        private static void Press(UIElement element, Point at, bool up = true)
        {
            element.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(at, 1));
            if (up)
                element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(at, 1));
        }

        /// <summary>
        /// Keyboard.Modifiers is set for the two events and put back to none afterwards, so Ctrl or
        /// Alt held for one shortcut does not carry over into later input.
        /// </summary>
        private static void Press(UIElement element, Key key, ModifierKeys modifiers = ModifierKeys.None)
        {
            Keyboard.Modifiers = modifiers;
            element.RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(key));
            element.RaiseEvent(UIElement.KeyUpEvent, new KeyEventArgs(key));
            Keyboard.Modifiers = ModifierKeys.None;
        }

        /// <summary>
        /// Adds from the toolbox, then sets the model's Position. Pump lets the view's canvas
        /// position follow the model before the view is returned.
        /// </summary>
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
            // Counts the tiles whose ToolElement is visible. A search hides tiles but leaves them
            // in Items, so Items.Count does not change and only this count narrows.
            Func<int> shown = () => all.Items.Cast<object>().Count(item => Descendants(all.ItemContainerGenerator.ContainerFromItem(item)).OfType<ToolElement>().Single().Visibility == Visibility.Visible);
            Assert.Equal(Visibility.Visible, all.Visibility);
            // Before any search at least 50 tiles are shown, and no more than there are items.
            Assert.InRange(shown(), 50, all.Items.Count);

            ((ButtonBase)search.FindName("SearchButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
            ((TextBox)search.FindName("SearchTextBox")).Text = "check";

            // After "check" is typed, exactly the tiles whose TypeName contains "check" in any
            // case are shown, CheckBox among them, and there are between one and five of them. The
            // second SearchButton click closes the search again for later tests.
            Assert.Equal(all.Items.Cast<ResourceItem>().Count(item => item.TypeName.ToLower().Contains("check")), shown());
            Assert.InRange(shown(), 1, 5);
            ((ButtonBase)search.FindName("SearchButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
        }

        [Fact]
        public void Control_is_dragged_nudged_and_resized_on_the_canvas_under_its_frame_and_each_step_undoes()
        {
            // Placed at (300, 200). The view's canvas left and top follow the model.
            var view = AddAt("Button", 300, 200);
            var button = view.UIControl;
            Assert.Equal(new[] { 300.0, 200.0 }, new[] { Canvas.GetLeft(view), Canvas.GetTop(view) });
            Assert.True(view.ActualWidth > 0 && view.ActualHeight > 0);

            // Drag by the control itself.
            Press(view, new Point(305, 205), false);
            // The pointer moves by (40, 10) from the press at (305, 205), so the control goes from
            // (300, 200) to (340, 210).
            view.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(345, 215)));
            view.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(345, 215), 1));
            Assert.Equal(new[] { 340.0, 210.0 }, new[] { button.Position.X, button.Position.Y });

            // One nudge a key, even though the key goes down and up.
            var adorner = (Adorner)ScreenView.FindName("Adorner");
            // Right arrow moves the control 2 to the right, from 340 to 342, once for the whole
            // down and up pair. The frame around the selection moves with it.
            Press(view, Key.Right);
            Assert.Equal(342.0, button.Position.X);
            Assert.Equal(342.0, Canvas.GetLeft(adorner));

            // A resize handle, pressed after the double-click time.
            System.Threading.Thread.Sleep(250);
            // Runs whatever was queued during the wait, before the handle is pressed.
            PluginHostSettings.RunDispatcher();
            // The resize handles belong to the adorner's template, so PART_BottomRight is found in
            // the namescope of the adorner's first visual child.
            var corner = (UIElement)((FrameworkElement)VisualTreeHelper.GetChild(adorner, 0)).FindName("PART_BottomRight");
            Assert.Equal(Visibility.Visible, corner.Visibility);
            double width = view.ActualWidth, height = view.ActualHeight;
            // Pressed on the bottom right corner, at (342 + width, 210 + height), and dragged by
            // (20, 20), so the width grows by exactly 20.
            Press(corner, new Point(342 + width, 210 + height), false);
            view.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(362 + width, 230 + height)));
            view.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(362 + width, 230 + height), 1));
            // Compared to six decimal places, because the size is a double taken from ActualWidth.
            Assert.Equal(width + 20, button.Width, 6);
            // This undo takes back the resize alone. The frame's width follows the button back.
            Screen.UndoCommand.Execute(null);
            Assert.Equal(width, button.Width, 6);
            Assert.Equal(width, adorner.Width, 6);

            // Undo clears the selection, which takes the frame away.
            Assert.Equal(Visibility.Collapsed, adorner.Visibility);
            Assert.Null(adorner.AdornedElement);
            // This undo takes back only the nudge: X goes from 342 back to 340, where the drag
            // left it, not to the 300 it was placed at.
            Screen.UndoCommand.Execute(null);
            Assert.Equal(340.0, button.Position.X);
            Assert.Equal(340.0, Canvas.GetLeft(view));
        }

        /// <summary>
        /// Shows the control's properties in the panel, then returns the first editor in MainGrid
        /// whose Property.Name matches. Each row is a ValueEditorBase inside a Border. First throws
        /// when the control has no such property.
        /// </summary>
        private ValueEditorBase Row(ObjectModel.Base.BaseElement control, string property)
        {
            Screen.ShowProperty(control);
            var grid = (Grid)((PropertyView)editor.Page.FindName("PropertyView")).FindName("MainGrid");
            return grid.Children.OfType<Border>().Select(border => border.Child).OfType<ValueEditorBase>().First(row => row.Property.Name == property);
        }

        [Fact]
        public void State_and_item_text_set_in_the_panel_reach_the_control_and_undo_and_redo()
        {
            var buttonView = AddAt("Button", 100, 400);
            var button = (ModelButton)buttonView.UIControl;
            // Setting the row's Property.Value the way the editor does writes the value to the
            // model and records an undo step, as the Undo and Redo below show.
            Row(button, "State").Property.Value = ControlStates.Disabled;
            Assert.Equal(ControlStates.Disabled, button.State);
            // A disabled button's view draws its content at half opacity.
            Assert.Equal(0.5, ((UIElement)VisualTreeHelper.GetChild(buttonView, 0)).Opacity);
            Screen.UndoCommand.Execute(null);
            Assert.Equal(ControlStates.Normal, button.State);
            Screen.RedoCommand.Execute(null);
            Assert.Equal(ControlStates.Disabled, button.State);

            var menu = (ObjectModel.ItemsControl)AddAt("MenuBar", 100, 450).UIControl;
            // The Value text is split at the commas into three menu items: File, Edit and Help.
            Row(menu, "Value").Property.Value = "File,Edit,Help";
            Assert.Equal(new[] { "File", "Edit", "Help" }, menu.Items.Select(item => item.Name));

            var check = AddAt("CheckBox", 100, 500);
            ((ComboBox)Row(check.UIControl, "State").Content).SelectedItem = "Selected";
            Assert.Equal(Visibility.Visible, Descendants(check).OfType<TextBlock>().Single(mark => mark.Name == "CheckMark").Visibility);

            var pointy = (ObjectModel.PointyButton)AddAt("PointyButton", 100, 550).UIControl;
            // Only shows the PointyButton's Side row and sets nothing, so its Side is expected to
            // stay None.
            Row(pointy, "Side");
            var tip = (ObjectModel.ToolTip)AddAt("ToolTip", 100, 600).UIControl;
            ((ComboBox)Row(tip, "Side").Content).SelectedItem = "Right";
            // Only the tooltip's Side was set, so the pointy button still has None.
            Assert.Equal(new[] { ObjectModel.Sides.None, ObjectModel.Sides.Right }, new[] { pointy.Side, tip.Side });
        }

        [Fact]
        public void Font_size_and_auto_size_typed_in_the_panel_reach_the_control()
        {
            var label = (ObjectModel.UIControl)AddAt("Label", 100, 500).UIControl;
            // Values typed as text, as the panel passes them: "22" becomes font size 22, and
            // "False" turns AutoSize off.
            Row(label, "FontSize").Property.Value = "22";
            Row(label, "AutoSize").Property.Value = "False";
            Assert.Equal(22, label.FontSize);
            // The first TextBlock in the view draws the label's text at the new size, so the
            // change reaches the drawn control.
            Assert.Equal(22, Descendants(Screen.Controls.Last()).OfType<TextBlock>().First().FontSize);
            Screen.UndoCommand.Execute(null);
            Assert.NotEqual(22, label.FontSize);
        }

        [Fact]
        public void Point_typed_as_a_text_row_in_the_form_it_is_shown_reaches_the_property()
        {
            // A model built outside any screen, so the row can be tried on its own.
            var arrow = new ObjectModel.FeedBackArrow { StartPoint = new Point(10, 20) };
            var row = new StringValueEditor(new TextBlock(), new PropertyItem(arrow, arrow.StartPoint, typeof(ObjectModel.FeedBackArrow).GetProperty("StartPoint")));
            var text = (TextBox)row.Content;
            // The expected text is made with Point.ToString, the form the row shows, so the
            // comparison does not depend on the culture of the run.
            Assert.Equal(new Point(10, 20).ToString(), text.Text);

            // Typed as x,y: "30,40" sets StartPoint to (30, 40).
            text.Text = "30,40";

            Assert.Equal(new Point(30, 40), arrow.StartPoint);
        }

        [Fact]
        public void Position_set_in_the_panel_moves_the_control_and_undoes()
        {
            var view = AddAt("Label", 150, 600);
            // The position row holds a panel of NumericUpDown spinners, X first and Y second.
            var spinners = ((Panel)Row(view.UIControl, "PositionForPropertyGrid").Content).Children.OfType<NumericUpDown>().ToList();
            Assert.Equal(new[] { 150.0, 600.0 }, spinners.Select(spinner => spinner.Value));

            // The X spinner goes from 150 to 180. The model and the view's canvas left follow, and
            // Y stays 600.
            spinners[0].Value = 180;

            Assert.Equal(new[] { 180.0, 600.0 }, new[] { view.UIControl.Position.X, view.UIControl.Position.Y });
            Assert.Equal(180.0, Canvas.GetLeft(view));
            // The undo puts the canvas left back to 150.
            Screen.UndoCommand.Execute(null);
            Assert.Equal(150.0, Canvas.GetLeft(view));
        }

        [Fact]
        public void Colour_chosen_in_the_panel_reaches_the_control()
        {
            var button = (ModelButton)AddAt("Button", 100, 550).UIControl;
            // The colour row's picker. Its parts are named in the template's namescope, reached
            // through its first visual child.
            var picker = Descendants(Row(button, "Color")).OfType<ColorPickerView>().Single();
            var chooser = (UIElement)((FrameworkElement)VisualTreeHelper.GetChild(picker, 0)).FindName("Chooser");
            // The chooser stays collapsed until the swatch is clicked.
            Assert.Equal(Visibility.Collapsed, chooser.Visibility);

            Click((UIElement)((FrameworkElement)VisualTreeHelper.GetChild(picker, 0)).FindName("PART_Swatch"));
            Assert.Equal(Visibility.Visible, chooser.Visibility);
            // A click in the saturation and value area picks a colour and writes it to the button.
            Click((UIElement)((FrameworkElement)VisualTreeHelper.GetChild(picker, 0)).FindName("PART_SaturationValue"));

            Assert.NotEqual(-16777216, button.Color);
        }

        [Fact]
        public void Bring_to_most_front_in_the_context_menu_layers_the_control_and_undoes()
        {
            // The button is added before the label, so the label lies above it.
            var back = AddAt("Button", 600, 100);
            AddAt("Label", 600, 150);
            Screen.SelectedItem = back;
            // The context menu is attached to the adorner, the frame drawn around the selection,
            // not to the control.
            var menu = (ContextMenu)ContextMenuService.GetContextMenu((DependencyObject)ScreenView.FindName("Adorner"));
            // LayerUpMenu moves the selected control to the end of Controls, the top of the stack,
            // as the assertion below checks.
            var front = menu.Items.Cast<MenuItem>().Single(item => item.Name == "LayerUpMenu");

            Click(front);

            Assert.Same(back, Screen.Controls.Last());
            Screen.UndoCommand.Execute(null);
            // The undo puts the button back under the label, and the button stays on the screen.
            Assert.NotSame(back, Screen.Controls.Last());
            Assert.Contains(back, Screen.Controls);
        }

        [Fact]
        public void Selected_controls_centred_by_the_keyboard_share_one_centre()
        {
            // A new screen, so controls left by earlier tests are not part of the select all
            // below.
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            var top = AddAt("Button", 100, 100);
            var low = AddAt("Button", 300, 240);

            var canvas = (UIElement)ScreenView.FindName("Canvas");
            // Ctrl+A puts the selected controls into a group made for this selection.
            Press(canvas, Key.A, ModifierKeys.Control);
            // Member positions are kept from here on. They are relative to the group, so they
            // differ from the 100 and 240 the buttons were placed at.
            var grouped = new[] { top.UIControl.Position.Y, low.UIControl.Position.Y };
            // The lower button is still in the screen's visual tree once it is grouped.
            Assert.Contains(low, Descendants(ScreenView));
            // Select all again, with the one-time group selected, moves nothing.
            Press(canvas, Key.A, ModifierKeys.Control);
            Assert.Equal(grouped, new[] { top.UIControl.Position.Y, low.UIControl.Position.Y });
            // Ctrl+Alt+6 puts the members' vertical centres on one line, so both members end with
            // the same Y.
            Press(canvas, Key.D6, ModifierKeys.Control | ModifierKeys.Alt);

            Assert.Equal(top.UIControl.Position.Y, low.UIControl.Position.Y);
            // Halfway between 100 and 240, on the canvas (the members are placed relative to the group).
            Assert.Equal(170, Screen.SelectedItem.UIControl.Position.Y + top.UIControl.Position.Y);
            // One undo gives both members back the positions they had in the group.
            Screen.UndoCommand.Execute(null);
            Assert.Equal(grouped, new[] { top.UIControl.Position.Y, low.UIControl.Position.Y });
            // Selects the first screen again, so later tests work on the screen they expect.
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Selection_aligned_left_by_the_keyboard_keeps_its_left_edge_and_each_align_undoes_in_one_step()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            // Three buttons at x 100, 300 and 180. The leftmost edge is 100.
            var buttons = new[] { AddAt("Button", 100, 100), AddAt("Button", 300, 160), AddAt("Button", 180, 260) }.Select(view => view.UIControl).ToList();
            var canvas = (UIElement)ScreenView.FindName("Canvas");
            Press(canvas, Key.A, ModifierKeys.Control);
            Assert.Same(Screen.SelectedItem, ((Adorner)ScreenView.FindName("Adorner")).AdornedElement);
            // The members of the one-time group are placed relative to it.
            var group = Screen.SelectedItem.UIControl;
            // Each button's rectangle on the canvas: the group's position plus the member's own,
            // with the member's size. A new group is made by every Ctrl+A, so the group variable
            // is read again after each one.
            Func<IEnumerable<Rect>> placed = () => buttons.Select(button => new Rect(group.Position.X + button.Position.X, group.Position.Y + button.Position.Y, button.Width, button.Height)).ToList();
            var before = placed();

            // Ctrl+Alt+1 aligns the left edges: every x becomes 100, the leftmost, and each y
            // stays as it was.
            Press(canvas, Key.D1, ModifierKeys.Control | ModifierKeys.Alt);

            Assert.Equal(new[] { new Point(100, 100), new Point(100, 160), new Point(100, 260) }, placed().Select(rect => new Point(rect.X, rect.Y)));
            // Each of the seven aligns, then one Ctrl+Z, gives back every position and size.
            foreach (var key in new[] { Key.D1, Key.D2, Key.D3, Key.D4, Key.D5, Key.D6, Key.D7 })
            {
                // Each pass first undoes the previous align with one Ctrl+Z (the first pass undoes
                // the align-left above), selects all again, reads the new group and presses the
                // next align key.
                Press(canvas, Key.Z, ModifierKeys.Control);
                Assert.Equal(before, placed());
                Press(canvas, Key.A, ModifierKeys.Control);
                group = Screen.SelectedItem.UIControl;
                Press(canvas, key, ModifierKeys.Control | ModifierKeys.Alt);
            }
            // Undoes the seventh align, Ctrl+Alt+7, which the loop left in place.
            Press(canvas, Key.Z, ModifierKeys.Control);
            Assert.Equal(before, placed());
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Control_clicked_alone_after_a_click_away_from_the_selection_and_its_pasted_copy_stays_in_an_align_and_no_group_is_left()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            // The button is kept to be clicked alone later.
            var button = AddAt("Button", 100, 100);
            AddAt("Button", 300, 160);
            var canvas = (UIElement)ScreenView.FindName("Canvas");
            Press(canvas, Key.A, ModifierKeys.Control);
            // The copy is pasted over the originals as a group of its own, with no frame.
            Press(canvas, Key.C, ModifierKeys.Control);
            // The pasted copy stays selected. The click at (600, 600), away from every control,
            // ends that selection.
            Press(canvas, Key.V, ModifierKeys.Control);
            Press(canvas, new Point(600, 600));
            // The click on the Button comes after the double-click time.
            System.Threading.Thread.Sleep(250);
            PluginHostSettings.RunDispatcher();
            Press(button, new Point(105, 105));
            // A single press on the first button selects it alone, as a ButtonView and not as a
            // group.
            var clicked = Assert.IsType<ButtonView>(Screen.SelectedItem);

            // An align key pressed with only this button selected leaves it at (100, 100).
            Press(canvas, Key.D2, ModifierKeys.Control | ModifierKeys.Alt);

            Assert.Equal(new[] { 100.0, 100.0 }, new[] { clicked.UIControl.Position.X, clicked.UIControl.Position.Y });
            // Once the group selection has ended, no Group model is left among the screen's
            // controls.
            Assert.Empty(Screen.Screen.Controls.OfType<ObjectModel.Group>());
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Controls_saved_while_selected_together_stay_in_the_model_once_so_a_click_away_leaves_one_to_copy_and_paste()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            // The button is kept, to be copied alone after the save.
            var button = AddAt("Button", 100, 100);
            AddAt("Label", 300, 100);
            AddAt("CheckBox", 500, 100);
            var canvas = (UIElement)ScreenView.FindName("Canvas");
            Press(canvas, Key.A, ModifierKeys.Control);
            // The save happens while the three are grouped by the selection.
            SaveLocally();
            // The click away ends the selection. The wait that follows keeps the next press from
            // being read as a double click.
            Press(canvas, new Point(600, 600));
            System.Threading.Thread.Sleep(250);
            PluginHostSettings.RunDispatcher();

            // The button alone is then selected, copied and pasted.
            Press(button, new Point(105, 105));
            Press(canvas, Key.C, ModifierKeys.Control);
            Press(canvas, Key.V, ModifierKeys.Control);

            var models = Screen.Screen.Controls;
            // Two buttons, the original and the pasted copy, one label and one check box, with no
            // model object in the list twice.
            Assert.Equal(2, models.OfType<ModelButton>().Count());
            Assert.Single(models.OfType<ModelLabel>());
            Assert.Single(models.OfType<ObjectModel.CheckBox>());
            Assert.Equal(models.Count, models.Distinct().Count());
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Controls_saved_while_selected_together_are_aligned_locked_and_unlocked_by_the_keyboard()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            // Three buttons at x 100, 300 and 180, the same layout as the align test.
            var buttons = new[] { AddAt("Button", 100, 100), AddAt("Button", 300, 160), AddAt("Button", 180, 260) }.Select(view => view.UIControl).ToList();
            var canvas = (UIElement)ScreenView.FindName("Canvas");
            Press(canvas, Key.A, ModifierKeys.Control);
            SaveLocally();
            // Ctrl+2 locks every selected button and Ctrl+4 unlocks them, with the saved group
            // still selected.
            Press(canvas, Key.D2, ModifierKeys.Control);
            Assert.All(buttons, button => Assert.True(button.IsLocked));
            Press(canvas, Key.D4, ModifierKeys.Control);
            Assert.All(buttons, button => Assert.False(button.IsLocked));

            Press(canvas, Key.A, ModifierKeys.Control);
            var group = Screen.SelectedItem.UIControl;
            // The canvas left edge of each member: the group's X plus the member's X.
            Func<IEnumerable<double>> left = () => buttons.Select(button => group.Position.X + button.Position.X).ToList();
            SaveLocally();
            // The second save is made after selecting all again, so it is this new group that is
            // saved before the align.
            Press(canvas, Key.D1, ModifierKeys.Control | ModifierKeys.Alt);
            // Aligned left to 100, the leftmost of 100, 300 and 180.
            Assert.Equal(new[] { 100.0, 100.0, 100.0 }, left());
            // One Ctrl+Z gives back 100, 300 and 180 in the order the buttons were added.
            Press(canvas, Key.Z, ModifierKeys.Control);
            Assert.Equal(new[] { 100.0, 300.0, 180.0 }, left());
            Press(canvas, new Point(600, 600));
            // Once the selection ends, each button is in the screen's model exactly once.
            Assert.All(buttons, button => Assert.Single(Screen.Screen.Controls, button));
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        /// <summary>
        /// Allows local saving for the current user and points SaveFileName at a file in a new
        /// temporary folder, so the File menu's local save writes there. The notification the save
        /// shows is taken out of Popups before OK is pressed, so a later Last() of that type finds
        /// its own window.
        /// </summary>
        private void SaveLocally()
        {
            UserInformation.CurrentUserModel.AllowLocalLoad = true;
            // A new folder on each call, so saves of different tests never meet in one file.
            PluginHostSettings.SaveFileName = System.IO.Path.Combine(System.IO.Directory.CreateTempSubdirectory("selected").FullName, "project.mbx");
            ClickMenuItem("FileLocalSaveMenuBarItem");
            var saved = editor.Popups.OfType<NotificationChildWindow>().Last();
            editor.Popups.Remove(saved);
            ((ButtonBase)saved.FindName("OKButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
        }

        [Fact]
        public void Control_deleted_by_the_keyboard_comes_back_once_on_undo_and_the_next_undo_takes_the_step_before()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            var label = AddAt("Label", 300, 100).UIControl;
            var check = AddAt("CheckBox", 500, 100);
            var canvas = (UIElement)ScreenView.FindName("Canvas");
            // A press on the check box selects it alone before Delete.
            Press(check, new Point(505, 105));
            Press(canvas, Key.Delete);
            Assert.DoesNotContain(check.UIControl, Screen.Screen.Controls);

            // Undo brings the check box back, and only once, so the screen's model has it a single
            // time.
            Press(canvas, Key.Z, ModifierKeys.Control);
            Assert.Single(Screen.Screen.Controls, check.UIControl);
            // The step before the Delete is the CheckBox's adding.
            Press(canvas, Key.Z, ModifierKeys.Control);
            // The second undo removes the check box again. The label, added in an earlier step,
            // stays.
            Assert.DoesNotContain(check.UIControl, Screen.Screen.Controls);
            Assert.Contains(label, Screen.Screen.Controls);
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Text_typed_after_a_double_click_reaches_the_control_and_enter_ends_the_edit()
        {
            var view = AddAt("Button", 500, 400);
            // Two quick presses at the same point form a double click, which opens the text editor
            // over the control.
            Press(view, new Point(502, 402));
            Press(view, new Point(502, 402));
            // IsEditing is a Visibility, Visible while the in-place editor shows.
            Assert.Equal(Visibility.Visible, view.UIControl.IsEditing);

            view.TextBoxEditor.Text = "Checkout";
            // Enter ends the edit and writes the typed text to the model's Name.
            Press(view, Key.Enter);

            Assert.Equal("Checkout", view.UIControl.Name);
            Assert.Equal(Visibility.Collapsed, view.UIControl.IsEditing);
            // Waits out the double-click time, so the first press of the next test is not read as
            // the second click of this one.
            System.Threading.Thread.Sleep(250);
            PluginHostSettings.RunDispatcher();
        }

        [Fact]
        public void Every_tile_dropped_shows_its_template_and_a_label_is_edited_in_place()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            var all = (FishMenu)((Tools)editor.Page.FindName("Tools")).FindName("all");
            // ToList takes a copy of the tiles before any is dropped, and each tile's type is
            // added once.
            foreach (var tile in all.Items.Cast<ResourceItem>().ToList())
            {
                AddFromToolbox(tile.TypeName);
                EditorFixture.Pump();
                var dropped = Screen.Controls.Last();
                // Each dropped view's template gives it exactly one child, a Panel. The tile's
                // TypeName is the failure message, so a failure names the tile.
                Assert.True(VisualTreeHelper.GetChildrenCount(dropped) == 1 && VisualTreeHelper.GetChild(dropped, 0) is Panel, tile.TypeName);
            }

            var view = AddAt("Label", 700, 700);
            Press(view, new Point(702, 702));
            Press(view, new Point(702, 702));
            view.TextBoxEditor.Text = "Name:";
            Press(view, Key.Enter);

            Assert.Equal("Name:", view.UIControl.Name);
            System.Threading.Thread.Sleep(250);
            PluginHostSettings.RunDispatcher();
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        /// <summary>
        /// Drag data that holds only file names. GetData gives FileInfo objects for the FileName
        /// format and null for any other format. SetData does nothing.
        /// </summary>
        private sealed class DroppedFiles : IDataObject
        {
            private readonly System.IO.FileInfo[] files;

            public DroppedFiles(params string[] paths)
            {
                // One FileInfo per path, in the order given.
                files = paths.Select(path => new System.IO.FileInfo(path)).ToArray();
            }

            public object GetData(string format) { return format == "FileName" ? files : null; }
            public string[] GetFormats() { return new[] { "FileName" }; }
            public bool GetDataPresent(string format) { return format == "FileName"; }
            public void SetData(string format, object data) { }
        }

        [Fact]
        public void Comment_written_in_comment_mode_is_kept_with_the_screen()
        {
            // edit.png switches to presentation mode, where the review tools apply. The last line
            // of the test switches back.
            ClickPresentationTool("edit.png");
            // CommentIcon.png puts the screen's feedback layer into comment mode.
            ClickPresentationTool("CommentIcon.png");
            var feedback = Screen.FeedBackInstance;

            // A press on the feedback layer opens one comment box there. Single below requires
            // exactly one.
            Press(feedback, new Point(40, 60));
            var box = Descendants(feedback).OfType<FeedBackTextBoxView>().Single();
            box.Text = "Move this up";
            // AddButtonText belongs to the box's template and is found through its first visual
            // child. Clicking it stores the text as the layer's only comment.
            Click((UIElement)((FrameworkElement)VisualTreeHelper.GetChild(box, 0)).FindName("AddButtonText"));

            Assert.Equal("Move this up", ((ObjectModel.FeedBack)feedback.UIControl).Comments.Single().Text);
            ClickPresentationTool("edit.png");
        }

        [Fact]
        public void Image_dropped_on_the_canvas_is_offered_by_the_picker()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "picked.png");
            // A 2 by 2 bitmap encoded by ScreenToPng, so the drop carries a real PNG file.
            System.IO.File.WriteAllBytes(file, TeldeRex.Helpers.ScreenToPng.GetBuffer(new System.Windows.Media.Imaging.WriteableBitmap(2, 2), true));
            ((UIElement)ScreenView.FindName("Root")).RaiseEvent(UIElement.DropEvent, new DragEventArgs(new DroppedFiles(file), new Point(700, 500)));
            // The dropped file becomes an Image control, the newest on the screen, whose Images
            // names the file.
            var image = (ObjectModel.Image)Screen.Controls.Last().UIControl;
            Assert.Equal("picked.png", image.Images);
            // Cleared, so that only the picker's choice below can set it again.
            image.Images = null;

            // A double click on the image asks for the picker through the messenger, and the
            // picker lands in Popups.
            Press(Screen.Controls.Last(), new Point(700, 500));
            Press(Screen.Controls.Last(), new Point(700, 500));
            var picker = editor.Popups.OfType<TeldeRex.ValueEditorView.ImageValueEditorView>().Last();
            var list = (ListBox)picker.FindName("ImageCollection");

            // The page shows the picker over the editor, as MainPage's popup host does.
            var host = new Popup { Child = picker, IsOpen = true };
            // Pump after opening lets the list create its item containers, which the click below
            // needs.
            EditorFixture.Pump();
            // The dropped file is offered among the images under its file name.
            var picked = list.Items.Cast<ObjectModel.ImageItem>().Single(item => item.Name == "picked.png");
            Click(Descendants(list.ItemContainerGenerator.ContainerFromItem(picked)).OfType<System.Windows.Controls.Image>().Single());

            Assert.Equal("picked.png", image.Images);
            // Closed, so the picker does not stay over the page for later tests.
            host.IsOpen = false;
        }

        [Fact]
        public void File_that_is_no_image_dropped_on_the_canvas_shows_the_format_message_and_adds_nothing()
        {
            // A text file in a folder of its own.
            string file = System.IO.Path.Combine(System.IO.Directory.CreateTempSubdirectory("text").FullName, "notes.txt");
            System.IO.File.WriteAllText(file, "no picture");
            var before = Screen.Screen.Controls.ToList();

            ((UIElement)ScreenView.FindName("Root")).RaiseEvent(UIElement.DropEvent, new DragEventArgs(new DroppedFiles(file), new Point(700, 500)));

            // The message is a ChildWindow in an open popup, shown outside the messenger, so it is
            // looked up among the open popups and not in Popups.
            var message = VisualTreeHelper.GetOpenPopups().Select(popup => popup.Child).OfType<ChildWindow>().Last();
            Assert.Equal(DialogMessageResources.UploadImageFormatExeption, ((TextBlock)message.Content).Text);
            // The screen's model holds the same controls, in the same order, as before the drop.
            Assert.Equal(before, Screen.Screen.Controls);
            message.Close();
        }

        [Fact]
        public void Image_uploaded_in_the_cover_flow_picker_is_picked_for_the_control()
        {
            var view = AddAt("CoverFlow", 700, 100);
            Screen.SelectedItem = view;
            // F2 on the canvas opens the image collection picker of the selected CoverFlow through
            // the messenger.
            Press((UIElement)ScreenView.FindName("Canvas"), Key.F2);
            var picker = editor.Popups.OfType<TeldeRex.ValueEditorView.ImageCollectionValueEditorView>().Last();
            var host = new Popup { Child = picker, IsOpen = true };
            string file = System.IO.Path.Combine(System.IO.Directory.CreateTempSubdirectory("cover").FullName, "cover.png");
            System.IO.File.WriteAllBytes(file, TeldeRex.Helpers.ScreenToPng.GetBuffer(new System.Windows.Media.Imaging.WriteableBitmap(2, 2), true));
            // The open-file request of the upload gets this one file.
            PluginHostSettings.OpenFileNames = new List<string> { file };

            ((ButtonBase)picker.FindName("UploadButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
            EditorFixture.Pump();
            var list = (ListBox)picker.FindName("ImageCollection");
            // The uploaded file is an item of the list as the plain string "cover.png". Clicking
            // its Image picks it.
            Click(Descendants(list.ItemContainerGenerator.ContainerFromItem("cover.png")).OfType<System.Windows.Controls.Image>().Single());
            ((ButtonBase)picker.FindName("CloseButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());

            // After Close the control's CoverFlowImg holds just cover.png.
            Assert.Equal(new[] { "cover.png" }, ((ObjectModel.CoverFlow)view.UIControl).CoverFlowImg);
            host.IsOpen = false;
            // Set back to empty, so a later open-file request gets no file.
            PluginHostSettings.OpenFileNames = new List<string>();
        }

        [Fact]
        public void Project_file_dropped_on_the_screen_opens_once_closing_the_project_is_confirmed()
        {
            // On the first screen, the project is saved with a named label and a picker, then
            // replaced by an empty project, so the drop has something to bring back.
            editor.Screens.SelectedItem = editor.Screens.Items.First();
            AddAt("Label", 50, 50).UIControl.Name = "Saved label";
            AddAt("IPhonePicker", 50, 100);
            // The file takes the program's own project extension from UserFilePathsResources.
            PluginHostSettings.SaveFileName = System.IO.Path.Combine(System.IO.Directory.CreateTempSubdirectory("dropped").FullName, "project" + global::Common.Assets.Resources.UserFilePathsResources.TeldeRexExtension);
            TeldeRex.ViewModel.SaveProject.SaveProjectLocalService.Save();
            // The save's notification is taken out of Popups and answered, as in SaveLocally.
            var saved = editor.Popups.OfType<NotificationChildWindow>().Last();
            editor.Popups.Remove(saved);
            ((ButtonBase)saved.FindName("OKButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
            ServiceLocator.Current.GetInstance<ILoadProjectService>().LoadEmptyProject();
            EditorFixture.Pump();

            // Drops the saved file on the screen's Root at (10, 10).
            Action drop = () => ((UIElement)ScreenView.FindName("Root")).RaiseEvent(UIElement.DropEvent, new DragEventArgs(new DroppedFiles(PluginHostSettings.SaveFileName), new Point(10, 10)));
            // Presses the named button of the newest confirmation, then drains the dispatcher for
            // the steps it starts.
            Action<string> answer = name => { ((ButtonBase)editor.Popups.OfType<ConfirmationDialog>().Last().FindName(name)).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs()); EditorFixture.Pump(); };
            drop();
            // "Close the current project?", then the offer to upload the opened project.
            answer("OKButton");
            // Cancel declines the upload offer, and the project opens anyway.
            answer("CancelButton");

            // The label saved under its name is in one of the opened project's screens.
            Assert.Contains("Saved label", editor.Screens.Items.SelectMany(screen => screen.Screen.Controls).Select(control => control.Name));
            // The picker comes back without its text; text typed into it and then undone leaves it so again.
            var picker = Screen.Controls.Last(view => view.UIControl is ObjectModel.IPhonePicker);
            // The text the picker shows, taken from its first TextBlock.
            Func<string> shown = () => Descendants(picker).OfType<TextBlock>().First().Text;
            // The text shown before any edit, compared with after the undo.
            string blank = shown();
            Press(picker, new Point(52, 102));
            Press(picker, new Point(52, 102));
            // The picker's text is entered as comma separated parts.
            picker.TextBoxEditor.Text = "9,5,pm";
            Press(picker, Key.Enter);
            Assert.Equal("9,5,pm", shown());
            // One undo brings back the text shown before the edit.
            Press((UIElement)ScreenView.FindName("Canvas"), Key.Z, ModifierKeys.Control);
            Assert.Equal(blank, shown());

            // Declined, a drop leaves the open project as it is, here the last session that the refresh tool reopens.
            ClickPresentationTool("Rfresh.png");
            // The project that the refresh opened, kept to check that a declined drop does not
            // replace it.
            var project = ProjectViewModel.Instance.Project;
            drop();
            // Cancel at the first question, closing the current project, keeps it open.
            answer("CancelButton");
            Assert.Same(project, ProjectViewModel.Instance.Project);
        }

        [Fact]
        public void Copied_control_is_pasted_as_a_new_control_of_the_same_kind()
        {
            AddFromToolbox("Label");
            var original = Screen.Controls.Last();
            // Selected, so the copy command has something to copy.
            Screen.SelectedItem = original;
            var before = Screen.Controls.Select(view => view.UIControl).ToList();

            Screen.CopyCommand.Execute(null);
            // Copy and paste through the screen's commands, not the keyboard.
            Screen.PasteCommand.Execute(null);

            // Except against the models from before the paste leaves exactly the pasted control.
            var pasted = Screen.Controls.Select(view => view.UIControl).Except(before).Single();
            Assert.IsType<ModelLabel>(pasted);
            // The copy gets a new ID but keeps the original's Name.
            Assert.NotEqual(original.UIControl.ID, pasted.ID);
            Assert.Equal(original.UIControl.Name, pasted.Name);
            Assert.Contains(pasted, Screen.Screen.Controls);
        }

        [Fact]
        public void Four_clones_of_equal_layer_caught_by_a_rubber_band_are_copied_and_pasted_as_four_new_controls()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            // The press selects the new button. Each Ctrl+D then clones the selection, so three
            // presses make four buttons.
            Press(AddAt("Button", 100, 100), new Point(105, 105));
            var canvas = (UIElement)ScreenView.FindName("Canvas");
            for (int i = 0; i < 3; i++)
                Press(canvas, Key.D, ModifierKeys.Control);
            // The four IDs from before the paste, to be compared with the IDs after it.
            var originals = Screen.Screen.Controls.Select(control => control.ID).ToList();
            Assert.Equal(4, originals.Count);
            // A drag over empty canvas from (50, 50) to (500, 200) draws a rubber band, which
            // selects what it encloses as one GroupView framed by the adorner.
            Press(canvas, new Point(50, 50), false);
            canvas.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(500, 200)));
            canvas.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(500, 200), 1));
            Assert.IsType<GroupView>(Screen.SelectedItem);
            Assert.Same(Screen.SelectedItem, ((Adorner)ScreenView.FindName("Adorner")).AdornedElement);

            Press(canvas, Key.C, ModifierKeys.Control);
            Press(canvas, Key.V, ModifierKeys.Control);
            EditorFixture.Pump();

            var buttons = Screen.Screen.Controls.OfType<ModelButton>().ToList();
            // Eight buttons with eight distinct IDs, four of them the originals, so the paste made
            // four new controls and not references to the old ones.
            Assert.Equal(8, buttons.Count);
            Assert.Equal(8, buttons.Select(button => button.ID).Distinct().Count());
            Assert.Equal(4, buttons.Select(button => button.ID).Intersect(originals).Count());
            // Select all puts all eight in one group, and the visual tree shows eight ButtonViews,
            // so none is drawn twice.
            Press(canvas, Key.A, ModifierKeys.Control);
            Assert.Equal(8, ((GroupView)Screen.SelectedItem).Group.Items.Count);
            Assert.Equal(8, Descendants(ScreenView).OfType<ButtonView>().Count());
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Grouped_controls_of_a_screen_loaded_again_show_once_in_their_group()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            AddAt("Button", 100, 100);
            AddAt("Button", 300, 100);
            var canvas = (UIElement)ScreenView.FindName("Canvas");
            Press(canvas, Key.A, ModifierKeys.Control);
            // Ctrl+G groups the selected buttons.
            Press(canvas, Key.G, ModifierKeys.Control);

            // The duplicate is loaded from the screen as it is saved.
            Click((Button)Find<ScreenListView>("ScreenManager").FindName("DuplicateButton"));
            EditorFixture.Pump();

            // The selected screen has exactly one GroupView.
            var group = Screen.Controls.OfType<GroupView>().Single();
            // The group's members equal the canvas's ButtonViews, in the same order, so no button
            // shows twice or outside its group. Each member's model is also in the screen's model.
            Assert.Equal(group.Controls, Descendants(ScreenView).OfType<ButtonView>());
            Assert.All(group.Controls.Cast<UIBaseView>(), member => Assert.Contains(member.UIControl, Screen.Screen.Controls));
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Screen_is_added_renamed_duplicated_and_removed_from_the_screen_list()
        {
            var screenList = Find<ScreenListView>("ScreenManager");
            // The count is taken before the add, because earlier tests can leave more than one
            // screen.
            int before = editor.Screens.Items.Count;

            Click((Button)screenList.FindName("AddButton"));
            EditorFixture.Pump();
            var added = editor.Screens.SelectedItem;
            Assert.Equal(before + 1, editor.Screens.Items.Count);
            // The added screen is selected, and it is the screen the page shows.
            Assert.Same(added, editor.Page.SelectedScreen.DataContext);

            var list = (ItemsControl)((ScrollViewer)screenList.FindName("ScreensList")).Content;
            // The row is the Grid at the root of the item container's visual tree. Its sixth
            // child, index 5, is the name box.
            var row = (Grid)VisualTreeHelper.GetChild(list.ItemContainerGenerator.ContainerFromItem(added), 0);
            var nameEditor = (TextBox)row.Children[5];
            // Text put in the box reaches the screen model's Name at once.
            nameEditor.Text = "Checkout";
            Assert.Equal("Checkout", added.Screen.Name);

            var beforeCopy = editor.Screens.Items.ToList();
            Click((Button)screenList.FindName("DuplicateButton"));
            EditorFixture.Pump();
            // Except against the list from before the click gives exactly the new screen.
            var copy = editor.Screens.Items.Except(beforeCopy).Single();
            // The copy is a screen of its own with a new ID.
            Assert.NotEqual(added.ID, copy.ID);

            // The copy is removed first, then the screen it came from. Each removal asks for
            // confirmation, answered OK.
            foreach (var screen in new[] { copy, added })
            {
                editor.Screens.SelectedItem = screen;
                Click((Button)screenList.FindName("RemoveButton"));
                var confirmation = editor.Popups.OfType<ConfirmationDialog>().Last();
                ((ButtonBase)confirmation.FindName("OKButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
                EditorFixture.Pump();
            }

            Assert.DoesNotContain(added, editor.Screens.Items);
            // Two screens added and two removed: the count is back to what it was.
            Assert.Equal(before, editor.Screens.Items.Count);
            // The page keeps no holder for the removed screen.
            Assert.False(editor.Page.Screens.Values.Any(holder => holder.DataContext == added));
        }

        /// <summary>
        /// A row dragged down the screen list lands where it is dropped. The list's panel finds the row and the drop slot
        /// in its layout pass, which runs on the dispatcher after each change of the drag.
        /// </summary>
        [Fact]
        public void Screen_dragged_in_the_screen_list_moves_to_the_row_it_is_dropped_on()
        {
            // At least three screens, whatever earlier tests left.
            while (editor.Screens.Items.Count < 3)
            {
                editor.Screens.AddCommand.Execute(null);
                EditorFixture.Pump();
            }
            var order = editor.Screens.Items.ToList();
            var list = (ItemsControl)((ScrollViewer)Find<ScreenListView>("ScreenManager").FindName("ScreensList")).Content;
            // The second row is the one dragged.
            var row = (Grid)VisualTreeHelper.GetChild(list.ItemContainerGenerator.ContainerFromItem(order[1]), 0);
            EditorFixture.Pump();

            // Pressed at y 35 and moved to y 65, 30 lower in the row's own coordinates. The Pump
            // after the move lets the panel work out the drop slot before the release.
            Press(row, 35);
            row.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(10, 65)));
            EditorFixture.Pump();
            row.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(10, 65), 1));

            // The second and third screens swap places, giving the order 0, 2, 1 over the first
            // three.
            Assert.Equal(new[] { order[0], order[2], order[1] }, editor.Screens.Items.Take(3));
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
            // The font style row, a FontStyleValueEditor whose first ToggleButton is bold.
            var fontStyle = grid.Children.OfType<Border>().Select(border => border.Child).OfType<FontStyleValueEditor>().Single();
            var bold = ((Panel)fontStyle.Content).Children.OfType<ToggleButton>().First();
            // Kept to compare with after the undo.
            var before = button.FontStyle;

            Click(bold);

            // FontStyle is a set of flags, so only the Bold flag is checked.
            Assert.Equal(FontStyles.Bold, button.FontStyle & FontStyles.Bold);

            Screen.UndoCommand.Execute(null);

            // One undo gives back the whole previous style.
            Assert.Equal(before, button.FontStyle);
        }

        [Fact]
        public void New_in_the_file_menu_replaces_the_project_with_an_empty_one()
        {
            AddFromToolbox("Button");
            var project = ProjectViewModel.Instance.Project;

            ClickMenuItem("FileNewMenuBarItem");

            Assert.NotSame(project, ProjectViewModel.Instance.Project);
            // A new project has one screen, named Screen 1, with no controls.
            Assert.Single(editor.Screens.Items);
            Assert.Equal("Screen 1", Screen.Name);
            Assert.Empty(Screen.Controls);
        }

        [Fact]
        public void Help_menu_shows_the_about_box_and_opens_the_support_page()
        {
            ClickMenuItem("HelpAboutMenuBarItem");
            // The about box is a ChildWindow in an open popup, outside Popups, and is closed right
            // after its title is checked.
            var about = VisualTreeHelper.GetOpenPopups().Select(popup => popup.Child).OfType<ChildWindow>().Last();
            Assert.Equal("About TeldeRex", about.Title);
            about.Close();

            ClickMenuItem("HelpSupportMenuBarItem");
            // The support item navigates the browser. PluginHostSettings.Navigations records each
            // address, newest last.
            Assert.StartsWith("http://www.app-site.example/support/", PluginHostSettings.Navigations.Last());
        }

        [Fact]
        public void Zoom_scales_the_canvas_and_the_grid_toggle_hides_the_grid_lines()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            AddAt("Button", 100, 100);
            // Actual size first, so that zoom in starts from 1 and gives 1.1.
            ClickMenuItem("MainViewActualSizeMenuBarItem");
            ClickMenuItem("MainViewZoomInMenuBarItem");
            var screenView = (FrameworkElement)editor.Page.SelectedScreen.FindName("ScreenHolder");
            var root = (UIElement)screenView.FindName("Root");
            Assert.Equal(1.1, Screen.Zoom, 3);
            // The Root's ScaleTransform follows the screen's Zoom.
            Assert.Equal(Screen.Zoom, ((ScaleTransform)root.RenderTransform).ScaleX);
            ClickMenuItem("MainViewZoomFitMenuBarItem");
            double fitted = Screen.Zoom;
            ClickMenuItem("MainViewActualSizeMenuBarItem");
            ClickMenuItem("MainViewZoomFitMenuBarItem");
            // Fit gives the same zoom whether it starts from the current zoom or from actual size.
            Assert.Equal(fitted, Screen.Zoom, 3);

            var panel = Find<ScreenProppertyPanel>("ScreenPropertyPanel");
            // The Zoom button opens a popup with a slider. Setting the slider to 0.5 scales the
            // root to half.
            Click((UIElement)panel.FindName("Zoom"));
            Assert.True(Find<Popup>("ZoomPopup").IsOpen);
            Find<Slider>("ZoomSlider").Value = 0.5;
            Assert.Equal(0.5, ((ScaleTransform)root.RenderTransform).ScaleX);

            var gridView = (UIElement)screenView.FindName("GridView");
            Assert.Equal(Visibility.Visible, gridView.Visibility);
            // The grid lines toggle clears ShowGridLines and collapses the grid view. The second
            // clicks on GridLines and Zoom below put both back for later tests.
            Click((UIElement)panel.FindName("GridLines"));
            Assert.False(Screen.ShowGridLines);
            Assert.Equal(Visibility.Collapsed, gridView.Visibility);
            Click((UIElement)panel.FindName("GridLines"));
            Click((UIElement)panel.FindName("Zoom"));
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Control_is_linked_to_a_screen_chosen_in_the_link_panel_and_unlinked()
        {
            AddFromToolbox("Button");
            Screen.SelectedItem = Screen.Controls.Last();
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            // The new screen is selected once added. It is kept as the link target, and the first
            // screen is selected again.
            var target = editor.Screens.SelectedItem;
            editor.Screens.SelectedItem = editor.Screens.Items.First();
            var linkView = Find<LinkView>("LinkView");

            // Choosing the screen in ControlLink sets the selected control's LinkID to that
            // screen's ID.
            Choose((ComboBox)linkView.FindName("ControlLink"), target);

            Assert.Equal(target.ID, Screen.SelectedItem.UIControl.LinkID);
            // RemoveLink sets the LinkID back to null.
            Click((Button)linkView.FindName("RemoveLink"));
            Assert.Null(Screen.SelectedItem.UIControl.LinkID);
        }

        [Fact]
        public void Screen_removed_from_the_screen_list_leaves_no_control_linked_to_it()
        {
            // The screen the button is on, kept because adding a screen selects the new one.
            var linked = Screen;
            var button = AddAt("Button", 100, 650);
            linked.SelectedItem = button;
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            var target = editor.Screens.SelectedItem;
            editor.Screens.SelectedItem = linked;
            Choose((ComboBox)Find<LinkView>("LinkView").FindName("ControlLink"), target);
            Assert.Equal(target.ID, button.UIControl.LinkID);

            // The linked-to screen is selected and removed through the screen list, confirmed with
            // OK.
            editor.Screens.SelectedItem = target;
            Click((Button)Find<ScreenListView>("ScreenManager").FindName("RemoveButton"));
            ((ButtonBase)editor.Popups.OfType<ConfirmationDialog>().Last().FindName("OKButton")).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
            EditorFixture.Pump();

            Assert.DoesNotContain(target, editor.Screens.Items);
            // Removing the screen clears the LinkID that named it.
            Assert.Null(button.UIControl.LinkID);
            editor.Screens.SelectedItem = editor.Screens.Items.First();
        }

        [Fact]
        public void Template_screen_list_offers_no_screen_that_would_make_a_cycle()
        {
            // At least two screens, whatever earlier tests left.
            while (editor.Screens.Items.Count < 2)
            {
                editor.Screens.AddCommand.Execute(null);
                EditorFixture.Pump();
            }
            ScreenViewModel first = editor.Screens.Items[0], second = editor.Screens.Items[1];
            editor.Screens.SelectedItem = first;
            var templates = (ComboBox)Find<LinkView>("LinkView").FindName("TemplateLink");
            // The IDs of the screens that the TemplateLink list offers for the selected screen.
            Func<IEnumerable<string>> offered = () => templates.Items.Cast<ObjectModel.ProjectModels.PropertyNameValueItemModel>().Select(item => item.ID);
            // A screen is not offered as its own template.
            Assert.DoesNotContain(first.ID, offered());

            // The second screen becomes the first one's template.
            Choose(templates, templates.Items.Cast<ObjectModel.ProjectModels.PropertyNameValueItemModel>().Single(item => item.ID == second.ID));

            Assert.Equal(second.ID, first.LinkID);
            editor.Screens.SelectedItem = second;
            // On the second screen neither it nor the first is offered. The first already uses the
            // second as its template, so choosing the first would close the loop second to first
            // to second.
            Assert.Empty(offered().Intersect(new[] { first.ID, second.ID }));
            editor.Screens.SelectedItem = first;
            Assert.Equal(second.ID, first.LinkID);
            // RemoveTemplate sets the first screen's LinkID back to null.
            Click((Button)Find<LinkView>("LinkView").FindName("RemoveTemplate"));
            Assert.Null(first.LinkID);
        }

        [Fact]
        public void Edit_tool_of_the_presentation_strip_switches_to_presentation_without_the_editing_tools_and_back()
        {
            // The project's view mode. Its ModeType switches between Editor and Presentation.
            var mode = ProjectViewModel.Instance.ViewMode;
            Assert.Equal(ModeType.Editor, mode.ModeType);
            // The editing tools that presentation mode hides.
            var tools = new[] { Find<UIElement>("MenuBar"), Find<UIElement>("SystemFonts"), Find<UIElement>("Tools"), Find<UIElement>("PropertyView"), (UIElement)Find<ScreenListView>("ScreenManager").FindName("AddButton") };
            Func<UIElement, bool> shown = null;
            // True only if the element and each of its ancestors are Visible. The recursion ends
            // at the root, where the parent is null. The lambda is first declared as null so that
            // it can call itself.
            shown = element => element == null || (element.Visibility == Visibility.Visible && shown(VisualTreeHelper.GetParent(element) as UIElement));
            Assert.All(tools, tool => Assert.True(shown(tool)));

            ClickPresentationTool("edit.png");
            // The project and the selected screen both switch to presentation.
            Assert.Equal(ModeType.Presentation, mode.ModeType);
            Assert.Equal(ModeType.Presentation, Screen.CurrentMode);
            Assert.All(tools, tool => Assert.False(shown(tool)));

            ClickPresentationTool("edit.png");
            Assert.Equal(ModeType.Editor, mode.ModeType);
            Assert.All(tools, tool => Assert.True(shown(tool)));
        }

        [Fact]
        public void Review_tools_of_the_presentation_strip_set_the_feedback_mode()
        {
            ClickPresentationTool("CommentIcon.png");
            // The mode of the selected screen's feedback layer.
            Assert.Equal(FeedBackModes.Comment, Screen.FeedBackInstance.Mode);

            ClickPresentationTool("LinkIcon.png");
            Assert.Equal(FeedBackModes.Link, Screen.FeedBackInstance.Mode);
        }

        [Fact]
        public void Comment_tool_of_the_presentation_strip_is_one_of_its_toggle_group()
        {
            var tools = (FishMenu)Find<PresentationTools>("Presentation").FindName("Tools");
            // The comment tool's tile is found by its icon address.
            var comment = tools.Items.Cast<ResourceItem>().Single(i => i.ImageUrl.EndsWith("/CommentIcon.png"));

            var element = Descendants(tools.ItemContainerGenerator.ContainerFromItem(comment)).OfType<PresentationToolElement>().Single();

            // IsToggleGroup on its PresentationToolElement.
            Assert.True(element.IsToggleGroup);
        }

        [Fact]
        public void Control_linked_to_no_screen_clicked_in_presentation_mode_leaves_its_screen_shown()
        {
            editor.Screens.AddCommand.Execute(null);
            EditorFixture.Pump();
            var shown = Screen;
            var view = AddAt("Button", 100, 700);
            // An ID that no screen has.
            view.UIControl.LinkID = "no such screen";
            // In presentation mode a click follows the control's link. The finally switches back
            // to the editor even if an assert fails.
            ClickPresentationTool("edit.png");
            try
            {
                Press(view, new Point(105, 705));

                Assert.Same(shown, editor.Screens.SelectedItem);
                // Neither the selected screen nor the one queued to be selected changes.
                Assert.Same(shown, editor.Screens.ItemToSelect);
            }
            finally
            {
                ClickPresentationTool("edit.png");
                editor.Screens.SelectedItem = editor.Screens.Items.First();
            }
        }

        [Fact]
        public void Refresh_tool_reloads_the_last_session()
        {
            var project = ProjectViewModel.Instance.Project;

            // Rfresh.png is the refresh tool's icon name as the strip has it.
            ClickPresentationTool("Rfresh.png");

            Assert.NotSame(project, ProjectViewModel.Instance.Project);
            // The load type records that the previous session was loaded.
            Assert.Equal(CurrentLoadProjectType.PreviouseSesstion, ProjectInfo.CurrentLoadProjectType);
        }

        [Fact]
        public void Share_button_opens_the_share_popup()
        {
            Click(Find<Button>("ShareButton"));

            var share = editor.Popups.OfType<ShareScreen>().Last();
            // Closed so that later tests find no share popup open.
            share.Close();
        }

        [Fact]
        public void Receiver_typed_as_a_long_name_without_an_at_sign_is_refused_at_once()
        {
            Click(Find<Button>("ShareButton"));
            var share = editor.Popups.OfType<ShareScreen>().Last();
            try
            {
                ((TextBox)share.FindName("Email")).Text = "johnsmithfromtheaccountsdepartmentofthecompany";
                // The Send button is found by its content, Send.
                var send = Descendants(share).OfType<Button>().Single(b => "Send".Equals(b.Content));

                // The click runs on a worker thread with a 10 second limit, so a click that does
                // not return fails the test instead of stopping the run. The receiver has no @, so
                // it is refused.
                Assert.True(System.Threading.Tasks.Task.Run(() => send.RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs())).Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal(Visibility.Visible, ((TextBlock)share.FindName("InvalidEmail")).Visibility);
            }
            finally
            {
                // Closed in the finally, so it does not stay open after a failed assertion.
                share.Close();
            }
        }

        [Fact]
        public void Private_share_with_two_receivers_closes_the_popup_and_its_loader_and_offers_the_purchase()
        {
            var signInRequests = new List<string>();
            // Records the message of each sign-in request.
            Messenger.Current.GetEvent<ShowSignInWindowEvent>().Subscribe(signInRequests.Add, true);
            // A signed-in user for this test, set back in the finally.
            UserInformation.CurrentUserModel.IsAuthorized = true;
            Click(Find<Button>("ShareButton"));
            var share = editor.Popups.OfType<ShareScreen>().Last();
            bool closed = false;
            share.Closed += (sender, e) => closed = true;
            try
            {
                ((RadioButton)share.FindName("projectPrivate")).IsChecked = true;
                ((TextBox)share.FindName("Email")).Text = "one@example.org, two@example.org";
                // Each value of ShowMockupLoaderEvent: true when the loader is shown, false when
                // it is hidden.
                var loader = new List<bool>();
                Messenger.Current.GetEvent<ShowMockupLoaderEvent>().Subscribe(loader.Add, true);

                Descendants(share).OfType<Button>().Single(b => "Send".Equals(b.Content)).RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());

                // The popup closed itself, the loader was shown and then hidden, and one sign-in
                // request came with the message that offers the purchase.
                Assert.True(closed);
                Assert.Equal(new[] { true, false }, loader);
                Assert.Equal(new[] { DialogMessageResources.PrivateShareBuyMessage }, signInRequests);
            }
            finally
            {
                UserInformation.CurrentUserModel.IsAuthorized = false;
                // Closed here only if the test stopped before the popup closed itself.
                if (!closed)
                    share.Close();
            }
        }

        [Fact]
        public void Font_and_style_chosen_in_the_header_apply_to_the_project()
        {
            var fonts = Find<ComboBox>("SystemFonts");
            // A font chosen in the header becomes the project's font and the selected screen's.
            Choose(fonts, "Verdana");
            Assert.Equal("Verdana", ProjectViewModel.Instance.SystemFont);
            Assert.Equal("Verdana", Screen.SystemFontFamily);

            var styles = Find<ComboBox>("ControlStyles");
            Choose(styles, ControlStyle.iOS7);
            Assert.Equal(ControlStyle.iOS7, MainPageViewModel.Instance.ControlStyle);
            // The style is set back to Default for later tests.
            Choose(styles, ControlStyle.Default);
        }

        [Fact]
        public void F1_shows_the_help_overlay_and_a_click_on_it_hides_it()
        {
            var help = Find<HelpScreen>("HelpScreen");
            Assert.Equal(Visibility.Collapsed, help.Visibility);

            // F1 is raised on the page itself.
            editor.Page.RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(Key.F1));

            Assert.Equal(Visibility.Visible, help.Visibility);
            Assert.NotEmpty(help.ToolTips);
            // A press on the overlay's LayoutRoot hides the overlay.
            Press((UIElement)help.FindName("LayoutRoot"), 1);
            Assert.Equal(Visibility.Collapsed, help.Visibility);
        }

        [Fact]
        public void Help_bubble_anchored_to_the_left_edge_is_placed_from_that_edge()
        {
            var help = Find<HelpScreen>("HelpScreen");
            editor.Page.RaiseEvent(UIElement.KeyDownEvent, new KeyEventArgs(Key.F1));

            var screenList = help.ToolTips.Single(tip => tip.Name == "ScreenListTooltip");
            // The bubble's Position X equals its FloatPosition X, taken as it is from the left
            // edge.
            Assert.Equal(screenList.FloatPosition.X, screenList.Position.X);
            // The overlay is hidden again by a press.
            Press((UIElement)help.FindName("LayoutRoot"), 1);
        }

        [Fact]
        public void Sign_in_button_opens_the_sign_in_dialog_which_leads_on_to_sign_up()
        {
            var login = Find<LoginButton>("Login");
            Click((Button)login.FindName("SignInButton"));
            var signIn = editor.Popups.OfType<SignInDialog>().Last();

            Click((Button)signIn.FindName("SignUpButton"));

            // The registration dialog is the newest popup. Its Cancel closes it.
            Assert.IsType<UserRegistrationDialog>(editor.Popups.Last());
            Click((Button)editor.Popups.Last().FindName("CancelButton"));
        }

        [Fact]
        public void Upgrade_now_asks_a_guest_to_sign_in()
        {
            var signInRequests = new List<string>();
            Messenger.Current.GetEvent<ShowSignInWindowEvent>().Subscribe(signInRequests.Add, true);
            // A guest sees the UpgradeNow panel.
            Assert.Equal(Visibility.Visible, Find<StackPanel>("UpgradeNow").Visibility);

            Click(Find<Button>("UpgradeNowButton"));

            // A single request, with an empty message.
            Assert.Equal(new[] { string.Empty }, signInRequests);
        }

        [Fact]
        public void Cloud_save_in_the_menu_asks_a_guest_to_sign_in()
        {
            var signInRequests = new List<string>();
            Messenger.Current.GetEvent<ShowSignInWindowEvent>().Subscribe(signInRequests.Add, true);

            // The menu's handler is called directly, with an item that carries only the name the
            // handler switches on.
            MainPageExtansions.SelectionChangedCommandExecute(new MenuBarItem { Name = "FileCloudSaveMenuBarItem" });

            Assert.Equal(new[] { DialogMessageResources.SaveProjectLimitation }, signInRequests);
        }

        [Fact]
        public void Screen_with_no_positioned_control_is_shared_as_a_template_with_its_preview()
        {
            // Signed in, so the export is allowed. Set back in the finally.
            UserInformation.CurrentUserModel.IsAuthorized = true;
            try
            {
                var screenList = (FrameworkElement)editor.Page.FindName("ScreenManager");
                Click((UIElement)screenList.FindName("GalleryTemplateButton"));
                // The export window is a ChildWindow in an open popup, outside Popups.
                var window = VisualTreeHelper.GetOpenPopups().Select(p => p.Child).OfType<ExportTemplateWindow>().Single();
                ((TextBox)window.FindName("TemplateName")).Text = "Empty screen";
                var category = (ComboBox)window.FindName("Category");
                // The first category offered.
                category.SelectedItem = category.Items[0];
                var ok = Descendants(window).OfType<Button>().Single(b => "OK".Equals(b.Content));
                ok.RaiseEvent(ButtonBase.ClickEvent, new RoutedEventArgs());
                // Up to 500 rounds of 10 ms, about 5 seconds, draining the dispatcher until a
                // notification arrives.
                for (int i = 0; i < 500 && !editor.Popups.OfType<NotificationChildWindow>().Any(); i++)
                {
                    EditorFixture.Pump();
                    System.Threading.Thread.Sleep(10);
                }

                // The preview is made; with no server the upload then reports its failure.
                var notice = editor.Popups.OfType<NotificationChildWindow>().Last();
                // The notification carries the failure message of the template share.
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
            // A plan that refuses local saving.
            UserInformation.CurrentUserModel.AllowLocalLoad = false;

            // A guest has no plan name yet.
            MainPageExtansions.SelectionChangedCommandExecute(new MenuBarItem { Name = "FileLocalSaveMenuBarItem" });

            // A guest's plan name is null, so the message below is formatted with null in its
            // place.
            Assert.Null(UserInformation.CurrentUserModel.UserpricePlan);
            // Exactly one request, carrying the access-denied message.
            Assert.Equal(new[] { string.Format(DialogMessageResources.PaymentAccessDeniedValidationMessage, (object)null) }, signInRequests);
        }
    }
}
