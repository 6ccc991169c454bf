// Stand-in for the Blend SDK's Callout (Microsoft.Expression.Controls, xmlns "http://schemas.microsoft.com/expression/2010/drawing"):
// a content control whose AnchorPoint (relative to its own size) is where its pointer ends. The point is kept, nothing is drawn.
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Expression.Controls
{
    public class Callout : ContentControl
    {
        public static readonly DependencyProperty AnchorPointProperty = DependencyProperty.Register("AnchorPoint", typeof(Point), typeof(Callout), new PropertyMetadata(new Point()));

        public Point AnchorPoint { get { return (Point)GetValue(AnchorPointProperty); } set { SetValue(AnchorPointProperty, value); } }
    }
}
