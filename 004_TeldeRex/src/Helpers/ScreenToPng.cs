using System.IO;
using System.Windows.Media.Imaging;
using ImageTools;
using ImageTools.IO.Png;

namespace TeldeRex.Helpers
{
    /// <summary>
    /// Encodes the bitmap of a screen as a PNG file in memory, for the exporters.
    /// </summary>
    public static class ScreenToPng
    {
        /// <summary>
        /// Pixels are packed ARGB ints and go into the PNG as RGBA; compressed false writes the
        /// image data uncompressed.
        /// </summary>
        public static byte[] GetBuffer(WriteableBitmap bitmap, bool compressed)
        {
            byte[] rgba = new byte[bitmap.Pixels.Length * 4];

            for (int i = 0; i < bitmap.Pixels.Length; i++)
            {
                int pixel = bitmap.Pixels[i];
                rgba[i * 4] = (byte)(pixel >> 16);
                rgba[i * 4 + 1] = (byte)(pixel >> 8);
                rgba[i * 4 + 2] = (byte)pixel;
                rgba[i * 4 + 3] = (byte)(pixel >> 24);
            }

            var image = new ExtendedImage();
            image.SetPixels(bitmap.PixelWidth, bitmap.PixelHeight, rgba);

            using (MemoryStream stream = new MemoryStream())
            {
                new PngEncoder { IsWritingUncompressed = !compressed }.Encode(image, stream);
                return stream.ToArray();
            }
        }
    }
}
