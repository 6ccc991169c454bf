namespace Common
{
    /// <summary>
    ///     Load / opent type of projects
    /// </summary>
    public enum CurrentLoadProjectType
    {
        /// <summary>
        ///     The load template
        /// </summary>
        LoadTemplate,

        /// <summary>
        ///     The load template
        /// </summary>
        LoadTemplatePrivate,

        /// <summary>
        ///     The load template
        /// </summary>
        LoadTemplatePublic,

        /// <summary>
        ///     The load last session
        /// </summary>
        LoadPreviousSession,

        /// <summary>
        ///     The load from file system
        /// </summary>
        LoadFromFileSystem,

        /// <summary>
        ///     Load project from a subscribtion
        /// </summary>
        LoadSubversion,


        /// <summary>
        ///     Sync project
        /// </summary>
        LoadSyncProject,


        /// <summary>
        /// Project recovered after an unexpected end of a previous session.
        /// </summary>
        LoadUnExpectedSaveProject,

        /// <summary>
        ///     The load from DataBase
        /// </summary>
        LoadFromDataBaseProject,

        /// <summary>
        /// A newly created project opened for the first time.
        /// </summary>
        CreateNewProject
    }
}
