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
        CreateNewProject,

        // Names the application code uses for the same load types as above.
        Template = LoadTemplate,
        IsPrivateLoad = LoadTemplatePrivate,
        IsPublickLoad = LoadTemplatePublic,
        PreviouseSesstion = LoadPreviousSession,
        FromFileSystem = LoadFromFileSystem,
        FileSystem = LoadFromFileSystem,
        SubVersionProject = LoadSubversion,
        ProjectSync = LoadSyncProject,
        DataBaseProject = LoadFromDataBaseProject,
        Database = LoadFromDataBaseProject,
        NewProject = CreateNewProject,
        New = CreateNewProject,

        /// <summary>
        /// No project type chosen yet
        /// </summary>
        None,

        /// <summary>
        /// Master project; presentation tools leave its feedback mode unchanged
        /// </summary>
        Master,

        /// <summary>
        /// Example project from the web; auto-saved to the web
        /// </summary>
        ExamplesWeb,

        // Names the autosave, the exit and crash saves and the upload offer use for the load types above.
        Local = LoadPreviousSession,
        External = LoadFromFileSystem,
        Cloud = LoadFromFileSystem,
        Sqlite = LoadFromDataBaseProject,
        User = LoadFromDataBaseProject
    }
}
