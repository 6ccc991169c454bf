/*
 * Declares IPadAdressBar as an empty BaseElement for tablet and iOS projects, with a data contract
 * and the default property template.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Enum;
using System.Runtime.Serialization;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate()]
    [ProjectType(ProjectFilterType.Tablet | ProjectFilterType.IOS)]
    public class IPadAdressBar : BaseElement
    {
        #region constructors

        public IPadAdressBar()
        {
        }
        #endregion constructors
    }
}
