/*
 * Packs and unpacks a WPF Color as a 32-bit integer with alpha in the top byte, then red, green
 * and blue; for example, 0x0000FF80 unpacks to A=0, R=0, G=255, B=128.
 */
namespace TeldeRex.Common
{
    using System.Windows.Media;

    public static class ColorUtility
    {
        public static Color IntToColor(int inValue)
        {
            return Color.FromArgb((byte)((inValue >> 24) & 255),
                            (byte)((inValue >> 16) & 255),
                            (byte)((inValue >> 8) & 255),
                            (byte)(inValue & 255));
        }

        public static object ColorToInt(Color color)
        {
            return (color.A << 24) | (color.R << 16) | (color.G << 8) | color.B;
        }
    }
}
