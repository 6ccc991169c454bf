namespace Common.Assets.Resources {
    using System;

    /// <summary>
    ///    Provides localized strings for use throughout the silverlight and WCF services
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ApplicationStringsResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ApplicationStringsResources() {}
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Assets.Resources.ApplicationStringsResources", typeof(ApplicationStringsResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ApplicationDefaultLink {
            get {
                return ResourceManager.GetString("ApplicationDefaultLink", resourceCulture);
            }
        }

        public static string ChildWindowImageCollectionValueEditorImagesDirectoryPath {
            get {
                return ResourceManager.GetString("ChildWindowImageCollectionValueEditorImagesDirectoryPath", resourceCulture);
            }
        }

        public static string ConfirmEmailMessage {
            get {
                return ResourceManager.GetString("ConfirmEmailMessage", resourceCulture);
            }
        }

        public static string CookiesName {
            get {
                return ResourceManager.GetString("CookiesName", resourceCulture);
            }
        }

        public static string DefaultProjectName {
            get {
                return ResourceManager.GetString("DefaultProjectName", resourceCulture);
            }
        }

        public static string EmptyProject {
            get {
                return ResourceManager.GetString("EmptyProject", resourceCulture);
            }
        }

        public static string IsoStoreDirectoryPath {
            get {
                return ResourceManager.GetString("IsoStoreDirectoryPath", resourceCulture);
            }
        }

        public static string IsoStoreTemporaryDirectory {
            get {
                return ResourceManager.GetString("IsoStoreTemporaryDirectory", resourceCulture);
            }
        }

        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }

        public static string LoadProjectProgresDialogLoadImage {
            get {
                return ResourceManager.GetString("LoadProjectProgresDialogLoadImage", resourceCulture);
            }
        }

        public static string LoadProjectProgresDialogTitle {
            get {
                return ResourceManager.GetString("LoadProjectProgresDialogTitle", resourceCulture);
            }
        }

        public static string LoginServiceCookiesKey {
            get {
                return ResourceManager.GetString("LoginServiceCookiesKey", resourceCulture);
            }
        }

        public static string LoginServiceEncriptSalt {
            get {
                return ResourceManager.GetString("LoginServiceEncriptSalt", resourceCulture);
            }
        }

        public static string MainPagePresentationModeContent {
            get {
                return ResourceManager.GetString("MainPagePresentationModeContent", resourceCulture);
            }
        }

        public static string MainPageShareButtonContent {
            get {
                return ResourceManager.GetString("MainPageShareButtonContent", resourceCulture);
            }
        }

        public static string ModuleChat {
            get {
                return ResourceManager.GetString("ModuleChat", resourceCulture);
            }
        }

        public static string ModuleCollaboration {
            get {
                return ResourceManager.GetString("ModuleCollaboration", resourceCulture);
            }
        }

        public static string ModuleUserManagement {
            get {
                return ResourceManager.GetString("ModuleUserManagement", resourceCulture);
            }
        }

        public static string OpenFileDialogFilter {
            get {
                return ResourceManager.GetString("OpenFileDialogFilter", resourceCulture);
            }
        }

        public static string PdfFileName {
            get {
                return ResourceManager.GetString("PdfFileName", resourceCulture);
            }
        }

        public static string RssLink {
            get {
                return ResourceManager.GetString("RssLink", resourceCulture);
            }
        }

        public static string SaveCurrentProjectToDataBaseProjectName {
            get {
                return ResourceManager.GetString("SaveCurrentProjectToDataBaseProjectName", resourceCulture);
            }
        }

        public static string SaveFileDialogDefaultExt {
            get {
                return ResourceManager.GetString("SaveFileDialogDefaultExt", resourceCulture);
            }
        }

        public static string SaveFileDialogExportAllScreensToPngDefaultExt {
            get {
                return ResourceManager.GetString("SaveFileDialogExportAllScreensToPngDefaultExt", resourceCulture);
            }
        }

        public static string SaveFileDialogExportAllScreensToPngFilter {
            get {
                return ResourceManager.GetString("SaveFileDialogExportAllScreensToPngFilter", resourceCulture);
            }
        }

        public static string SaveFileDialogExportScreenToPdfFilter {
            get {
                return ResourceManager.GetString("SaveFileDialogExportScreenToPdfFilter", resourceCulture);
            }
        }

        public static string SaveFileDialogExportScreenToPowerPointFilter {
            get {
                return ResourceManager.GetString("SaveFileDialogExportScreenToPowerPointFilter", resourceCulture);
            }
        }

        public static string SaveFileDialogExportScreenToWordFilter {
            get {
                return ResourceManager.GetString("SaveFileDialogExportScreenToWordFilter", resourceCulture);
            }
        }

        public static string SaveFileDialogFilter {
            get {
                return ResourceManager.GetString("SaveFileDialogFilter", resourceCulture);
            }
        }

        public static string saveFileDialogPngExt {
            get {
                return ResourceManager.GetString("saveFileDialogPngExt", resourceCulture);
            }
        }

        public static string saveFileDialogPNGFilter {
            get {
                return ResourceManager.GetString("saveFileDialogPNGFilter", resourceCulture);
            }
        }

        public static string SaveProjectToDataBaseSavePath {
            get {
                return ResourceManager.GetString("SaveProjectToDataBaseSavePath", resourceCulture);
            }
        }

        public static string ShareScreenSharedInvalidEmail {
            get {
                return ResourceManager.GetString("ShareScreenSharedInvalidEmail", resourceCulture);
            }
        }

        public static string ShareScreenSharedMaxReceivers {
            get {
                return ResourceManager.GetString("ShareScreenSharedMaxReceivers", resourceCulture);
            }
        }

        public static string SignInErrorUserName {
            get {
                return ResourceManager.GetString("SignInErrorUserName", resourceCulture);
            }
        }

        public static string UploadPathWebConfigKey {
            get {
                return ResourceManager.GetString("UploadPathWebConfigKey", resourceCulture);
            }
        }

        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }

        public static string ConfirmationCancelText {
            get {
                return ResourceManager.GetString("ConfirmationCancelText", resourceCulture);
            }
        }

        public static string ConfirmationMessageAdditionalInformation {
            get {
                return ResourceManager.GetString("ConfirmationMessageAdditionalInformation", resourceCulture);
            }
        }

        public static string ConfirmationOkText {
            get {
                return ResourceManager.GetString("ConfirmationOkText", resourceCulture);
            }
        }

        public static string ConfirmationTitleAdditionalInformation {
            get {
                return ResourceManager.GetString("ConfirmationTitleAdditionalInformation", resourceCulture);
            }
        }

        public static string ExceptionDuringExportFormat {
            get {
                return ResourceManager.GetString("ExceptionDuringExportFormat", resourceCulture);
            }
        }

        public static string ExportAllScreensToZipFileFormatPattern {
            get {
                return ResourceManager.GetString("ExportAllScreensToZipFileFormatPattern", resourceCulture);
            }
        }

        public static string ExportSequenceStarted {
            get {
                return ResourceManager.GetString("ExportSequenceStarted", resourceCulture);
            }
        }

        public static string IconValueEditorIconTypeNotFound {
            get {
                return ResourceManager.GetString("IconValueEditorIconTypeNotFound", resourceCulture);
            }
        }

        public static string IsOOBCannotUseExceptionMessage {
            get {
                return ResourceManager.GetString("IsOOBCannotUseExceptionMessage", resourceCulture);
            }
        }

        public static string MessageHeaderJustWaitMail {
            get {
                return ResourceManager.GetString("MessageHeaderJustWaitMail", resourceCulture);
            }
        }

        public static string MessageYouNotActivatedText {
            get {
                return ResourceManager.GetString("MessageYouNotActivatedText", resourceCulture);
            }
        }

        public static string MessageYouNotActivatedTitle {
            get {
                return ResourceManager.GetString("MessageYouNotActivatedTitle", resourceCulture);
            }
        }

        public static string PrivateProjects {
            get {
                return ResourceManager.GetString("PrivateProjects", resourceCulture);
            }
        }

        public static string SignUpMessage {
            get {
                return ResourceManager.GetString("SignUpMessage", resourceCulture);
            }
        }
    }
}
