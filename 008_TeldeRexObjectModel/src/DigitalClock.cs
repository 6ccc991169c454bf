/*
 * A data-contract element type for desktop and web projects that adds no members of its own to
 * BaseElement.
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate]
    [ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    public class DigitalClock : BaseElement
	{
	}
}
