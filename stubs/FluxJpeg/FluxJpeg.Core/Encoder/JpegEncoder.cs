// Stand-in for FluxJpeg's JpegEncoder: the constructor (image, quality, stream) and Encode() that 004's
// Encoder/JpegEncoding calls. The RGB planes are interleaved and handed on to Sdcb.SimdCodecs.Jpeg, which writes
// a baseline JPEG of the given quality to the stream.
using System.IO;
using Sdcb.SimdCodecs.Jpeg;

namespace FluxJpeg.Core.Encoder
{
    public class JpegEncoder
    {
        private readonly Image image;
        private readonly int quality;
        private readonly Stream outStream;

        public JpegEncoder(Image image, int quality, Stream outStream)
        {
            this.image = image;
            this.quality = quality;
            this.outStream = outStream;
        }

        public void Encode()
        {
            int width = image.Width, height = image.Height;
            byte[] rgb = new byte[width * height * 3];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    for (int c = 0; c < 3; c++)
                        rgb[(y * width + x) * 3 + c] = image.Raster[c][x, y];

            byte[] jpeg = Sdcb.SimdCodecs.Jpeg.JpegEncoder.Encode(rgb, width, height, 3, new JpegEncodeOptions { Quality = quality });
            outStream.Write(jpeg, 0, jpeg.Length);
        }
    }
}
