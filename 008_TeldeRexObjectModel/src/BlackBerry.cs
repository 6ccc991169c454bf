/*
 * Declares an empty BlackBerry BaseElement with a data contract and property template but no
 * ProjectType filter.
 */
using TeldeRex.ObjectModel.Attributes;
using TeldeRex.ObjectModel.Base;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    [PropertyTemplate()]
    public class BlackBerry : BaseElement
    {
        #region constructors

        public BlackBerry()
        {
        }
        #endregion constructors
    }
}
