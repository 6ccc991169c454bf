/*
 * Data contract that pairs a user Guid with an integer role; either is omitted when at its
 * default.
 */
using System;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class TeamUser
    {
        [DataMember(EmitDefaultValue = false, Name = "UsEil")]
        public Guid UserID { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "UsRle")]
        public int UserRole { get; set; }
    }
}
