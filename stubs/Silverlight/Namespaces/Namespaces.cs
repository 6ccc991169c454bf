// Namespaces of the Silverlight runtime that the code names only in `using`: empty here.
// A namespace with no type in it is not seen by other assemblies, so each holds one internal marker until a real type arrives.
namespace System.Windows.Ink { internal static class NamespaceMarker { } }
