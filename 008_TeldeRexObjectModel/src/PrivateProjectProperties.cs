/*
 * Data contract that holds a private project's creation time, its current storage and screen count
 * beside their maxima, and a maximum number of users.
 */
using System;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class PrivateProjectProperties
    {
        /// <summary>
        /// With EmitDefaultValue false, DateTime.MinValue and zero values are omitted when
        /// serialized, so a reader gets them back as defaults.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "Crtd")]
        public DateTime Created { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "PrtStge")]
        public double ProjectStorage { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "MPrtStge")]
        public double MaxProjectStorage { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "CotScrs")]
        public int CountScreens { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "MCotScrs")]
        public int MaxCountScreens { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "MCotUsr")]
        public int MaxUsers { get; set; }
    }
}
