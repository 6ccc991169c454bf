/*
 * A ButtonBase control with no members of its own; its attributes mark it for Desktop and Web
 * projects, the Simple editor and a UIControlViewModel property template.
 */
using System;

using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;
using TeldeRex.ObjectModel.Attributes;

namespace TeldeRex.ObjectModel
{
    [PropertyTemplate("Type:UIControlViewModel")]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [EditorType(TeldeRex.ObjectModel.EditorType.Simple)]
    [DataContract]
    public class TextInput : ButtonBase
    {
        public TextInput()
        { }
    }
}
