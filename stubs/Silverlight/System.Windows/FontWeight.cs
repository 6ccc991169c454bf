// Stand-in for Silverlight's font weight and style values and their named sets (FontWeights, FontStyles), and TextDecorations.
namespace System.Windows
{
    public struct FontWeight
    {
        internal FontWeight(int weight, string name) : this()
        {
            Weight = weight;
            Name = name;
        }

        internal int Weight { get; private set; }

        private string Name { get; set; }

        public static bool operator ==(FontWeight a, FontWeight b) { return a.Weight == b.Weight; }

        public static bool operator !=(FontWeight a, FontWeight b) { return a.Weight != b.Weight; }

        public override bool Equals(object o) { return o is FontWeight && ((FontWeight)o).Weight == Weight; }

        public override int GetHashCode() { return Weight; }

        public override string ToString() { return Name ?? Weight.ToString(); }
    }

    public static class FontWeights
    {
        public static FontWeight Thin { get { return new FontWeight(100, "Thin"); } }
        public static FontWeight ExtraLight { get { return new FontWeight(200, "ExtraLight"); } }
        public static FontWeight Light { get { return new FontWeight(300, "Light"); } }
        public static FontWeight Normal { get { return new FontWeight(400, "Normal"); } }
        public static FontWeight Medium { get { return new FontWeight(500, "Medium"); } }
        public static FontWeight SemiBold { get { return new FontWeight(600, "SemiBold"); } }
        public static FontWeight Bold { get { return new FontWeight(700, "Bold"); } }
        public static FontWeight ExtraBold { get { return new FontWeight(800, "ExtraBold"); } }
        public static FontWeight Black { get { return new FontWeight(900, "Black"); } }
        public static FontWeight ExtraBlack { get { return new FontWeight(950, "ExtraBlack"); } }
    }

    public struct FontStyle
    {
        internal FontStyle(int style, string name) : this()
        {
            Style = style;
            Name = name;
        }

        internal int Style { get; private set; }

        private string Name { get; set; }

        public static bool operator ==(FontStyle a, FontStyle b) { return a.Style == b.Style; }

        public static bool operator !=(FontStyle a, FontStyle b) { return a.Style != b.Style; }

        public override bool Equals(object o) { return o is FontStyle && ((FontStyle)o).Style == Style; }

        public override int GetHashCode() { return Style; }

        public override string ToString() { return Name ?? "Normal"; }
    }

    public static class FontStyles
    {
        public static FontStyle Normal { get { return new FontStyle(0, "Normal"); } }
        public static FontStyle Italic { get { return new FontStyle(2, "Italic"); } }
    }

    public sealed class TextDecorationCollection
    {
        internal TextDecorationCollection(string name)
        {
            Name = name;
        }

        private string Name { get; set; }

        public override string ToString() { return Name; }
    }

    public static class TextDecorations
    {
        private static readonly TextDecorationCollection underline = new TextDecorationCollection("Underline");

        public static TextDecorationCollection Underline { get { return underline; } }
    }
}
