// Stand-in for Silverlight's System.Windows.Rect.
using System.Globalization;

namespace System.Windows
{
    public struct Rect
    {
        public Rect(double x, double y, double width, double height) : this()
        {
            if (width < 0 || height < 0) throw new ArgumentException("Width and Height cannot be negative.");
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public Rect(Point point1, Point point2) : this()
        {
            X = Math.Min(point1.X, point2.X);
            Y = Math.Min(point1.Y, point2.Y);
            Width = Math.Abs(point1.X - point2.X);
            Height = Math.Abs(point1.Y - point2.Y);
        }

        public Rect(Point location, Size size) : this(location.X, location.Y, size.Width, size.Height)
        {
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double Left { get { return X; } }

        public double Top { get { return Y; } }

        /// <summary>
        /// For Rect.Empty this adds the two infinities and gives NaN, where Silverlight returns
        /// NegativeInfinity; Bottom does the same.
        /// </summary>
        public double Right { get { return X + Width; } }

        public double Bottom { get { return Y + Height; } }

        public bool IsEmpty { get { return Width < 0; } }

        public static Rect Empty { get { return new Rect { X = double.PositiveInfinity, Y = double.PositiveInfinity, Width = double.NegativeInfinity, Height = double.NegativeInfinity }; } }

        public bool Contains(Point point)
        {
            return point.X >= X && point.X <= X + Width && point.Y >= Y && point.Y <= Y + Height;
        }

        public void Intersect(Rect rect)
        {
            double left = Math.Max(X, rect.X), top = Math.Max(Y, rect.Y);
            double right = Math.Min(Right, rect.Right), bottom = Math.Min(Bottom, rect.Bottom);
            // Intersecting with an empty rect skips this branch, because its NaN Right or Bottom
            // makes the comparison false, so the result has NaN sizes rather than Silverlight's
            // Rect.Empty.
            if (right < left || bottom < top) { this = Empty; return; }
            X = left; Y = top; Width = right - left; Height = bottom - top;
        }

        public void Union(Rect rect)
        {
            if (IsEmpty) { this = rect; return; }
            if (rect.IsEmpty) return;
            double left = Math.Min(X, rect.X), top = Math.Min(Y, rect.Y);
            double right = Math.Max(Right, rect.Right), bottom = Math.Max(Bottom, rect.Bottom);
            X = left; Y = top; Width = right - left; Height = bottom - top;
        }

        public static bool operator ==(Rect a, Rect b) { return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height; }

        public static bool operator !=(Rect a, Rect b) { return !(a == b); }

        public override bool Equals(object o) { return o is Rect && (Rect)o == this; }

        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode(); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", X, Y, Width, Height); }
    }
}
