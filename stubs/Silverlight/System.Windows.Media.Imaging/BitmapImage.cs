// Stand-in for Silverlight's bitmap sources: BitmapImage keeps its address or stream (size read from PNG/BMP/GIF/JPEG headers; a stream with
// no such header is refused), nothing is decoded or drawn.
using System.IO;
using System.Windows.Media;

namespace System.Windows.Media.Imaging
{
    public abstract class BitmapSource : ImageSource
    {
        public int PixelWidth { get; protected internal set; }

        public int PixelHeight { get; protected internal set; }

        public void SetSource(Stream streamSource)
        {
            if (streamSource == null) throw new ArgumentNullException("streamSource");
            var buffer = new MemoryStream();
            streamSource.CopyTo(buffer);
            Bytes = buffer.ToArray();
            int w, h;
            // As the plug-in's decoder does, bytes that are no image it reads are refused.
            if (!ReadSize(Bytes, out w, out h)) throw new Exception("The stream holds no PNG, BMP, GIF or JPEG image.");
            PixelWidth = w;
            PixelHeight = h;
            OnSourceSet();
        }

        /// <summary>The encoded image given to SetSource.</summary>
        internal byte[] Bytes { get; private set; }

        internal virtual void OnSourceSet()
        {
        }

        /// <summary>
        /// Only the header bytes are read, so a file with a valid header but damaged pixel data is
        /// accepted here, whereas Silverlight decodes the whole image.
        /// </summary>
        private static bool ReadSize(byte[] b, out int w, out int h)
        {
            w = h = 0;
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
            {
                w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return true;
            }
            if (b.Length >= 26 && b[0] == 'B' && b[1] == 'M')
            {
                w = BitConverter.ToInt32(b, 18);
                h = Math.Abs(BitConverter.ToInt32(b, 22));
                return true;
            }
            if (b.Length >= 10 && b[0] == 'G' && b[1] == 'I' && b[2] == 'F')
            {
                w = b[6] | (b[7] << 8);
                h = b[8] | (b[9] << 8);
                return true;
            }
            for (int i = 2; b.Length > 1 && b[0] == 0xFF && b[1] == 0xD8 && i + 9 < b.Length;)
            {
                if (b[i] != 0xFF) return false;
                byte marker = b[i + 1];
                int len = (b[i + 2] << 8) | b[i + 3];
                if (marker >= 0xC0 && marker <= 0xC3)
                {
                    h = (b[i + 5] << 8) | b[i + 6];
                    w = (b[i + 7] << 8) | b[i + 8];
                    return true;
                }
                i += 2 + len;
            }
            return false;
        }
    }

    public enum BitmapCreateOptions
    {
        None = 0,
        IgnoreImageCache = 8,
        DelayCreation = 2,
        BackgroundCreation = 16
    }

    public sealed class BitmapImage : BitmapSource
    {
        public BitmapImage()
        {
        }

        public BitmapImage(Uri uriSource)
        {
            UriSource = uriSource;
        }

        public Uri UriSource { get; set; }

        public BitmapCreateOptions CreateOptions { get; set; }

        /// <summary>
        /// This stub never raises ImageFailed or DownloadProgress, while Silverlight raises them as
        /// it fetches UriSource. Setting UriSource here loads nothing and leaves PixelWidth and
        /// PixelHeight at 0.
        /// </summary>
        public event EventHandler<ExceptionRoutedEventArgs> ImageFailed;

        public event EventHandler<RoutedEventArgs> ImageOpened;

        public event EventHandler<DownloadProgressEventArgs> DownloadProgress;

        internal override void OnSourceSet()
        {
            if (ImageOpened != null) ImageOpened(this, new RoutedEventArgs { OriginalSource = this });
        }
    }

    public sealed class DownloadProgressEventArgs : EventArgs
    {
        public int Progress { get; internal set; }
    }
}
