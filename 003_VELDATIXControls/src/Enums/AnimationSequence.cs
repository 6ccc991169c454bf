namespace VELDATIX.Controls.Enums
{
    /// <summary>
    /// Order in which the items of an opened sub menu play their "Shown" animation.
    /// </summary>
    public enum AnimationSequence
    {
        Simultaneously,

        /// <summary>
        /// From the first item to the last.
        /// </summary>
        Ascending,

        /// <summary>
        /// From the last item to the first.
        /// </summary>
        Descending
    }
}
