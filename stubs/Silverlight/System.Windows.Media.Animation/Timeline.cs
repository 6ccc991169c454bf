// Stand-in for Silverlight's animation timelines: values kept; a Storyboard "plays" at once (see Storyboard).
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace System.Windows.Media.Animation
{
    public enum FillBehavior
    {
        HoldEnd,
        Stop
    }

    public enum ClockState
    {
        Active,
        Filling,
        Stopped
    }

    public struct RepeatBehavior
    {
        private readonly double count;
        private readonly TimeSpan duration;
        private readonly int kind;

        public RepeatBehavior(double count) : this()
        {
            this.count = count;
            kind = 1;
        }

        public RepeatBehavior(TimeSpan duration) : this()
        {
            this.duration = duration;
            kind = 2;
        }

        private RepeatBehavior(int kind) : this()
        {
            this.kind = kind;
        }

        public static RepeatBehavior Forever { get { return new RepeatBehavior(3); } }

        public bool HasCount { get { return kind == 1; } }

        public bool HasDuration { get { return kind == 2; } }

        public double Count { get { return count; } }

        public TimeSpan Duration { get { return duration; } }

        internal bool IsForever { get { return kind == 3; } }

        public static RepeatBehavior Parse(string s)
        {
            s = s.Trim();
            if (s == "Forever") return Forever;
            if (s.EndsWith("x")) return new RepeatBehavior(double.Parse(s.TrimEnd('x'), CultureInfo.InvariantCulture));
            return new RepeatBehavior(TimeSpan.Parse(s, CultureInfo.InvariantCulture));
        }
    }

    public struct KeyTime
    {
        private readonly TimeSpan time;

        private KeyTime(TimeSpan time)
        {
            this.time = time;
        }

        public TimeSpan TimeSpan { get { return time; } }

        public static KeyTime FromTimeSpan(TimeSpan timeSpan) { return new KeyTime(timeSpan); }

        public static implicit operator KeyTime(TimeSpan timeSpan) { return new KeyTime(timeSpan); }

        public static KeyTime Parse(string s) { return new KeyTime(TimeSpan.Parse(s.Trim(), CultureInfo.InvariantCulture)); }
    }

    public abstract class Timeline : DependencyObject
    {
        /// <summary>
        /// RepeatBehavior is left as the default struct, so HasCount, HasDuration and IsForever are
        /// all false and Count is 0. In Silverlight a new timeline starts with a count of 1.
        /// </summary>
        protected Timeline()
        {
            Duration = Duration.Automatic;
            SpeedRatio = 1;
            BeginTime = TimeSpan.Zero;
        }

        public TimeSpan? BeginTime { get; set; }

        public Duration Duration { get; set; }

        public bool AutoReverse { get; set; }

        public RepeatBehavior RepeatBehavior { get; set; }

        public FillBehavior FillBehavior { get; set; }

        public double SpeedRatio { get; set; }

        public event EventHandler Completed;

        internal void RaiseCompleted()
        {
            if (Completed != null) Completed(this, EventArgs.Empty);
        }

        /// <summary>The value the timeline leaves its target at, or UnsetValue when it sets none.</summary>
        internal virtual object EndValue(object current)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    public sealed class TimelineCollection : PresentationFrameworkCollection<Timeline>
    {
    }

    [ContentProperty("Children")]
    public abstract class TimelineGroup : Timeline
    {
        private readonly TimelineCollection children = new TimelineCollection();

        public TimelineCollection Children { get { return children; } }
    }

    public sealed class DoubleAnimation : Timeline
    {
        public double? From { get; set; }
        public double? To { get; set; }
        public double? By { get; set; }
        public IEasingFunction EasingFunction { get; set; }

        internal override object EndValue(object current)
        {
            if (To.HasValue) return To.Value;
            if (By.HasValue) return (From ?? (current is double ? (double)current : 0)) + By.Value;
            return DependencyProperty.UnsetValue;
        }
    }

    public abstract class KeyFrameAnimation<TFrame> : Timeline where TFrame : KeyFrame
    {
        private readonly PresentationFrameworkCollection<TFrame> frames = new PresentationFrameworkCollection<TFrame>();

        internal PresentationFrameworkCollection<TFrame> Frames { get { return frames; } }

        internal override object EndValue(object current)
        {
            TFrame last = null;
            foreach (TFrame f in frames) if (last == null || f.KeyTime.TimeSpan >= last.KeyTime.TimeSpan) last = f;
            return last == null ? DependencyProperty.UnsetValue : last.FrameValue;
        }
    }

    public abstract class KeyFrame : DependencyObject
    {
        public KeyTime KeyTime { get; set; }

        internal abstract object FrameValue { get; }
    }

    [ContentProperty("KeyFrames")]
    public sealed class ObjectAnimationUsingKeyFrames : KeyFrameAnimation<ObjectKeyFrame>
    {
        /// <summary>
        /// Each read builds a new view over the same Frames list, so two reads never give the same
        /// object, unlike Silverlight, which returns one collection instance. Frames added through
        /// any view are still kept.
        /// </summary>
        public ObjectKeyFrameCollection KeyFrames { get { return new ObjectKeyFrameCollection(Frames); } }
    }

    /// <summary>A view on an animation's key frames (shares the animation's list).</summary>
    public class KeyFrameCollection<T> : System.Collections.ObjectModel.Collection<T> where T : KeyFrame
    {
        internal KeyFrameCollection(IList<T> frames) : base(frames)
        {
        }
    }

    public sealed class ObjectKeyFrameCollection : KeyFrameCollection<ObjectKeyFrame> { internal ObjectKeyFrameCollection(IList<ObjectKeyFrame> f) : base(f) { } }

    public abstract class ObjectKeyFrame : KeyFrame
    {
        public object Value { get; set; }

        internal override object FrameValue { get { return Value; } }
    }

    public sealed class DiscreteObjectKeyFrame : ObjectKeyFrame { }

}
