/*
 * Data contract that bundles an archived private project: its IDs, team users, property limits and
 * the project content as raw bytes. Each member is serialized under the short name in its
 * DataMember attribute.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TeldeRex.ObjectModel
{
    [DataContract]
    public class ArchivePrivateProject
    {
        /// <summary>
        /// Because EmitDefaultValue is false, a Guid.Empty ID, zero ProjectID or null list is left
        /// out of the serialized output.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = "ArhPrPrjID")]
        public Guid ArchivePrivateProjectID { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "PrjID")]
        public int ProjectID { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "UrID")]
        public Guid UserID { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "LtTmUs")]
        public List<TeamUser> ListTeamUsers { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "PrtPrjPrts")]
        public PrivateProjectProperties PrivateProjectProperties { get; set; }

        [DataMember(EmitDefaultValue = false, Name = "Prjct")]
        public byte[] Project { get; set; }
    }
}
