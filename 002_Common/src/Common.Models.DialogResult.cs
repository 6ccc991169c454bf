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
        Cancel,

        // Names the application code uses for the same results as above.
        OK = Ok,
        OkLeftButton = Ok,
        Undefined = None,

        /// <summary>
        /// yes, given by a popup closed with a positive answer
        /// </summary>
        Yes,

        /// <summary>
        /// no, given by a popup closed with a negative answer
        /// </summary>
        No,

        Positive = Yes
    }
}
