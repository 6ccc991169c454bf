namespace StatService
{
    internal struct ProductVersion
    {
        public int V1;
        public int V2;
        public int V3;
        public int V4;
        public override string ToString()
        {
            // Invariant culture keeps the digits culture-independent, e.g. 1.2.30.4.
            return V1.ToString(System.Globalization.CultureInfo.InvariantCulture) + '.' + V2.ToString(System.Globalization.CultureInfo.InvariantCulture) + '.' + V3.ToString(System.Globalization.CultureInfo.InvariantCulture) + '.' + V4.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
