// Stand-in for Silverlight's brushes: colour and gradient values kept, nothing is painted.
using System.Windows.Markup;

namespace System.Windows.Media
{
    public abstract class Brush : DependencyObject
    {
        public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register("Opacity", typeof(double), typeof(Brush), new PropertyMetadata(1.0));
        public static readonly DependencyProperty TransformProperty = DependencyProperty.Register("Transform", typeof(Transform), typeof(Brush), new PropertyMetadata(null));
        public static readonly DependencyProperty RelativeTransformProperty = DependencyProperty.Register("RelativeTransform", typeof(Transform), typeof(Brush), new PropertyMetadata(null));

        public double Opacity { get { return (double)GetValue(OpacityProperty); } set { SetValue(OpacityProperty, value); } }
        public Transform Transform { get { return (Transform)GetValue(TransformProperty); } set { SetValue(TransformProperty, value); } }
        public Transform RelativeTransform { get { return (Transform)GetValue(RelativeTransformProperty); } set { SetValue(RelativeTransformProperty, value); } }
    }

    public sealed class SolidColorBrush : Brush
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(SolidColorBrush), new PropertyMetadata(Color.FromArgb(0, 0, 0, 0)));

        public SolidColorBrush()
        {
        }

        public SolidColorBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }

        public override string ToString() { return Color.ToString(); }
    }

    public enum BrushMappingMode { Absolute, RelativeToBoundingBox }

    [ContentProperty("GradientStops")]
    public abstract class GradientBrush : Brush
    {
        public static readonly DependencyProperty GradientStopsProperty = DependencyProperty.Register("GradientStops", typeof(GradientStopCollection), typeof(GradientBrush), new PropertyMetadata(null));
        public static readonly DependencyProperty MappingModeProperty = DependencyProperty.Register("MappingMode", typeof(BrushMappingMode), typeof(GradientBrush), new PropertyMetadata(BrushMappingMode.RelativeToBoundingBox));

        protected GradientBrush()
        {
            GradientStops = new GradientStopCollection();
        }

        public GradientStopCollection GradientStops { get { return (GradientStopCollection)GetValue(GradientStopsProperty); } set { SetValue(GradientStopsProperty, value); } }
        public BrushMappingMode MappingMode { get { return (BrushMappingMode)GetValue(MappingModeProperty); } set { SetValue(MappingModeProperty, value); } }
    }

    public sealed class LinearGradientBrush : GradientBrush
    {
        public static readonly DependencyProperty StartPointProperty = DependencyProperty.Register("StartPoint", typeof(Point), typeof(LinearGradientBrush), new PropertyMetadata(new Point(0, 0)));
        public static readonly DependencyProperty EndPointProperty = DependencyProperty.Register("EndPoint", typeof(Point), typeof(LinearGradientBrush), new PropertyMetadata(new Point(1, 1)));

        public LinearGradientBrush()
        {
        }

        public LinearGradientBrush(GradientStopCollection gradientStopCollection, double angle)
        {
            // The angle is ignored here, so StartPoint and EndPoint keep their defaults of (0,0)
            // and (1,1), whereas Silverlight sets the gradient direction from the angle.
            GradientStops = gradientStopCollection;
        }

        public Point StartPoint { get { return (Point)GetValue(StartPointProperty); } set { SetValue(StartPointProperty, value); } }
        public Point EndPoint { get { return (Point)GetValue(EndPointProperty); } set { SetValue(EndPointProperty, value); } }
    }

    public sealed class GradientStop : DependencyObject
    {
        public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Color), typeof(GradientStop), new PropertyMetadata(Color.FromArgb(0, 0, 0, 0)));
        public static readonly DependencyProperty OffsetProperty = DependencyProperty.Register("Offset", typeof(double), typeof(GradientStop), new PropertyMetadata(0.0));

        public Color Color { get { return (Color)GetValue(ColorProperty); } set { SetValue(ColorProperty, value); } }
        public double Offset { get { return (double)GetValue(OffsetProperty); } set { SetValue(OffsetProperty, value); } }
    }

    public sealed class GradientStopCollection : PresentationFrameworkCollection<GradientStop>
    {
    }

    public enum Stretch { None, Fill, Uniform, UniformToFill }

    public abstract class ImageSource : DependencyObject
    {
    }

    public class FontFamily
    {
        public FontFamily(string familyName)
        {
            Source = familyName;
        }

        public string Source { get; private set; }

        public override bool Equals(object o) { var f = o as FontFamily; return f != null && f.Source == Source; }

        public override int GetHashCode() { return Source == null ? 0 : Source.GetHashCode(); }

        public override string ToString() { return Source; }
    }

    public sealed class PointCollection : PresentationFrameworkCollection<Point>
    {
    }

    public enum FillRule { EvenOdd, Nonzero }
}
