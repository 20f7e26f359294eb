/*
 * Carries the raw run data for CpG analysis, passing intensities, time stamps, dispensation
 * moments, dispensation order and sequence unchanged to the base class.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    public class CpGAnalysisInData : VarablePositionAnalysisMethodInData
    {
        public CpGAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, string sequenceToAnalyze) : base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze)
        {
        }
    }
}
