using System; using System.Collections.Generic; using System.Linq; using System.IO; using System.Windows.Media.Imaging;
using FluxJpeg.Core; using FluxJpeg.Core.Encoder;

namespace TeldeRex.Encoder
{
    /// <summary>
    /// Encodes a WriteableBitmap as JPEG at fixed quality 50. Alpha is dropped and only the RGB
    /// planes are passed to FluxJpeg.
    /// </summary>
    public static class JpegEncoding
    {
        public static byte[] Encode(WriteableBitmap bitmap)
        {
            byte[] imagedata = null;

            int width = bitmap.PixelWidth;
            int height = bitmap.PixelHeight;

            int cmp = 3;

            // One plane per colour component, each indexed [x, y].
            byte[][,] pixels = new byte[cmp][,];

            //Initialize the array
            for (int i = 0; i < cmp; i++)
            {
                pixels[i] = new byte[width, height];
            }

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    //Get the index from Pixels property
                    int index = width * y + x;
                    int color = bitmap.Pixels[index];

                    //Fill in RGB
                    pixels[0][x, y] = (byte)(color >> 16);
                    pixels[1][x, y] = (byte)(color >> 8);
                    pixels[2][x, y] = (byte)color;
                }
            }

            ColorModel cm = new ColorModel { colorspace = ColorSpace.RGB };

            //Create an image using the cmp array and the colormodel
            FluxJpeg.Core.Image fluximage = new FluxJpeg.Core.Image(cm, pixels);


            MemoryStream ms = new MemoryStream();

            //Pass the image, the quality and the stream to the encoder
            JpegEncoder encoder = new JpegEncoder(fluximage, 50, ms);
            //Encode the stream
            encoder.Encode();

            //Read the stream back into a byte[]
            imagedata = ms.ToArray();

            return imagedata;

        }
    }
}
