/*
 * Declares the mobile and tablet search element as a serializable BaseElement with no members of
 * its own. Its attributes alone set the project types and the property template.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TeldeRex.ObjectModel.Attributes;
using System.Windows.Media.Animation;
using System.Windows;
using TeldeRex.ObjectModel.Helpers;
using System.Resources;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet)]
    [PropertyTemplate]
    public class MobileSearch : BaseElement
    {

        public MobileSearch()
            : base()
        {
        }
    }
}
