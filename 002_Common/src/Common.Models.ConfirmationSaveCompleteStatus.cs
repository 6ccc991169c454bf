namespace Common
{
    /// <summary>
    /// Outcome of a save confirmation dialog.
    /// </summary>
    public enum ConfirmationSaveCompleteStatus
    {
        SaveCompleteSucces,

        SaveCompleteFaild,

        SaveCanceled,

        /// <summary>
        /// Marks a save of a project that was just loaded.
        /// </summary>
        SaveLoadedproject,

        // Names the application code uses for the same outcomes as above.
        Successful = SaveCompleteSucces,
        Error = SaveCompleteFaild,
        NoSuccessSave = SaveCompleteFaild
    }
}
