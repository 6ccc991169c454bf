// Stand-in for Silverlight's System.Windows.Size.
using System.Globalization;

namespace System.Windows
{
    public struct Size
    {
        public Size(double width, double height) : this()
        {
            if (width < 0 || height < 0) throw new ArgumentException("Width and Height cannot be negative.");
            Width = width;
            Height = height;
        }

        /// <summary>
        /// The setters take any value, negative ones included, while Silverlight's Width and Height
        /// setters throw ArgumentException below 0.
        /// </summary>
        public double Width { get; set; }

        public double Height { get; set; }

        public static Size Empty { get { return new Size { Width = double.NegativeInfinity, Height = double.NegativeInfinity }; } }

        public bool IsEmpty { get { return Width < 0; } }

        public static bool operator ==(Size a, Size b) { return a.Width == b.Width && a.Height == b.Height; }

        public static bool operator !=(Size a, Size b) { return !(a == b); }

        public override bool Equals(object o) { return o is Size && (Size)o == this; }

        public override int GetHashCode() { return Width.GetHashCode() ^ Height.GetHashCode(); }

        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", Width, Height); }
    }
}
