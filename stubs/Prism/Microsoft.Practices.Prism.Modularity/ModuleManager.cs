// Stand-in for Prism 4's ModuleManager: keeps the module initializer, catalog and logger it is given and the
// type loaders that fetch modules.
using System.Collections.Generic;
using Microsoft.Practices.Prism.Logging;

namespace Microsoft.Practices.Prism.Modularity
{
    public class ModuleManager
    {
        private readonly IModuleInitializer moduleInitializer;
        private readonly IModuleCatalog moduleCatalog;
        private readonly ILoggerFacade loggerFacade;

        public ModuleManager(IModuleInitializer moduleInitializer, IModuleCatalog moduleCatalog, ILoggerFacade loggerFacade)
        {
            this.moduleInitializer = moduleInitializer;
            this.moduleCatalog = moduleCatalog;
            this.loggerFacade = loggerFacade;
        }

        public virtual IEnumerable<IModuleTypeLoader> ModuleTypeLoaders { get; set; }
    }
}
