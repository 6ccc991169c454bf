/*
 * Holds a four-part version number and formats it as dotted text.
 */
namespace StatService
{
    internal struct ProductVersion
    {
        public int Major;
        public int Minor;
        public int Build;
        public int Revision;
        public override string ToString()
        {
            return Major.ToString(System.Globalization.CultureInfo.InvariantCulture) + '.' + Minor.ToString(System.Globalization.CultureInfo.InvariantCulture) + '.' + Build.ToString(System.Globalization.CultureInfo.InvariantCulture) + '.' + Revision.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
