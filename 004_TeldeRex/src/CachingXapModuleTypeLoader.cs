/*
 * Makes Prism's XAP module loading fetch module files through a CachingFileDownloader rather than
 * the base class's downloader.
 */
using Microsoft.Practices.Prism.Modularity;

namespace TeldeRex
{
    public class CachingXapModuleTypeLoader : XapModuleTypeLoader
    {
		protected override IFileDownloader CreateDownloader()
        {
			return new CachingFileDownloader();
		}
	}
}
