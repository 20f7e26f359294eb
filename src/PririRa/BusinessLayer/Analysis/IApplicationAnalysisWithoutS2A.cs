/*
 * Declares an analysis contract whose new well setup is built from a dispensation order string
 * alone.
 */
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.Analysis
{
    public interface IApplicationAnalysisWithoutS2A : IApplicationAnalysis
    {
        IWellAnalysisSetup GetNewSetup(string dispensationOrder);
    }
}
