/*
 * Stamps a watermark into the lower-right corner of a WriteableBitmap and returns that same
 * bitmap, changed in place. The watermark comes either from text or from a fixed image. For text,
 * CreateWatermarkImage renders a styled TextBlock into its own bitmap first. Both overloads then
 * blit the watermark with the same placement.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TeldeRex.Helpers
{
    public static class WriteableBitmapEx
    {
        public static WriteableBitmap Watermark(this WriteableBitmap input,
                                                string watermark,
                                                Color color = new Color(),
                                                double fontSize = 50,
                                                double opacity = 0.25,
                                                bool hasDropShadow = true)
        {
            // A default Color has all four channels at zero, which is taken to mean no color was
            // given, so white is used instead.
            var watermarkImage = CreateWatermarkImage(watermark, fontSize, color == new Color() ? Colors.White : color,
                                                      opacity, hasDropShadow);
            var watermarkWidth = watermarkImage.PixelWidth;
            var watermarkHeight = watermarkImage.PixelHeight;

            // The target rectangle is right-aligned with a 20-pixel margin and sits flush with the
            // bottom edge; for example, an 800x600 input with a 200x60 watermark gives x=580,
            // y=540.
            input.Blit(new Rect(input.PixelWidth - watermarkWidth - 20, input.PixelHeight - watermarkHeight, watermarkWidth, watermarkHeight), watermarkImage,
                       new Rect(0, 0, watermarkWidth, watermarkHeight));
            return input;
        }

        public static WriteableBitmap Watermark(this WriteableBitmap input)
        {
            var icon = new Image { Height = 74, Width = 269};
            icon.Source = new BitmapImage(new Uri("TeldeRex_Trial_Logo@2x.png", UriKind.Relative));
            // The watermark bitmap is built from the Image element, not from the image file
            // directly.
            var watermarkImage = new WriteableBitmap(icon, null);
            var watermarkWidth = watermarkImage.PixelWidth;
            var watermarkHeight = watermarkImage.PixelHeight;

            input.Blit(new Rect(input.PixelWidth - watermarkWidth - 20, input.PixelHeight - watermarkHeight, watermarkWidth, watermarkHeight), watermarkImage,
                       new Rect(0, 0, watermarkWidth, watermarkHeight));
            return input;
        }

        private static WriteableBitmap CreateWatermarkImage(string watermark, double fontSize, Color color, double opacity, bool hasDropShadow)
        {
            var textBlock = new TextBlock
                                {
                                    Text = watermark,
                                    FontSize = fontSize,
                                    Foreground = new SolidColorBrush(color),
                                    Opacity = opacity
                                };
            if (hasDropShadow)
                textBlock.Effect = new System.Windows.Media.Effects.DropShadowEffect();

            // The bitmap size comes from the TextBlock's ActualWidth and ActualHeight, truncated
            // to whole pixels.
            var watermarkImage = new WriteableBitmap((int) textBlock.ActualWidth, (int) textBlock.ActualHeight);
            watermarkImage.Render(textBlock, null);
            // Invalidate after Render so that the rendered text shows up in the bitmap's pixels
            // before it is blitted.
            watermarkImage.Invalidate();
            return watermarkImage;
        }
    }
}
