// Stand-in for Silverlight's pixel effects: values kept, nothing is rendered.
using System.Windows.Media;

namespace System.Windows.Media.Effects
{
    public abstract class Effect : DependencyObject
    {
    }

    public sealed class DropShadowEffect : Effect
    {
        public DropShadowEffect()
        {
            BlurRadius = 5;
            Color = Colors.Black;
            Direction = 315;
            Opacity = 1;
            ShadowDepth = 5;
        }

        /// <summary>
        /// These are plain properties here, not dependency properties as in Silverlight, so
        /// bindings and animations cannot target them.
        /// </summary>
        public double BlurRadius { get; set; }
        public Color Color { get; set; }
        public double Direction { get; set; }
        public double Opacity { get; set; }
        public double ShadowDepth { get; set; }
    }

}
