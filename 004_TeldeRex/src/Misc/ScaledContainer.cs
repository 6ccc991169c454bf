/*
 * Content control that draws its content scaled by ZoomFactor while giving that content an
 * unscaled layout space. Changing ZoomFactor or Content applies a ScaleTransform to the content
 * and remeasures. MeasureOverride divides the available size by the factor before measuring and
 * multiplies the result back up. ArrangeOverride arranges in the divided size but reports the full
 * final size.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace TeldeRex.Misc
{
    public class ScaledContainer : ContentControl
    {
        private UIElement _content;

        /// <summary>
        /// The default of 1 leaves content unscaled until a factor is set.
        /// </summary>
        public static readonly DependencyProperty ZoomFactorProperty = DependencyProperty.Register("ZoomFactor", typeof(double), typeof(ScaledContainer), new PropertyMetadata(1d, (a, b) =>
        {
            var that = a as ScaledContainer;
            
            if (that != null)
            {
                that.ScaleChildren((double)b.NewValue);
            }
        }));

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);

            // Only UIElement content is cached, so other content, such as a plain string, gets no
            // transform.
            _content = this.Content as UIElement;

            ScaleChildren(ZoomFactor);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Example: an available 800x600 at zoom 2 gives the content 400x300, and a content
            // wanting 400x300 makes the container ask for 800x600.
            var scaledSize = new Size(availableSize.Width / ZoomFactor, availableSize.Height / ZoomFactor);
            Size baseSize = base.MeasureOverride(scaledSize);
            return new Size(baseSize.Width * ZoomFactor, baseSize.Height * ZoomFactor);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var scaledSize = new Size(finalSize.Width / ZoomFactor, finalSize.Height / ZoomFactor);
            base.ArrangeOverride(scaledSize);
            return finalSize;
        }


        private void ScaleChildren(double factor)
        {
            if (_content != null)
            {
                var transform = new ScaleTransform
                {
                    ScaleX = factor,
                    ScaleY = factor
                };

                _content.RenderTransform = transform;
                // The content is remeasured and then the container's own measure is invalidated,
                // so the parent lays out again with the new factor.
                _content.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                this.InvalidateMeasure();
            }
        }

        public double ZoomFactor
        {
            get { return (double)GetValue(ZoomFactorProperty); }
            set { SetValue(ZoomFactorProperty, value); }
        }

        public ScaledContainer()
        {
        }
    }
}
