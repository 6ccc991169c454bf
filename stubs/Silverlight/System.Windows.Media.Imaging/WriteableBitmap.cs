// Stand-in for Silverlight's WriteableBitmap: a pixel array (premultiplied ARGB ints); Render draws nothing (there is no drawing here).
using System.Windows.Media;

namespace System.Windows.Media.Imaging
{
    public sealed class WriteableBitmap : BitmapSource
    {
        private int[] pixels;

        public WriteableBitmap(int pixelWidth, int pixelHeight)
        {
            PixelWidth = pixelWidth;
            PixelHeight = pixelHeight;
            pixels = new int[pixelWidth * pixelHeight];
        }

        public WriteableBitmap(BitmapSource source) : this(source.PixelWidth, source.PixelHeight)
        {
            var other = source as WriteableBitmap;
            if (other != null) Array.Copy(other.pixels, pixels, pixels.Length);
        }

        /// <summary>A blank bitmap the element's size would give (no layout: its Width/Height); nothing is drawn into it.</summary>
        public WriteableBitmap(UIElement element, Transform transform) : this(SizeOf(element, true), SizeOf(element, false))
        {
        }

        public int[] Pixels { get { return pixels; } }

        /// <summary>There is no drawing: the bitmap keeps its pixels.</summary>
        public void Render(UIElement element, Transform transform)
        {
        }

        public void Invalidate()
        {
        }

        private static int SizeOf(UIElement element, bool width)
        {
            var fe = element as FrameworkElement;
            if (fe == null) return 0;
            double v = width ? fe.ActualWidth : fe.ActualHeight;
            return double.IsNaN(v) ? 0 : (int)Math.Ceiling(v);
        }
    }
}
