/*
 * Runs a given analysis plug-in over all wells or the selected wells, or over a listed set of
 * changed wells using a supplied setup.
 */
using PririRa.Interfaces;

namespace PririRa.PlugInInterfaces {

    public interface IPlugInAnalysisProvider : IAnalysisProvider {

        bool AnalyzeAllWells(IPlugInAnalysisFactory analysisPlugIn);

        bool AnalyzeSelectedWells(IPlugInAnalysisFactory analysisPlugIn);

        void AnalyzeChangedWells(IWellAnalysisSetup setupToUseForAnalysis, int[] wellsToAnalyze, IPlugInAnalysisFactory analysisPlugIn);
    }
}
