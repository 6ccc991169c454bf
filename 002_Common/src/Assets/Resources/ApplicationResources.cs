/*
 * Holds one shared instance each of five generated resource classes and exposes them through
 * instance properties, so one ApplicationResources object reaches application strings, errors,
 * email templates, dialog messages and dashboard text.
 */
using Common.Assets.Resources;

namespace Common.Assets.Resources
{
    /// <summary>
    ///    Provides localized strings for use throughout the silverlight and WCF services
    /// </summary>
    public sealed class ApplicationResources
    {
        #region Data members

        /// <summary>
        /// These are static readonly fields, created once when the type is initialized, so every
        /// ApplicationResources object returns the same five instances; AppDashboardStringResources
        /// and ApplicationStringsResources read their strings through static properties backed by a
        /// static ResourceManager.
        /// </summary>
        readonly static ApplicationStringsResources _loader = new ApplicationStringsResources();
        readonly static ErrorResources _loader1 = new ErrorResources();
        readonly static EmailTemplateResources _loader2 = new EmailTemplateResources();
        readonly static DialogMessageResources _loader3 = new DialogMessageResources();
        readonly static AppDashboardStringResources _loader4 = new AppDashboardStringResources();
        
        #endregion

        #region Properties

        public ApplicationStringsResources Strings
        {
            get { return _loader; }
        }

        /// <summary>
        /// Resources for error messages
        /// </summary>
        public ErrorResources Errors
        {
            get { return _loader1; }
        }

        public EmailTemplateResources EmailTemplates
        {
            get { return _loader2; }
        }

        /// <summary>
        /// Resources for dialog messages
        /// </summary>
        public DialogMessageResources DialogMessages
        {
            get { return _loader3; }
        }

        /// <summary>
        /// Returns the same shared dashboard instance on every read.
        /// </summary>
        public AppDashboardStringResources AppDashboardStringResources { get { return _loader4; } }


        #endregion
    }
}
