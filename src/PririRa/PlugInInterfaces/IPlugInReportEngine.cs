/*
 * Report engine handed to report plug-ins; it returns an integer cell array.
 */
namespace PririRa.PlugInInterfaces {
    public interface IPlugInReportEngine {
        
        int[] GetCellArrayList();

    }
}
