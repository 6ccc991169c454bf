/*
 * An empty data-contract element for desktop and web projects that adds no members to BaseElement.
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
	[DataContract]
	[ProjectType(ProjectFilterType.Desktop | ProjectFilterType.Web)]
    [PropertyTemplate]
    public class Clock : BaseElement
    {
	}
}
