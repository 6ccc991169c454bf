/*
 * Exercises the Adorner on a Canvas that holds a 100×50 Border at (10,20). Dragging the pressed
 * element must move it and the adorner, dragging a corner handle must resize it, and AllowDrag
 * false must block both. The senders of ObjectChanging and ObjectChanged are collected, so tests
 * can check that changing fires during a move and changed only on release. Mouse input is
 * simulated by raising the routed events directly.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using TeldeRex.Controls;
using TeldeRex.ObjectModel.ProjectEnums;
using Xunit;

namespace Controls.Tests
{
    public class AdornerTests
    {
        private readonly Canvas canvas = new Canvas();
        private readonly Border element = new Border { Width = 100, Height = 50 };
        private readonly Adorner adorner = new Adorner();
        private readonly List<object> changing = new List<object>();
        private readonly List<object> changed = new List<object>();

        public AdornerTests()
        {
            Canvas.SetLeft(element, 10);
            Canvas.SetTop(element, 20);
            canvas.Children.Add(element);
            canvas.Children.Add(adorner);
            adorner.ObjectChanging += (sender, e) => changing.Add(sender);
            adorner.ObjectChanged += (sender, e) => changed.Add(sender);
        }

        /// <summary>
        /// Presses on the given element, which may be the element itself or a handle. The move and
        /// release are always raised on the adorned element, so they reach it whatever was pressed.
        /// </summary>
        private void Drag(UIElement pressed, Point from, Point to)
        {
            pressed.RaiseEvent(UIElement.MouseLeftButtonDownEvent, new MouseButtonEventArgs(from, 1));
            element.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(to));
            element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(to, 1));
        }

        [Fact]
        public void Pressed_element_follows_the_pointer_and_the_change_is_reported()
        {
            // Pressing at (20,30) and moving to (50,35) is an offset of (30,5). The element goes
            // from (10,20) to (40,25), and the adorner's left follows it to 40.
            adorner.AdornedMouseLeftButtonDown(element, new MouseButtonEventArgs(new Point(20, 30), 1));
            element.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(50, 35)));

            Assert.Equal(new[] { 40.0, 25.0 }, new[] { Canvas.GetLeft(element), Canvas.GetTop(element) });
            Assert.Equal(40.0, Canvas.GetLeft(adorner));
            Assert.Equal(new object[] { element }, changing);
            Assert.Empty(changed);

            element.RaiseEvent(UIElement.MouseLeftButtonUpEvent, new MouseButtonEventArgs(new Point(50, 35), 1));
            // This move after release must not shift the element again; the left staying at 40
            // proves it.
            element.RaiseEvent(UIElement.MouseMoveEvent, new MouseEventArgs(new Point(90, 90)));

            Assert.Equal(new object[] { element }, changed);
            Assert.Equal(40.0, Canvas.GetLeft(element));
            Assert.Equal(100.0, element.Width);
        }

        [Fact]
        public void Handle_resizes_the_element_along_the_sides_its_type_allows()
        {
            // ApplyTemplate builds the visual tree, so the handle part can be found by name under
            // the template root.
            adorner.ApplyTemplate();
            var handle = (UIElement)((FrameworkElement)VisualTreeHelper.GetChild(adorner, 0)).FindName("PART_BottomRight");
            adorner.AdornedElement = element;

            // HDuos and Line must hide the bottom-right handle, while TEXT_BASIC must show it.
            adorner.AdornerType = AdornerType.HDuos;
            Assert.Equal(Visibility.Collapsed, handle.Visibility);
            // The kinds the views name take the handles of their shapes.
            adorner.AdornerType = AdornerType.Line;
            Assert.Equal(Visibility.Collapsed, handle.Visibility);
            adorner.AdornerType = AdornerType.TEXT_BASIC;
            Assert.Equal(Visibility.Visible, handle.Visibility);

            adorner.AdornerType = AdornerType.Quatro;
            // Dragging the bottom-right handle from (110,70) to (130,80) adds (20,10). The size
            // goes from 100×50 to 120×60, while left and top stay at 10 and 20.
            Drag(handle, new Point(110, 70), new Point(130, 80));
            Assert.Equal(new[] { 10.0, 20.0, 120.0, 60.0 }, new[] { Canvas.GetLeft(element), Canvas.GetTop(element), element.Width, element.Height });
            Assert.Equal(new object[] { element }, changed);
        }

        [Fact]
        public void Element_that_may_not_be_dragged_stays()
        {
            adorner.AllowDrag = false;
            adorner.AdornedElement = element;

            // With dragging off, this drag must move nothing and raise neither event.
            Drag(adorner, new Point(20, 30), new Point(50, 35));

            Assert.Equal(10.0, Canvas.GetLeft(element));
            Assert.Empty(changing);
            Assert.Empty(changed);
        }
    }
}
