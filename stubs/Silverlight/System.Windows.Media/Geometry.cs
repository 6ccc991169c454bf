// Stand-in for Silverlight's geometries: figures and shapes kept as values, nothing is drawn.
using System.Windows.Markup;

namespace System.Windows.Media
{
    public abstract class Geometry : DependencyObject
    {
        public Transform Transform { get; set; }

        public virtual Rect Bounds
        {
            get { return Rect.Empty; }
        }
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

    public sealed class RectangleGeometry : Geometry
    {
        public Rect Rect { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }

        public override Rect Bounds { get { return Rect; } }
    }

    public sealed class EllipseGeometry : Geometry
    {
        public Point Center { get; set; }
        public double RadiusX { get; set; }
        public double RadiusY { get; set; }

        public override Rect Bounds { get { return new Rect(Center.X - RadiusX, Center.Y - RadiusY, 2 * RadiusX, 2 * RadiusY); } }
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

    public sealed class BezierSegment : PathSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
        public Point Point3 { get; set; }
    }

    public sealed class QuadraticBezierSegment : PathSegment
    {
        public Point Point1 { get; set; }
        public Point Point2 { get; set; }
    }

    public sealed class ArcSegment : PathSegment
    {
        public Point Point { get; set; }
        public Size Size { get; set; }
        public double RotationAngle { get; set; }
        public bool IsLargeArc { get; set; }
        public SweepDirection SweepDirection { get; set; }
    }

    public sealed class PolyLineSegment : PathSegment
    {
        private PointCollection points = new PointCollection();

        public PointCollection Points { get { return points; } set { points = value; } }
    }

    public sealed class PolyBezierSegment : PathSegment
    {
        private PointCollection points = new PointCollection();

        public PointCollection Points { get { return points; } set { points = value; } }
    }
}
