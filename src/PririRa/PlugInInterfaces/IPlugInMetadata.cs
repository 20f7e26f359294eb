/*
 * Base metadata shared by the plug-in metadata interfaces: the required host version.
 */
namespace PririRa.PlugInInterfaces {

    public interface IPlugInMetaData {
        
        string RequiredHostVersion { get; }

    }
}
