/*
 * Hands out one shared instance of each service factory, creating it on first access through its
 * property and returning that same object on every later access. The backing fields start null and
 * are filled only by their getters, so no setup call is needed before use.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using CommonWebService.Factories;

namespace CommonWebService
{
    public static class ServiceFactory
    {
        /// <summary>
        /// Stays null until FtpServiceFactory is first read; each field below follows the same rule
        /// with its own property.
        /// </summary>
        private static FTPServiceFactory ftpServiceFactory;
        private static OfficeGenerationFactory officeGenerationFactory;
        private static MailServiceFactory mailServiceFactory;
        private static AuthenticationHelperServiceFactory authenticationHelperServiceFactory;
        private static ProjectSharingFactory projectSharingFactory;
        private static FileUploadServiceFactory fileUploadServiceFactory;
        private static AuthenticationServiceFactory authenticationServiceFactory;

        public static OfficeGenerationFactory OfficeGenerationFactory
        {
            // The ?? returns the cached factory when present; otherwise the assignment stores the
            // new instance and yields it in one step.
            get { return officeGenerationFactory ?? (officeGenerationFactory = new OfficeGenerationFactory()); }
        }

        public static FTPServiceFactory FtpServiceFactory
        {
            get { return ftpServiceFactory ?? (ftpServiceFactory = new FTPServiceFactory()); }
        }

        public static MailServiceFactory MailServiceFactory
        {
            get { return mailServiceFactory ?? (mailServiceFactory = new MailServiceFactory()); }
        }

        public static AuthenticationHelperServiceFactory AuthenticationHelperServiceFactory
        {
            get { return authenticationHelperServiceFactory ?? (authenticationHelperServiceFactory = new AuthenticationHelperServiceFactory()); }
        }

        public static ProjectSharingFactory ProjectSharingFactory
        {
            get { return projectSharingFactory ?? (projectSharingFactory = new ProjectSharingFactory()); }
        }

        public static FileUploadServiceFactory FileUploadServiceFactory
        {
            get { return fileUploadServiceFactory ?? (fileUploadServiceFactory = new FileUploadServiceFactory()); }
        }

        public static AuthenticationServiceFactory AuthenticationServiceFactory
        {
            // Repeated reads return the same object, so any state a factory keeps is shared by
            // every caller.
            get { return authenticationServiceFactory ?? (authenticationServiceFactory = new AuthenticationServiceFactory()); }
        }
    }
}
