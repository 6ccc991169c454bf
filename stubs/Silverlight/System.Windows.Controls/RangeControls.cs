// Stand-in for Silverlight's Slider and ProgressBar (range values only).
using System.Windows;
using System.Windows.Controls.Primitives;

namespace System.Windows.Controls
{
    public class Slider : RangeBase
    {
        public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(Slider), new PropertyMetadata(Orientation.Horizontal));

        public Slider()
        {
            Maximum = 10;
        }

        public Orientation Orientation { get { return (Orientation)GetValue(OrientationProperty); } set { SetValue(OrientationProperty, value); } }
        /// <summary>
        /// A plain property in this stub, not a dependency property as Slider.IsDirectionReversed
        /// is in Silverlight, so it cannot be bound or styled.
        /// </summary>
        public bool IsDirectionReversed { get; set; }
        public bool IsFocused { get; internal set; }
    }

    public class ProgressBar : RangeBase
    {
        public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register("IsIndeterminate", typeof(bool), typeof(ProgressBar), new PropertyMetadata(false));

        public ProgressBar()
        {
            Maximum = 100;
        }

        public bool IsIndeterminate { get { return (bool)GetValue(IsIndeterminateProperty); } set { SetValue(IsIndeterminateProperty, value); } }
    }
}
