// Stand-in for Prism 4's XapModuleTypeLoader: the base of a loader of module .xap files. Only the downloader
// factory that a subclass supplies is here: nothing in the program loads modules.
namespace Microsoft.Practices.Prism.Modularity
{
    public abstract class XapModuleTypeLoader : IModuleTypeLoader
    {
        protected abstract IFileDownloader CreateDownloader();
    }
}
