/*
 * Declares two icon element types, Icon and IconAndText, which add no members to IconBaseElement
 * and are available for all project filter types.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class Icon : IconBaseElement
    {
    }
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.All)]
    public class IconAndText : IconBaseElement
    {
    }
}
