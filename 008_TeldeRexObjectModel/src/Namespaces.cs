// Namespaces of the object model that its files name only in `using`: empty here.
namespace TeldeRex.ObjectModel.Helpers { }
namespace TeldeRex.ObjectModel.EditorTemplates { }
namespace TeldeRex.ObjectModel.Enum { }
namespace TeldeRex.ObjectModel.Base.Location { }
