// Stand-in for Silverlight's System.Windows.Duration.
namespace System.Windows
{
    public struct Duration
    {
        private readonly TimeSpan? span;
        private readonly bool forever;

        public Duration(TimeSpan timeSpan)
        {
            span = timeSpan;
            forever = false;
        }

        private Duration(bool forever)
        {
            span = null;
            this.forever = forever;
        }

        public static Duration Automatic { get { return new Duration(false); } }

        public static Duration Forever { get { return new Duration(true); } }

        public bool HasTimeSpan { get { return span.HasValue; } }

        public TimeSpan TimeSpan
        {
            get
            {
                if (!span.HasValue) throw new InvalidOperationException("This Duration has no TimeSpan.");
                return span.Value;
            }
        }

        public static implicit operator Duration(TimeSpan timeSpan)
        {
            return new Duration(timeSpan);
        }

        public override string ToString()
        {
            return span.HasValue ? span.Value.ToString() : (forever ? "Forever" : "Automatic");
        }
    }
}
