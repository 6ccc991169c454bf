namespace Common.Services
{
    /// <summary>
    /// Texts of the log entries written when a project cannot be opened from the file system.
    /// </summary>
    public static class LoadProjectFromFileSystemModel
    {
        /// <summary>
        /// Put between the error's type and its message.
        /// </summary>
        public const string message = " while opening a project from the file system. Message: ";
    }
}
