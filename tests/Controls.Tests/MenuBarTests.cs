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
        private static Popup SubMenu(MenuBarItem item)
        {
            return (Popup)((FrameworkElement)VisualTreeHelper.GetChild(item, 0)).FindName("PART_SubMenu");
        }

        [Fact]
        public void Click_reports_the_item_and_opens_its_sub_menu_in_place_of_the_open_one()
        {
            var menu = new MenuBar();
            var file = new MenuBarItem { Name = "File" };
            var help = new MenuBarItem { Name = "Help" };
            menu.Items.Add(file);
            menu.Items.Add(help);
            file.ApplyTemplate();
            help.ApplyTemplate();
            var clicked = new List<object>();
            menu.MenuBarItemClick += (sender, e) => clicked.Add(sender);

            file.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            Assert.True(SubMenu(file).IsOpen);

            help.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(new Point(), 1));
            Assert.False(SubMenu(file).IsOpen);
            Assert.True(SubMenu(help).IsOpen);
            Assert.Equal(new object[] { file, help }, clicked);
        }
    }
}
