// Stand-in for Silverlight's easing functions: the curve formulas (the stand-in has no clock, so they only answer Ease).
namespace System.Windows.Media.Animation
{
    public enum EasingMode
    {
        EaseOut,
        EaseIn,
        EaseInOut
    }

    public interface IEasingFunction
    {
        double Ease(double normalizedTime);
    }

    public abstract class EasingFunctionBase : DependencyObject, IEasingFunction
    {
        public EasingMode EasingMode { get; set; }

        public double Ease(double normalizedTime)
        {
            switch (EasingMode)
            {
                case EasingMode.EaseIn: return EaseInCore(normalizedTime);
                case EasingMode.EaseOut: return 1.0 - EaseInCore(1.0 - normalizedTime);
                default:
                    return normalizedTime < 0.5 ? EaseInCore(normalizedTime * 2.0) * 0.5 : (1.0 - EaseInCore((1.0 - normalizedTime) * 2.0)) * 0.5 + 0.5;
            }
        }

        protected abstract double EaseInCore(double normalizedTime);
    }

    public sealed class BackEase : EasingFunctionBase
    {
        public BackEase() { Amplitude = 1; }
        public double Amplitude { get; set; }
        protected override double EaseInCore(double t) { return t * t * t - t * Amplitude * Math.Sin(Math.PI * t); }
    }

}
