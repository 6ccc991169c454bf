namespace TeldeRex.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// Shows guide lines while an element is moved or resized. Collect takes the edges and centres of
    /// the other elements; Check draws a line across the owner for each of them that the given
    /// rectangle lines up with. Positions are in unzoomed page units, lines are drawn zoomed.
    /// </summary>
    public class AlignmentViewer : Canvas
    {
        /// <summary>
        /// How far apart two positions may be and still count as lined up.
        /// </summary>
        private const double Tolerance = 1;

        private readonly List<double> _verticalLines = new List<double>();
        private readonly List<double> _horizontalLines = new List<double>();
        private FrameworkElement _owner;
        private double _zoom = 1;

        public void Collect(IEnumerable<FrameworkElement> elements, FrameworkElement owner, double zoom)
        {
            _verticalLines.Clear();
            _horizontalLines.Clear();
            _owner = owner;
            _zoom = zoom;
            foreach (FrameworkElement element in elements)
            {
                Point position = element.TransformToVisual(owner).Transform(new Point());
                double left = position.X / zoom;
                double top = position.Y / zoom;
                _verticalLines.AddRange(new[] { left, left + element.ActualWidth / 2, left + element.ActualWidth });
                _horizontalLines.AddRange(new[] { top, top + element.ActualHeight / 2, top + element.ActualHeight });
            }
        }

        /// <summary>
        /// An empty rectangle only clears the lines.
        /// </summary>
        public void Check(Rect rect)
        {
            Children.Clear();
            if (_owner == null || rect.Width == 0 && rect.Height == 0)
                return;
            foreach (double x in Matches(_verticalLines, rect.Left, rect.Left + rect.Width / 2, rect.Right))
            {
                Children.Add(new Line { X1 = x * _zoom, Y1 = 0, X2 = x * _zoom, Y2 = _owner.ActualHeight, Stroke = new SolidColorBrush(Colors.Blue) });
            }
            foreach (double y in Matches(_horizontalLines, rect.Top, rect.Top + rect.Height / 2, rect.Bottom))
            {
                Children.Add(new Line { X1 = 0, Y1 = y * _zoom, X2 = _owner.ActualWidth, Y2 = y * _zoom, Stroke = new SolidColorBrush(Colors.Blue) });
            }
        }

        private static IEnumerable<double> Matches(IEnumerable<double> lines, params double[] positions)
        {
            return lines.Where(line => positions.Any(position => Math.Abs(line - position) <= Tolerance)).Distinct();
        }
    }
}
