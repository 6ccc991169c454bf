// Parts of TeldeRex.Controls that 004 imports but takes nothing from. A namespace with no type
// in it is not seen by other assemblies, so each holds one internal marker.
namespace TeldeRex.Controls.ChildWindows { internal static class NamespaceMarker { } }
namespace TeldeRex.Controls.Extension { internal static class NamespaceMarker { } }
namespace TeldeRex.Controls.MessageAggregator.Service { internal static class NamespaceMarker { } }
namespace TeldeRex.Controls.MessageAggregator.Services { internal static class NamespaceMarker { } }
namespace TeldeRex.Controls.Objects { internal static class NamespaceMarker { } }
namespace TeldeRex.Controls.Popups { internal static class NamespaceMarker { } }
