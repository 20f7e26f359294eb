/*
 * Base for plug-in factories, adding the plug-in, analysis, assay and run type strings, plus
 * system and instrument.
 */
using PririRa.Interfaces;
namespace PririRa.PlugInInterfaces {

    public interface IPlugInFactory : IPlugIn {

        string PlugInType { get; }

        string PlugInAnalysisType { get; }

        string PlugInAssayType { get; }

        string PlugInRunType { get; }

        string System { get; }

        string Instrument { get; }

    }
}
