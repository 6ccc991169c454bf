/*
 * Builds a menu bar with File and Help, where Help holds About, and simulates clicks. A click must
 * report the item through MenuBarItemClick, open its sub-menu and close any sub-menu already open,
 * and clicking a leaf must close its parent's popup. Templates are applied by hand because the
 * items are never shown, so their parts would not exist otherwise.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using VELDATIX.Controls;
using Xunit;

namespace Controls.Tests
{
    public class MenuBarTests
    {
        /// <summary>
        /// Finds the popup part by name under the item's template root, which is its first visual
        /// child.
        /// </summary>
        private static Popup SubMenu(MenuBarItem item)
        {
            return (Popup)((FrameworkElement)VisualTreeHelper.GetChild(item, 0)).FindName("PART_SubMenu");
        }

        [Fact]
        public void Click_reports_the_item_and_opens_its_sub_menu_in_place_of_the_open_one_and_a_command_closes_it()
        {
            var menu = new MenuBar();
            var file = new MenuBarItem { Name = "File" };
            var help = new MenuBarItem { Name = "Help" };
            var about = new MenuBarItem { Name = "About" };
            menu.Items.Add(file);
            menu.Items.Add(help);
            // An empty child gives File a sub-menu to open.
            file.Items.Add(new MenuBarItem());
            help.Items.Add(about);
            file.ApplyTemplate();
            help.ApplyTemplate();
            about.ApplyTemplate();
            var clicked = new List<object>();
            // As the editor's menu does, the click is handled where it is reported.
            menu.MenuBarItemClick += (sender, e) => { clicked.Add(sender); e.Handled = true; };

            file.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            Assert.True(SubMenu(file).IsOpen);

            help.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            Assert.False(SubMenu(file).IsOpen);
            Assert.True(SubMenu(help).IsOpen);
            // About has no children, so clicking it acts as a command and must close Help's
            // sub-menu.
            about.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            Assert.False(SubMenu(help).IsOpen);
            Assert.Equal(new object[] { file, help, about }, clicked);
        }
    }
}
