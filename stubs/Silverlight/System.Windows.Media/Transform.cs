// Stand-in for Silverlight's transforms: the values are kept and points are mapped through their matrix.
using System.Windows.Markup;

namespace System.Windows.Media
{
    public struct Matrix
    {
        public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY) : this()
        {
            M11 = m11; M12 = m12; M21 = m21; M22 = m22; OffsetX = offsetX; OffsetY = offsetY;
        }

        public double M11 { get; set; }
        public double M12 { get; set; }
        public double M21 { get; set; }
        public double M22 { get; set; }
        public double OffsetX { get; set; }
        public double OffsetY { get; set; }

        public static Matrix Identity { get { return new Matrix(1, 0, 0, 1, 0, 0); } }

        public bool IsIdentity { get { return this == Identity; } }

        public Point Transform(Point p)
        {
            return new Point(p.X * M11 + p.Y * M21 + OffsetX, p.X * M12 + p.Y * M22 + OffsetY);
        }

        internal static Matrix Multiply(Matrix a, Matrix b)
        {
            return new Matrix(a.M11 * b.M11 + a.M12 * b.M21, a.M11 * b.M12 + a.M12 * b.M22,
                a.M21 * b.M11 + a.M22 * b.M21, a.M21 * b.M12 + a.M22 * b.M22,
                a.OffsetX * b.M11 + a.OffsetY * b.M21 + b.OffsetX, a.OffsetX * b.M12 + a.OffsetY * b.M22 + b.OffsetY);
        }

        internal Matrix Invert()
        {
            double det = M11 * M22 - M12 * M21;
            if (det == 0) throw new InvalidOperationException("The transform cannot be inverted.");
            return new Matrix(M22 / det, -M12 / det, -M21 / det, M11 / det, (M21 * OffsetY - M22 * OffsetX) / det, (M12 * OffsetX - M11 * OffsetY) / det);
        }

        public static bool operator ==(Matrix a, Matrix b) { return a.M11 == b.M11 && a.M12 == b.M12 && a.M21 == b.M21 && a.M22 == b.M22 && a.OffsetX == b.OffsetX && a.OffsetY == b.OffsetY; }
        public static bool operator !=(Matrix a, Matrix b) { return !(a == b); }
        public override bool Equals(object o) { return o is Matrix && (Matrix)o == this; }
        public override int GetHashCode() { return M11.GetHashCode() ^ M22.GetHashCode() ^ OffsetX.GetHashCode() ^ OffsetY.GetHashCode(); }
    }

    public abstract class GeneralTransform : DependencyObject
    {
        internal abstract Matrix Value { get; }

        /// <summary>
        /// A singular matrix makes Inverse throw InvalidOperationException here, whereas
        /// Silverlight gives null when no inverse exists.
        /// </summary>
        public GeneralTransform Inverse { get { return new MatrixTransform { Matrix = Value.Invert() }; } }

        public Point Transform(Point point)
        {
            return Value.Transform(point);
        }

        public bool TryTransform(Point inPoint, out Point outPoint)
        {
            outPoint = Value.Transform(inPoint);
            return true;
        }

        public Rect TransformBounds(Rect rect)
        {
            Point a = Transform(new Point(rect.Left, rect.Top)), b = Transform(new Point(rect.Right, rect.Top));
            Point c = Transform(new Point(rect.Left, rect.Bottom)), d = Transform(new Point(rect.Right, rect.Bottom));
            double left = Math.Min(Math.Min(a.X, b.X), Math.Min(c.X, d.X)), top = Math.Min(Math.Min(a.Y, b.Y), Math.Min(c.Y, d.Y));
            double right = Math.Max(Math.Max(a.X, b.X), Math.Max(c.X, d.X)), bottom = Math.Max(Math.Max(a.Y, b.Y), Math.Max(c.Y, d.Y));
            return new Rect(left, top, right - left, bottom - top);
        }
    }

    public abstract class Transform : GeneralTransform
    {
    }

    public sealed class MatrixTransform : Transform
    {
        public MatrixTransform()
        {
            Matrix = Matrix.Identity;
        }

        public Matrix Matrix { get; set; }

        internal override Matrix Value { get { return Matrix; } }
    }

    public sealed class TranslateTransform : Transform
    {
        public static readonly DependencyProperty XProperty = DependencyProperty.Register("X", typeof(double), typeof(TranslateTransform), new PropertyMetadata(0.0));
        public static readonly DependencyProperty YProperty = DependencyProperty.Register("Y", typeof(double), typeof(TranslateTransform), new PropertyMetadata(0.0));

        public double X { get { return (double)GetValue(XProperty); } set { SetValue(XProperty, value); } }
        public double Y { get { return (double)GetValue(YProperty); } set { SetValue(YProperty, value); } }

        internal override Matrix Value { get { return new Matrix(1, 0, 0, 1, X, Y); } }
    }

    public sealed class ScaleTransform : Transform
    {
        public static readonly DependencyProperty ScaleXProperty = DependencyProperty.Register("ScaleX", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty ScaleYProperty = DependencyProperty.Register("ScaleY", typeof(double), typeof(ScaleTransform), new PropertyMetadata(1.0));
        public static readonly DependencyProperty CenterXProperty = DependencyProperty.Register("CenterX", typeof(double), typeof(ScaleTransform), new PropertyMetadata(0.0));
        public static readonly DependencyProperty CenterYProperty = DependencyProperty.Register("CenterY", typeof(double), typeof(ScaleTransform), new PropertyMetadata(0.0));

        public double ScaleX { get { return (double)GetValue(ScaleXProperty); } set { SetValue(ScaleXProperty, value); } }
        public double ScaleY { get { return (double)GetValue(ScaleYProperty); } set { SetValue(ScaleYProperty, value); } }
        public double CenterX { get { return (double)GetValue(CenterXProperty); } set { SetValue(CenterXProperty, value); } }
        public double CenterY { get { return (double)GetValue(CenterYProperty); } set { SetValue(CenterYProperty, value); } }

        internal override Matrix Value { get { return new Matrix(ScaleX, 0, 0, ScaleY, CenterX - ScaleX * CenterX, CenterY - ScaleY * CenterY); } }
    }

    public sealed class RotateTransform : Transform
    {
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register("Angle", typeof(double), typeof(RotateTransform), new PropertyMetadata(0.0));
        public static readonly DependencyProperty CenterXProperty = DependencyProperty.Register("CenterX", typeof(double), typeof(RotateTransform), new PropertyMetadata(0.0));
        public static readonly DependencyProperty CenterYProperty = DependencyProperty.Register("CenterY", typeof(double), typeof(RotateTransform), new PropertyMetadata(0.0));

        public double Angle { get { return (double)GetValue(AngleProperty); } set { SetValue(AngleProperty, value); } }
        public double CenterX { get { return (double)GetValue(CenterXProperty); } set { SetValue(CenterXProperty, value); } }
        public double CenterY { get { return (double)GetValue(CenterYProperty); } set { SetValue(CenterYProperty, value); } }

        internal override Matrix Value
        {
            get
            {
                double r = Angle * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
                return new Matrix(cos, sin, -sin, cos, CenterX - CenterX * cos + CenterY * sin, CenterY - CenterX * sin - CenterY * cos);
            }
        }
    }

}
