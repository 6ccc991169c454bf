// Stand-in for Silverlight's System.Windows.GridLength and GridUnitType.
namespace System.Windows
{
    public enum GridUnitType
    {
        Auto,
        Pixel,
        Star
    }

    public struct GridLength
    {
        private readonly double value;
        private readonly GridUnitType type;

        public GridLength(double pixels) : this(pixels, GridUnitType.Pixel)
        {
        }

        public GridLength(double value, GridUnitType type)
        {
            // No check is made here, so a negative, NaN or infinite value is stored, where
            // Silverlight's GridLength throws ArgumentException.
            this.value = type == GridUnitType.Auto ? 1.0 : value;
            this.type = type;
        }

        public static GridLength Auto { get { return new GridLength(1.0, GridUnitType.Auto); } }

        public double Value { get { return value; } }

        public GridUnitType GridUnitType { get { return type; } }

        public bool IsAbsolute { get { return type == GridUnitType.Pixel; } }

        public bool IsAuto { get { return type == GridUnitType.Auto; } }

        public bool IsStar { get { return type == GridUnitType.Star; } }

        public static bool operator ==(GridLength a, GridLength b) { return a.type == b.type && a.value == b.value; }

        public static bool operator !=(GridLength a, GridLength b) { return !(a == b); }

        public override bool Equals(object o) { return o is GridLength && (GridLength)o == this; }

        public override int GetHashCode() { return value.GetHashCode() ^ (int)type; }

        public override string ToString()
        {
            if (type == GridUnitType.Auto) return "Auto";
            if (type == GridUnitType.Star) return value == 1.0 ? "*" : value.ToString(Globalization.CultureInfo.InvariantCulture) + "*";
            return value.ToString(Globalization.CultureInfo.InvariantCulture);
        }
    }
}
