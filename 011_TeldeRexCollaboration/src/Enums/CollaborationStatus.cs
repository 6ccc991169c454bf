namespace TeldeRex.Collaboration.Enums
{
    /// <summary>
    ///     The collaboration status
    /// </summary>
    public enum CollaborationStatus
    {
        /// <summary>
        /// Zero is the default, so an unassigned status reads as None.
        /// </summary>
        None = 0,
        Active = 1,
        Passive = 2
    }
}
