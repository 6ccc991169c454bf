/*
 * Adds to StateControl a serialized icon identifier, written under the short name "i" and omitted
 * when null.
 */
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class ButtonBase : StateControl
    {
        [DataMember(EmitDefaultValue = false, Name = "i")]
        public string IconID { get; set; }
    }
}
