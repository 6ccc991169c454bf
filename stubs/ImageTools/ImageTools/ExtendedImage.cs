// Stand-in for ImageTools' ExtendedImage: an image as 8-bit RGBA pixels, row by row, that a decoder fills and an
// encoder writes (004's Common/Images/ImageFactory and Helpers/ScreenToPng).
namespace ImageTools
{
    public class ExtendedImage
    {
        public int PixelWidth { get; private set; }

        public int PixelHeight { get; private set; }

        /// <summary>RGBA, four bytes a pixel, PixelWidth pixels a row.</summary>
        public byte[] Pixels { get; private set; }

        public void SetPixels(int width, int height, byte[] pixels)
        {
            PixelWidth = width;
            PixelHeight = height;
            Pixels = pixels;
        }
    }
}
