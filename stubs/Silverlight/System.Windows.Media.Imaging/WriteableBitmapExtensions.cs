// Stand-in for the WriteableBitmapEx helpers the code calls (Clear, DrawLine, Blit), working on the Pixels array.
using System.Windows.Media;

namespace System.Windows.Media.Imaging
{
    public static class WriteableBitmapExtensions
    {
        private static int ToInt(Color c)
        {
            int a = c.A;
            return (a << 24) | ((c.R * a / 255) << 16) | ((c.G * a / 255) << 8) | (c.B * a / 255);
        }

        public static void Clear(this WriteableBitmap bmp, Color color)
        {
            int v = ToInt(color);
            for (int i = 0; i < bmp.Pixels.Length; i++) bmp.Pixels[i] = v;
        }

        public static void Clear(this WriteableBitmap bmp)
        {
            Array.Clear(bmp.Pixels, 0, bmp.Pixels.Length);
        }

        public static void DrawLine(this WriteableBitmap bmp, int x1, int y1, int x2, int y2, Color color)
        {
            int v = ToInt(color), w = bmp.PixelWidth, h = bmp.PixelHeight;
            int dx = Math.Abs(x2 - x1), dy = -Math.Abs(y2 - y1), sx = x1 < x2 ? 1 : -1, sy = y1 < y2 ? 1 : -1, err = dx + dy;
            while (true)
            {
                if (x1 >= 0 && x1 < w && y1 >= 0 && y1 < h) bmp.Pixels[y1 * w + x1] = v;
                if (x1 == x2 && y1 == y2) break;
                int e2 = 2 * err;
                if (e2 >= dy) { err += dy; x1 += sx; }
                if (e2 <= dx) { err += dx; y1 += sy; }
            }
        }

        public enum BlendMode
        {
            Alpha,
            Additive,
            Subtractive,
            Mask,
            Multiply,
            ColorKeying,
            None
        }

        public static void Blit(this WriteableBitmap bmp, Rect destRect, WriteableBitmap source, Rect sourceRect)
        {
            Blit(bmp, destRect, source, sourceRect, Colors.White, BlendMode.Alpha);
        }

        public static void Blit(this WriteableBitmap bmp, Rect destRect, WriteableBitmap source, Rect sourceRect, BlendMode blendMode)
        {
            Blit(bmp, destRect, source, sourceRect, Colors.White, blendMode);
        }

        /// <summary>Copies sourceRect of source into destRect (nearest-pixel scaling), blending by source alpha.</summary>
        public static void Blit(this WriteableBitmap bmp, Rect destRect, WriteableBitmap source, Rect sourceRect, Color color, BlendMode blendMode)
        {
            // The color argument is ignored here, while WriteableBitmapEx uses it to tint the
            // source. Every blend mode but None is treated as Alpha, so Additive, Subtractive,
            // Mask, Multiply and ColorKeying all blend by alpha in this stub.
            int dw = (int)destRect.Width, dh = (int)destRect.Height;
            if (dw <= 0 || dh <= 0 || sourceRect.Width <= 0 || sourceRect.Height <= 0) return;
            for (int y = 0; y < dh; y++)
            {
                int ty = (int)destRect.Y + y;
                if (ty < 0 || ty >= bmp.PixelHeight) continue;
                int sy = (int)(sourceRect.Y + y * sourceRect.Height / dh);
                if (sy < 0 || sy >= source.PixelHeight) continue;
                for (int x = 0; x < dw; x++)
                {
                    int tx = (int)destRect.X + x;
                    if (tx < 0 || tx >= bmp.PixelWidth) continue;
                    int sx = (int)(sourceRect.X + x * sourceRect.Width / dw);
                    if (sx < 0 || sx >= source.PixelWidth) continue;
                    int s = source.Pixels[sy * source.PixelWidth + sx];
                    int i = ty * bmp.PixelWidth + tx;
                    if (blendMode == BlendMode.None) { bmp.Pixels[i] = s; continue; }
                    int sa = (s >> 24) & 0xFF;
                    if (sa == 255) { bmp.Pixels[i] = s; continue; }
                    if (sa == 0) continue;
                    int d = bmp.Pixels[i], inv = 255 - sa;
                    int a = sa + ((d >> 24) & 0xFF) * inv / 255;
                    int r = ((s >> 16) & 0xFF) + ((d >> 16) & 0xFF) * inv / 255;
                    int g = ((s >> 8) & 0xFF) + ((d >> 8) & 0xFF) * inv / 255;
                    int b = (s & 0xFF) + (d & 0xFF) * inv / 255;
                    bmp.Pixels[i] = (a << 24) | (r << 16) | (g << 8) | b;
                }
            }
        }
    }
}
