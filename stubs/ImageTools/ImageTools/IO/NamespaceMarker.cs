// Namespace ImageTools.IO of ImageTools, which 004's MainPage.xaml.cs names only in `using`.
// A namespace with no type in it is not seen by other assemblies, so it holds one internal marker.
namespace ImageTools.IO { internal static class NamespaceMarker { } }
