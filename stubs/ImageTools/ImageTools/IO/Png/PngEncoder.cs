// Stand-in for ImageTools' PngEncoder: IsWritingUncompressed and Encode(image, stream), as 004's
// Common/Images/ImageFactory and Helpers/ScreenToPng call them. The image's RGBA pixels are handed on to
// Sdcb.SimdCodecs.Png, with no deflate compression when IsWritingUncompressed is set.
using System.IO;
using System.IO.Compression;
using Sdcb.SimdCodecs.Png;

namespace ImageTools.IO.Png
{
    public class PngEncoder
    {
        public bool IsWritingUncompressed { get; set; }

        public void Encode(ExtendedImage image, Stream stream)
        {
            var options = new PngWriteOptions
            {
                CompressionLevel = IsWritingUncompressed ? CompressionLevel.NoCompression : CompressionLevel.Optimal
            };
            byte[] png = PngWriter.Encode(image.Pixels, image.PixelWidth, image.PixelHeight, options);
            stream.Write(png, 0, png.Length);
        }
    }
}
