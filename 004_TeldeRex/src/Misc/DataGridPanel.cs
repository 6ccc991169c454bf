/*
 * Vertical stack panel: each child is measured without constraints, then placed directly below the
 * previous one at its own desired height. Spare height is left empty below the last child, and
 * height beyond the panel overflows.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.Misc
{
    public class DataGridPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            Size skSize = new Size(0, 0);

            foreach (UIElement child in this.Children)
            {
                child.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                skSize = new Size(skSize.Width < child.DesiredSize.Width ? child.DesiredSize.Width : skSize.Width, skSize.Height + child.DesiredSize.Height);
            }

            return skSize;    
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double cumulativeH = 0;

            foreach (UIElement child in this.Children)
            {
                // The width comes from finalSize rather than from the child, so every row spans
                // the whole panel.
                child.Arrange(new Rect(0, cumulativeH, finalSize.Width, child.DesiredSize.Height));
                cumulativeH += child.DesiredSize.Height;
            }

            return finalSize;
        }

    }
}
