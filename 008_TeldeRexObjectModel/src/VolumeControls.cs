/*
 * Declares vertical and volume slider element types for desktop and web projects only; neither
 * adds members, so all their behavior comes from BaseElement.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class VerticalSlider : BaseElement
    { }

    [DataContract, PropertyTemplate, ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class VolumeSlider : BaseElement
    { }
}
