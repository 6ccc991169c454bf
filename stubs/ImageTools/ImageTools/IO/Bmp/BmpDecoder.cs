// Stand-in for ImageTools' BmpDecoder: Decode(image, stream), as 004's Common/Images/ImageFactory calls it. The
// stream's bitmap file is handed on to Sdcb.SimdCodecs.Bmp and its pixels go into the image as RGBA.
using System.IO;
using Sdcb.SimdCodecs.Abstractions;

namespace ImageTools.IO.Bmp
{
    public class BmpDecoder
    {
        public void Decode(ExtendedImage image, Stream stream)
        {
            var file = new MemoryStream();
            stream.CopyTo(file);
            byte[] data = file.ToArray();

            var info = Sdcb.SimdCodecs.Bmp.BmpDecoder.ReadInfo(data);
            byte[] pixels = new byte[info.Width * info.Height * 4];
            Sdcb.SimdCodecs.Bmp.BmpDecoder.DecodeTo(data, pixels, PixelFormat.Rgba32, info.Width * 4);
            image.SetPixels(info.Width, info.Height, pixels);
        }
    }
}
