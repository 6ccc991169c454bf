/*
 * Horizontal panel that places children left to right and spreads any spare width equally across
 * them. Measure reports the summed widths and the tallest height. Arrange widens every child by
 * the same share and gives each the full panel height.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.Misc
{
    public class ButtonBarPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            Size skSize = new Size(0, 0);

            foreach (UIElement child in this.Children)
            {
                child.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                skSize = new Size(skSize.Width + child.DesiredSize.Width, skSize.Height < child.DesiredSize.Height ? child.DesiredSize.Height : skSize.Height);
            }
            
            return skSize;    
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double totalWidth = this.Children.Sum(child => child.DesiredSize.Width);
            double widthAdj = 0;

            // If the children already fill the width or exceed it, they keep their desired widths
            // and may overflow.
            if (totalWidth < finalSize.Width)
            {
                // Example: a width of 300 with children of 50 and 100 leaves 150 spare, so each
                // gets 75 more and ends up 125 and 175 wide. The count guard avoids dividing by
                // zero when there are no children.
                widthAdj =(finalSize.Width - totalWidth) / (this.Children.Count == 0 ? 1 : this.Children.Count);
            }

            totalWidth = 0;

            foreach (UIElement child in this.Children)
            {
                child.Arrange(new Rect(totalWidth, 0, child.DesiredSize.Width + widthAdj, finalSize.Height));
                totalWidth += child.DesiredSize.Width + widthAdj;
            }

            return finalSize; 
        }
    }
}
