// Stand-ins for Prism 4's module interfaces that ModuleManager takes: the module initializer, the module
// catalog and a module type loader.
namespace Microsoft.Practices.Prism.Modularity
{
    public interface IModuleInitializer
    {
    }

    public interface IModuleCatalog
    {
    }

    public interface IModuleTypeLoader
    {
    }
}
