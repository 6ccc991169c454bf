/*
 * Packs and unpacks a Color as a 32-bit ARGB integer, with alpha in the top byte.
 */
using System.Windows.Media;

namespace Common
{
    public static class ColorUtility
    {
        public static Color IntToColor(int inValue)
        {
            // Each byte is masked after its shift, so 0xFF102030 gives A=255, R=16, G=32, B=48.
            return Color.FromArgb((byte)((inValue >> 24) & 255),
                         (byte)((inValue >> 16) & 255),
                         (byte)((inValue >> 8) & 255),
                         (byte)(inValue & 255));
        }

        /// <summary>
        /// The packed int is returned boxed as object.
        /// </summary>
        public static object ColorToInt(Color color)
        {
            return (color.A << 24 |
                    color.R << 16 |
                    color.G << 8 |
                    color.B);
        }
    }
}
