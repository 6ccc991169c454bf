/*
 * An iOS mobile element type with a data contract and no members beyond BaseElement.
 */
using TeldeRex.ObjectModel.Attributes;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
	[PropertyTemplate]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.IOS)]
	[DataContract]
	public class IPhoneKeyBoard : BaseElement
	{
	}
}
