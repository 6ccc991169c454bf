/*
 * Declares DatePicker on ButtonBase rather than IconButtonBase, so it has no icon list or size,
 * using the simple editor.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [EditorType(EditorType.Simple)]
     [PropertyTemplate("Type:UIControlViewModel")]
    public  class DatePicker : ButtonBase
    {
    }
}
