namespace TeldeRex.Logger.EmailService {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ProjectFile", Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public class ProjectFile {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="UserImage", Namespace="http://schemas.datacontract.org/2004/07/TeldeRex.Web")]
    public class UserImage {
        [DataMember] public string Name { get; set; }
        [DataMember] public byte[] data { get; set; }
    }
}
