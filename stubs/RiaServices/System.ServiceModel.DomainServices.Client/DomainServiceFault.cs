// Stand-in for System.ServiceModel.DomainServices.Client.DomainServiceFault (WCF RIA Services client): the fault a
// domain service operation of the generated service contract declares.
using System.Runtime.Serialization;

namespace System.ServiceModel.DomainServices.Client
{
    [DataContract(Namespace = "DomainServices")]
    public class DomainServiceFault
    {
        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
