// Stand-in for the namespace System.ServiceModel.DomainServices.Client.ApplicationServices (WCF RIA Services client):
// the parts built here name it only in `using`, so it holds no type of the library.
// A namespace with no type in it is not seen by other assemblies, so it holds one internal marker.
namespace System.ServiceModel.DomainServices.Client.ApplicationServices { internal static class NamespaceMarker { } }
