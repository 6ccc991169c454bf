/*
 * A Prism ModuleManager whose module type loaders default to a single CachingXapModuleTypeLoader,
 * so modules load through the caching downloader unless a caller assigns another loader set.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Prism.Modularity;

namespace TeldeRex
{
    public class OOBModuleManager : ModuleManager
    {
        private IEnumerable<IModuleTypeLoader> _ModuleTypeLoaders;
		/// <summary>
		/// Passes every dependency straight to the base and sets no state of its own.
		/// </summary>
		public OOBModuleManager(IModuleInitializer moduleInitializer, IModuleCatalog moduleCatalog, ILoggerFacade loggerFacade) : base(moduleInitializer, moduleCatalog, loggerFacade)
        {
		}
        public override IEnumerable<IModuleTypeLoader> ModuleTypeLoaders
        {
			get
            {
                IEnumerable<IModuleTypeLoader> loaders;
                // Lazy: the list is built on first read and then reused, and assigning null
                // through the setter makes the next read build a new default list.
                if ((loaders = this._ModuleTypeLoaders) == null)
                {
                    loaders = (this._ModuleTypeLoaders = new List<IModuleTypeLoader>
					{
						new CachingXapModuleTypeLoader()
					});
                }
                return loaders;
            }
			set
            {
                this._ModuleTypeLoaders = value;
            }
        }
    }
}
