/*
 * Vertical panel that stacks its children and gives all leftover height to the tallest one.
 * Measure lets each child size itself without limits, then reports the widest child's width and
 * the sum of their heights. Arrange places the children top to bottom at the full panel width and
 * adds any spare height to the child with the greatest desired height.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.Misc
{
    public class AccordionPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            Size skSize = new Size(0, 0);

            foreach (UIElement child in this.Children)
            {
                child.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                // Width keeps the maximum and height accumulates: for example, children of 100x20
                // and 80x50 report 100x70.
                skSize = new Size(skSize.Width < child.DesiredSize.Width ? child.DesiredSize.Width : skSize.Width, skSize.Height + child.DesiredSize.Height);
            }

            return skSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double cumulativeH = 0;
            int expandableChildIndex = 0;
            double height = 0;

            for (int i = 0; i < this.Children.Count; i++)
            {
                cumulativeH += this.Children[i].DesiredSize.Height;

                // The strict comparison means that when two children tie for tallest, the first
                // one gets the extra space.
                if (this.Children[i].DesiredSize.Height > height)
                {
                    height = this.Children[i].DesiredSize.Height;
                    expandableChildIndex = i;
                }
            }

            double remainingSpaceAdj = 0;

            // When the children need more than the final height, the adjustment stays 0 and the
            // children overflow instead of shrinking.
            if (cumulativeH < finalSize.Height)
            {
                // Example: a final height of 200 with children of 20, 50 and 30 leaves 100 spare,
                // so the middle child is arranged at 150.
                remainingSpaceAdj = (finalSize.Height - cumulativeH);
            }

            // The variable is reused as the running top offset for the second pass.
            cumulativeH = 0;

            for (int i = 0; i < this.Children.Count; i++)
            {
                if (i==expandableChildIndex)
                {
                    this.Children[i].Arrange(new Rect(0, cumulativeH, finalSize.Width, this.Children[i].DesiredSize.Height+remainingSpaceAdj));
                    cumulativeH += this.Children[i].DesiredSize.Height+remainingSpaceAdj;
                }
                else
                {
                    this.Children[i].Arrange(new Rect(0, cumulativeH, finalSize.Width, this.Children[i].DesiredSize.Height));
                    cumulativeH += this.Children[i].DesiredSize.Height;
                }
                
            }

            return finalSize;
        }

    }
}
