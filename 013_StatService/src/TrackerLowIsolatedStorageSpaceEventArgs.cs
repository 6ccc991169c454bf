using System;

namespace StatService
{
    /// <summary>
    /// TrackerLowIsolatedStorageSpaceEventArgs class - TrackerLowIsolatedStorageSpaceEvent event return args
    /// </summary>
    public sealed class TrackerLowIsolatedStorageSpaceEventArgs : EventArgs
    {
        /// <summary>
        /// Number of bytes the storage file needs; listeners can use it to ask the user for a
        /// larger quota.
        /// </summary>
        private long m_spaceNeeded;

        /// <summary>
        /// Default TrackerLowIsolatedStorageSpaceEventArgs constructor
        /// </summary>
        /// <param name="spaceNeeded">Space needed to allocate storage file</param>
        public TrackerLowIsolatedStorageSpaceEventArgs(long spaceNeeded) { SpaceNeeded = spaceNeeded; }


        /// <summary>
        /// Space needed to allocate storage file
        /// </summary>
        public long SpaceNeeded { get { return m_spaceNeeded; } private set { m_spaceNeeded = value; } }
    }
}
