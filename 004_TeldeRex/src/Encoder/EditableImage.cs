/*
 * Holds an RGBA pixel buffer laid out the way PngEncoder.Encode expects, and turns it into a PNG
 * stream. Width and Height are set first, through the constructor. The first SetPixel call
 * allocates the buffer and locks both sizes, and GetStream then hands the buffer to PngEncoder.
 * The static GetStream copies a WriteableBitmap into a new instance pixel by pixel, while
 * GetStreambyte wraps a buffer the caller has already filled. Problems are reported through the
 * ImageError event and are dropped when no handler is attached.
 */
using System.Windows.Media.Imaging; using System.Windows.Media; using System.IO; using FluxJpeg.Core.Encoder;

namespace TeldeRex.Encoder
{
    public class EditableImage
    {
        private int width;
        private int height;
        /// <summary>
        /// Rows of imageWidth bytes each: one PNG filter-type byte (0) followed by four bytes R, G,
        /// B, A per pixel. It stays null until the first SetPixel or GetStreambyte.
        /// </summary>
        private byte[] image;
        private int imageWidth;
        /// <summary>
        /// Set by the first SetPixel or by GetStreambyte. Once true, Width and Height refuse
        /// changes and GetStream will encode.
        /// </summary>
        private bool initialized = false;

        public class EditableImageErrorEventArgs : System.EventArgs
        {
            string errorMessage;
            public string ErrorMessage
            {
                get { return errorMessage; }
                set { errorMessage = value; }
            }

            public EditableImageErrorEventArgs()
            {
                errorMessage = string.Empty;
            }
        }

        public event System.EventHandler<EditableImageErrorEventArgs> ImageError;
        /// <summary>
        /// Returns null if copying any pixel throws. The new instance has no ImageError handler, so
        /// errors raised during the copy go unreported.
        /// </summary>
        public static Stream GetStream(System.Windows.Media.Imaging.WriteableBitmap bitmap)
        {
            EditableImage image = new EditableImage(bitmap.PixelWidth, bitmap.PixelHeight);
            try
            {
                for (int row = 0; row < bitmap.PixelHeight; row++)
                {
                    for (int col = 0; col < bitmap.PixelWidth; col++)
                    {
                        // Pixels holds one int per pixel in row-major order, packed as ARGB: alpha
                        // in bits 24-31, red in 16-23, green in 8-15 and blue in 0-7. The shifts
                        // below split it into the byte arguments that SetPixel takes.
                        int pixel = bitmap.Pixels[bitmap.PixelWidth * row + col];
                        image.SetPixel(col, row,
                          (byte)(pixel >> 16 & 255),
                          (byte)(pixel >> 8 & 255),
                          (byte)(pixel & 255),
                          (byte)(pixel >> 24 & 255));
                    }
                }
            }
            catch
            {
                return null;
            }
            return image.GetStream();
        }
       
        public static Stream GetStreambyte(byte[] bitmap)
        {
            // Uses the caller's array as the finished buffer without copying or checking it. It
            // must already hold 1643 rows of 830 * 4 + 1 = 3321 bytes each, and every row must
            // start with its filter byte.
            EditableImage image = new EditableImage(830, 1643) { image = bitmap,initialized = true };
            return image.GetStream();
        }
        public int Width
        {
            get { return width; }
            set
            {
                if (this.initialized == true)
                {
                    Error("Cannot modify Width while the image is already initialized.");
                    return;
                }
                // A rejected value leaves the old width in place (0 on a new instance), and the
                // caller learns of it only through ImageError.
                if (value <= 0 || value > 2047)
                {
                    Error("Width must be between 0 and 2048 (exclusive)");
                    return;
                }
                width = value;
            }
        }

        public int Height
        {
            get { return height; }
            set
            {
                if (this.initialized == true)
                {
                    Error("Cannot modify Height while the image is already initialized.");
                    return;
                }
                if (value <= 0 || value > 2047)
                {
                    Error("Height must be between 0 and 2048 (exclusive)");
                    return;
                }
                height = value;
            }
        }
        /// <summary>
        /// Runs both setters, so an out-of-range size raises ImageError before any handler can be
        /// attached, and the field stays 0.
        /// </summary>
        public EditableImage(int width, int height)
        {
            this.Width = width;
            this.Height = height;
        }
        public void SetPixel(int col, int row, System.Windows.Media.Color color)
        {
            SetPixel(col, row, color.R, color.G, color.B, color.A);
        }

        public void SetPixel(int col, int row, byte red, byte green, byte blue, byte alpha)
        {
            if (!initialized)
            {
                // Example: width 3 gives imageWidth 13, which is one filter byte plus 3 * 4 color
                // bytes per row.
                imageWidth = width * 4 + 1;
                image = new byte[imageWidth * height];
                for (int i = 0; i < height; i++)
                {
                    image[i * imageWidth] = 0;
                }
                initialized = true;
            }
            if (col > width || col < 0)
            {
                Error("Cannot set a column out of bounds");
            }
            else if (row > height || row < 0)
            {
                Error("Cannot set a row out of bounds");
            }
            // The + 1 skips the row's filter byte. This runs whether or not a bounds error was
            // raised above. Example with width 3: col 2, row 1 gives 13 * 1 + 2 * 4 + 1 = 22, so
            // R, G, B and A land at 22 to 25.
            int rgbaIndex = imageWidth * row + col * 4 + 1;
            image[rgbaIndex] = red;
            image[rgbaIndex + 1] = green;
            image[rgbaIndex + 2] = blue;
            image[rgbaIndex + 3] = alpha;
        }

        public Color GetPixel(int col, int row)
        {
            if (col > width || col < 0)
            {
                Error("Cannot get a column out of bounds");
            }
            else if (row > height || row < 0)
            {
                Error("Cannot get a row out of bounds");
            }
            Color result = new Color();
            // Uses the same offset formula as SetPixel. The buffer exists only after a SetPixel or
            // GetStreambyte, so a read before either finds image still null.
            int rgbaIndex = imageWidth * row + col * 4 + 1;
            result.R = image[rgbaIndex];
            result.G = image[rgbaIndex + 1];
            result.B = image[rgbaIndex + 2];
            result.A = image[rgbaIndex + 3];
            return result;
        }

        public Stream GetStream()
        {
            if (!initialized)
            {
                Error("Cannot get a stream from an image with no pixels");
                return null;
            }
            // The width and height passed here must match the buffer, because the encoder derives
            // the row length and total size from them.
            return PngEncoder.Encode(image, width, height);
        }
        private void Error(string errorMessage)
        {
            // Without a subscriber the message is discarded and the calling code carries on.
            if (ImageError != null)
            {
                EditableImageErrorEventArgs eventArg = new EditableImageErrorEventArgs();
                eventArg.ErrorMessage = errorMessage;
                ImageError(this, eventArg);
            }
        }
    }
}
