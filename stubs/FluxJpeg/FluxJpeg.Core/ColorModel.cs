// Stand-in for FluxJpeg's ColorModel and ColorSpace: the colour space of an Image's planes, set by 004's
// Encoder/JpegEncoding (colorspace = ColorSpace.RGB).
namespace FluxJpeg.Core
{
    public enum ColorSpace
    {
        RGB
    }

    public class ColorModel
    {
        public ColorSpace colorspace;
    }
}
