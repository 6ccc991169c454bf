// Stand-in for Silverlight's System.Windows.Point.
using System.Globalization;

namespace System.Windows
{
    public struct Point
    {
        public Point(double x, double y) : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }

        public static bool operator !=(Point a, Point b) { return !(a == b); }

        public override bool Equals(object o) { return o is Point && (Point)o == this; }

        public override int GetHashCode() { return X.GetHashCode() ^ Y.GetHashCode(); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y); }
    }
}
