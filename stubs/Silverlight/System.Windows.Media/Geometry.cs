// Stand-in for Silverlight's geometries: figures and shapes kept as values, nothing is drawn.
using System.Windows.Markup;

namespace System.Windows.Media
{
    public abstract class Geometry : DependencyObject
    {
        public Transform Transform { get; set; }

        /// <summary>
        /// Every geometry but LineGeometry reports Rect.Empty here, whereas Silverlight computes
        /// bounds from its figures and shapes.
        /// </summary>
        public virtual Rect Bounds { get { return Rect.Empty; } }
    }

    /// <summary>Geometry given as path markup text in XAML (kept as text).</summary>
    internal sealed class PathMarkupGeometry : Geometry
    {
        internal PathMarkupGeometry(string data)
        {
            Data = data;
        }

        internal string Data { get; private set; }

        public override string ToString() { return Data; }
    }

    public sealed class LineGeometry : Geometry
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }

        public override Rect Bounds { get { return new Rect(StartPoint, EndPoint); } }
    }

    [ContentProperty("Children")]
    public sealed class GeometryGroup : Geometry
    {
        private GeometryCollection children = new GeometryCollection();

        public GeometryCollection Children { get { return children; } set { children = value; } }
        public FillRule FillRule { get; set; }
    }

    public sealed class GeometryCollection : PresentationFrameworkCollection<Geometry>
    {
    }

    [ContentProperty("Figures")]
    public sealed class PathGeometry : Geometry
    {
        private PathFigureCollection figures = new PathFigureCollection();

        public PathFigureCollection Figures { get { return figures; } set { figures = value; } }
        public FillRule FillRule { get; set; }
    }

    public sealed class PathFigureCollection : PresentationFrameworkCollection<PathFigure>
    {
    }

    [ContentProperty("Segments")]
    public sealed class PathFigure : DependencyObject
    {
        private PathSegmentCollection segments = new PathSegmentCollection();

        public PathSegmentCollection Segments { get { return segments; } set { segments = value; } }
        public Point StartPoint { get; set; }
        public bool IsClosed { get; set; }
        public bool IsFilled { get; set; }
    }

    public abstract class PathSegment : DependencyObject
    {
    }

    public sealed class PathSegmentCollection : PresentationFrameworkCollection<PathSegment>
    {
    }

    public sealed class LineSegment : PathSegment
    {
        public Point Point { get; set; }
    }

}
