using PririRa.Interfaces;
using PririRa.PlugInInterfaces;

namespace PyroMarkPlugInInterfaces
{
    /// <summary>
    /// Plug-ins implement this factory to supply the analysis view's control and its child window;
    /// it extends the base analysis factory contract.
    /// </summary>
    public interface IPyroMarkPlugInAnalysisFactory : IPlugInAnalysisFactory
    {
        /// <summary>
        /// Create an IAnalysisControl object that can be inserted into the Analysis View's UserControl space
        /// </summary>
        IAnalysisControl CreateAnalysisControl(IAnalysisController baseAnalysisController, IPlugInAnalysisProvider analysisProvider);

        IChildForm CreateAnalysisChildForm(IAnalysisController baseAnalysisController, bool openAfterRun, IPlugInAnalysisProvider analysisProvider);
    }
}
