/*
 * Declares ComboBox, a data-contract IconButtonBase with no members of its own, using the simple
 * editor type.
 */
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [EditorType(EditorType.Simple)]
    [PropertyTemplate("Type:UIControlViewModel")]
    public class ComboBox : IconButtonBase
    {
    }
}
