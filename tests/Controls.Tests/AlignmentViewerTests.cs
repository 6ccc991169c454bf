using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using TeldeRex.Controls;
using Xunit;

namespace Controls.Tests
{
    public class AlignmentViewerTests
    {
        [Fact]
        public void Check_draws_the_lines_a_rectangle_lines_up_with_and_an_empty_rectangle_clears_them()
        {
            var owner = new Canvas { Width = 800, Height = 600 };
            var other = new Border { Width = 100, Height = 40 };
            Canvas.SetLeft(other, 100);
            Canvas.SetTop(other, 60);
            owner.Children.Add(other);
            var viewer = new AlignmentViewer();

            // At zoom 2 the element stands at 50, 30 in page units; its size is in page units already.
            viewer.Collect(new FrameworkElement[] { other }, owner, 2);
            // Left edge on the element's right edge (150); nothing lines up vertically.
            viewer.Check(new Rect(150, 300, 20, 20));

            Line line = Assert.IsType<Line>(Assert.Single(viewer.Children));
            Assert.Equal(new[] { 300.0, 300.0, 0, 600 }, new[] { line.X1, line.X2, line.Y1, line.Y2 });

            // Top edge on the element's bottom edge (30 + 40), drawn zoomed.
            viewer.Check(new Rect(400, 70, 20, 20));
            Assert.Equal(140.0, ((Line)viewer.Children.Single()).Y1);

            viewer.Check(new Rect());
            Assert.Empty(viewer.Children);
        }
    }
}
