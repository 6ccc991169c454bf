/*
 * A shared list of template display names that the static constructor fills once from the template
 * resource strings, in the order shown, with an empty string as the last entry.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace TeldeRex.Templates
{
    public static class TemplatesNameList
    {
        /// <summary>
        /// A public field that is not readonly, so any caller can replace or change the list after
        /// the static constructor has filled it.
        /// </summary>
        public static List<string> NamesList;
        /// <summary>
        /// Runs once, before the first use of NamesList, so readers always find the list already
        /// filled.
        /// </summary>
        static TemplatesNameList()
        {
            NamesList = new List<string>
                            {
                                Resources.Templates.TemplatesResources.Blank,
                                Resources.Templates.TemplatesResources.Android,
                                Resources.Templates.TemplatesResources.Android_4_0_Transparent,
                                Resources.Templates.TemplatesResources.Android_4_3,
                                Resources.Templates.TemplatesResources.Apple,
                                Resources.Templates.TemplatesResources.BasicElements,
                                Resources.Templates.TemplatesResources.BlackBerry,
                                Resources.Templates.TemplatesResources.LargeBrowser,
                                Resources.Templates.TemplatesResources.Large_Mobile,
                                Resources.Templates.TemplatesResources.Large_Mobile_Tablet,
                                ""
                            };
        }
    }
}
