namespace Common
{
    /// <summary>
    /// window result
    /// </summary>
    public enum DialogResult
    {
        /// <summary>
        /// None
        /// </summary>
        None,

        /// <summary>
        /// yes
        /// </summary>
        Ok,

        /// <summary>
        /// no
        /// </summary>
        Cancel
    }
}
