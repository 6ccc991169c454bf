namespace Common.Assets.Resources {
    /// <summary>
    ///    Provides localized strings for use throughout the silverlight and WCF services
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class AppDashboardStringResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppDashboardStringResources() {}

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Common.Assets.Resources.AppDashboardStringResources", typeof(AppDashboardStringResources).Assembly);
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

        public static string PricingPlan_DaysLeft {
            get {
                return ResourceManager.GetString("PricingPlan_DaysLeft", resourceCulture);
            }
        }

        public static string PricingPlan_PricePerMonth {
            get {
                return ResourceManager.GetString("PricingPlan_PricePerMonth", resourceCulture);
            }
        }

        public static string PricingPlan_SubscribeButtonContent {
            get {
                return ResourceManager.GetString("PricingPlan_SubscribeButtonContent", resourceCulture);
            }
        }

        public static string pricingPlanUnlimitedValue {
            get {
                return ResourceManager.GetString("pricingPlanUnlimitedValue", resourceCulture);
            }
        }

        public static string Setting_AllowSaveAs {
            get {
                return ResourceManager.GetString("Setting_AllowSaveAs", resourceCulture);
            }
        }

        public static string Setting_chackBox_FtpBackup {
            get {
                return ResourceManager.GetString("Setting_chackBox_FtpBackup", resourceCulture);
            }
        }

        public static string Setting_chackBox_SaveAs {
            get {
                return ResourceManager.GetString("Setting_chackBox_SaveAs", resourceCulture);
            }
        }

        public static string Setting_FtpAdressTitle {
            get {
                return ResourceManager.GetString("Setting_FtpAdressTitle", resourceCulture);
            }
        }

        public static string Setting_FtpBackup {
            get {
                return ResourceManager.GetString("Setting_FtpBackup", resourceCulture);
            }
        }

        public static string Setting_FtpBackup_ToolTip {
            get {
                return ResourceManager.GetString("Setting_FtpBackup_ToolTip", resourceCulture);
            }
        }

        public static string Setting_FtpCreateBeckup_ButtonContent {
            get {
                return ResourceManager.GetString("Setting_FtpCreateBeckup_ButtonContent", resourceCulture);
            }
        }

        public static string Setting_FtpCreateBeckup_ButtonToolTip {
            get {
                return ResourceManager.GetString("Setting_FtpCreateBeckup_ButtonToolTip", resourceCulture);
            }
        }

        public static string Setting_FtpLastBeckupTitle {
            get {
                return ResourceManager.GetString("Setting_FtpLastBeckupTitle", resourceCulture);
            }
        }

        public static string Setting_FtpLoginTitle {
            get {
                return ResourceManager.GetString("Setting_FtpLoginTitle", resourceCulture);
            }
        }

        public static string Setting_FtpPasswordTitle {
            get {
                return ResourceManager.GetString("Setting_FtpPasswordTitle", resourceCulture);
            }
        }

        public static string Setting_FtpRestore_ButtonContent {
            get {
                return ResourceManager.GetString("Setting_FtpRestore_ButtonContent", resourceCulture);
            }
        }

        public static string Setting_FtpRestore_ButtonToolTip {
            get {
                return ResourceManager.GetString("Setting_FtpRestore_ButtonToolTip", resourceCulture);
            }
        }

        public static string Setting_projectName_ToolTip {
            get {
                return ResourceManager.GetString("Setting_projectName_ToolTip", resourceCulture);
            }
        }

        public static string Setting_ProjectTitle {
            get {
                return ResourceManager.GetString("Setting_ProjectTitle", resourceCulture);
            }
        }

        public static string Setting_SaveChanges_ButtonContent {
            get {
                return ResourceManager.GetString("Setting_SaveChanges_ButtonContent", resourceCulture);
            }
        }

        public static string Setting_ShareProject_ButtonContent {
            get {
                return ResourceManager.GetString("Setting_ShareProject_ButtonContent", resourceCulture);
            }
        }

        public static string Setting_ShareProject_CopyToClipboard_ButtonContent {
            get {
                return ResourceManager.GetString("Setting_ShareProject_CopyToClipboard_ButtonContent", resourceCulture);
            }
        }

        public static string Setting_ShareProject_Publiclink {
            get {
                return ResourceManager.GetString("Setting_ShareProject_Publiclink", resourceCulture);
            }
        }

        public static string Setting_ShareProject_UnShareProject_ButtonContent {
            get {
                return ResourceManager.GetString("Setting_ShareProject_UnShareProject_ButtonContent", resourceCulture);
            }
        }

        public static string Setting_ShareProjectTitle {
            get {
                return ResourceManager.GetString("Setting_ShareProjectTitle", resourceCulture);
            }
        }

        public static string Setting_Tittle_General {
            get {
                return ResourceManager.GetString("Setting_Tittle_General", resourceCulture);
            }
        }
    }
}
