// Namespaces of Prism 4 that the code names only in `using`. A namespace without a type is not seen from another
// assembly, so each holds one internal placeholder type.
namespace Microsoft.Practices.Prism.Regions
{
    internal static class NamespacePlaceholder
    {
    }
}

namespace Microsoft.Practices.Prism.ViewModel
{
    internal static class NamespacePlaceholder
    {
    }
}
