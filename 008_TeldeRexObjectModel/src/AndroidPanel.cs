/*
 * Declares an empty panel BaseElement with a data contract, listed for mobile, tablet and Android
 * projects, without a property template.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [ProjectType(ProjectFilterType.Mobile | ProjectFilterType.Tablet |ProjectFilterType.Android)]
    public class AndroidPanel : BaseElement
    {
        public AndroidPanel()
        {
        }
    }
}
