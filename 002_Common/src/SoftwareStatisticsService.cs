using System;

using StatService;

namespace Common
{
    /// <summary>
    /// Contain all base API for calling StatService service
    /// </summary>
    public class SoftwareStatisticsService
    {
        /// <summary>
        /// Lazy created tracker instance
        /// </summary>
        private static readonly Lazy<SoftwareStatisticsTracker> value = new Lazy<SoftwareStatisticsTracker>();

        /// <summary>
        /// Gets <see cref="StatService.SoftwareStatisticsTracker"/> singleton instance
        /// </summary>
        public static SoftwareStatisticsTracker SoftwareStatisticsTracker
        {
            // The first read creates the tracker through Lazy, so any member that uses this
            // property also creates the tracker as a side effect.
            get { return value.Value; }
        }

        /// <summary>
        /// Gets a value indicating whether the SoftwareStatisticsTracker instance was created and is ready for use
        /// </summary>
        public static bool IsCreated
        {
            // This reads IsValueCreated only, so checking it does not create the tracker.
            get { return value.IsValueCreated; }
        }

        /// <summary>
        /// Inicialize <see cref="StatService.SoftwareStatisticsTracker"/> singleton instace for using and sending statistics 
        /// </summary>
        public static void Initialize()
        {
            // The key and package have to be set between BeginInit and EndInit so the tracker
            // takes them in as a single setup step.
            SoftwareStatisticsTracker.BeginInit();

            SoftwareStatisticsTracker.ProductKey = "<PRODUCT_KEY>";
            SoftwareStatisticsTracker.ProductPackage = SoftwareStatisticsServiceConstants.ProductPackage;

            SoftwareStatisticsTracker.EndInit();
        }

        /// <summary>
        /// Add event to statistics
        /// </summary>
        /// <param name="eventName">Name of event</param>
        /// <param name="paramName">Name of parametr for event</param>
        /// <param name="paramValue">Value of parametr for event</param>
        public static void AddEvent(String eventName, String paramName, String paramValue)
        {
            // The event is stamped with local time when it is created, not when the service
            // receives it.
            SoftwareStatisticsEvent eventInfo = new SoftwareStatisticsEvent(eventName, DateTime.Now);
            eventInfo.AddParam(paramName, paramValue);

            SoftwareStatisticsTracker.AddCustomEvent(eventInfo);
        }

        /// <summary>
        /// Free memory
        /// </summary>
        public static void Dispose()
        {
            // This reads the lazy property, so calling Dispose before anything else creates the
            // tracker only to dispose it.
            SoftwareStatisticsTracker.Dispose();
        }
    }
}
