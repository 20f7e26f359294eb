using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
    /// <summary>
    /// In-data of the GT analysis method: one well's pyrogram, its orders and the sequence to
    /// analyze, as AQAnalysisInData.
    /// </summary>
    public class GTAnalysisInData : VarablePositionAnalysisMethodInData
    {
        public GTAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, string multiShotDispensationOrder, Sequence sequenceToAnalyze)
            : base(intensities, timeStamps, dispMoments, dispOrder, multiShotDispensationOrder, sequenceToAnalyze)
        {
        }
    }
}
