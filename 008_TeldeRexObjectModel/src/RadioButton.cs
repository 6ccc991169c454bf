/*
 * Radio button for desktop and web projects that adds no members of its own, only attributes on
 * top of IconButtonBase.
 */
using System;
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Desktop|ProjectFilterType.Web)]
    [PropertyTemplate("Type:UIControlViewModel")]
    [EditorType(EditorType.Simple)]
    public class RadioButton : IconButtonBase
    {

    }
}
