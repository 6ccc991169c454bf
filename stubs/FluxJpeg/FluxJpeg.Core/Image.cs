// Stand-in for FluxJpeg's Image: one plane per colour component, each indexed [x, y], as 004's
// Encoder/JpegEncoding builds them (the colour model is RGB there, the one JpegEncoder writes).
namespace FluxJpeg.Core
{
    public class Image
    {
        public Image(ColorModel cm, byte[][,] raster)
        {
            Raster = raster;
        }

        public byte[][,] Raster { get; private set; }

        public int Width { get { return Raster[0].GetLength(0); } }

        public int Height { get { return Raster[0].GetLength(1); } }
    }
}
