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

    public sealed class CubicEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { return t * t * t; }
    }

    public sealed class QuadraticEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { return t * t; }
    }

    public sealed class QuarticEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { return t * t * t * t; }
    }

    public sealed class QuinticEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { return t * t * t * t * t; }
    }

    public sealed class PowerEase : EasingFunctionBase
    {
        public PowerEase() { Power = 2; }
        public double Power { get; set; }
        protected override double EaseInCore(double t) { return Math.Pow(t, Math.Max(0, Power)); }
    }

    public sealed class SineEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { return 1.0 - Math.Sin(Math.PI * 0.5 * (1 - t)); }
    }

    public sealed class CircleEase : EasingFunctionBase
    {
        protected override double EaseInCore(double t) { t = Math.Max(0, Math.Min(1, t)); return 1.0 - Math.Sqrt(1.0 - t * t); }
    }

    public sealed class ExponentialEase : EasingFunctionBase
    {
        public ExponentialEase() { Exponent = 2; }
        public double Exponent { get; set; }
        protected override double EaseInCore(double t) { return Exponent == 0 ? t : (Math.Exp(Exponent * t) - 1.0) / (Math.Exp(Exponent) - 1.0); }
    }

    public sealed class ElasticEase : EasingFunctionBase
    {
        public ElasticEase() { Oscillations = 3; Springiness = 3; }
        public int Oscillations { get; set; }
        public double Springiness { get; set; }

        protected override double EaseInCore(double t)
        {
            double exp = Springiness == 0 ? t : (Math.Exp(Springiness * t) - 1.0) / (Math.Exp(Springiness) - 1.0);
            return exp * Math.Sin((2.0 * Math.PI * Oscillations + Math.PI * 0.5) * t);
        }
    }

    public sealed class BounceEase : EasingFunctionBase
    {
        public BounceEase() { Bounces = 3; Bounciness = 2; }
        public int Bounces { get; set; }
        public double Bounciness { get; set; }

        protected override double EaseInCore(double t)
        {
            return 1.0 - Math.Abs(Math.Cos(t * Math.PI * (Bounces + 0.5))) * (1.0 - t);
        }
    }
}
