/*
 * Looks up assay setup factory plug-ins by system, plug-in type and assay type.
 */
using System.Collections.Generic;

namespace PririRa.PlugInInterfaces {
    public interface IPlugInManager {

        IEnumerable<IPlugInAssaySetupFactory> GetAssaySetupFactoryPlugIns(string system, string pluginType, string pluginAssayType);

    }
}
