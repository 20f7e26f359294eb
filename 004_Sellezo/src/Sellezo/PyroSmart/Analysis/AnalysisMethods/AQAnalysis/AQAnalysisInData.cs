using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// Contains the information that the analysis method needs to analyze the non baseline corrected intensities.
    /// </summary>
    public class AQAnalysisInData : VarablePositionAnalysisMethodInData
    {
        /// <summary>
        /// Constructor for the inData for the AQAnalysisMethod.
        /// </summary>
        /// <param name="intensities">Intensities from the pyrogram (starting from IS-26).</param>
        /// <param name="timeStamps">Timestamps from the pyrogram (starting from IS-26).</param>
        /// <param name="dispMoments">Dispensationmoments for the analysis (starting from IS-26).</param>
        /// <param name="dispOrder">Dispensation order for the analysis (starting from IS-26).</param>
        /// <param name="sequenceToAnalyze">The sequence to analyze.</param>
        public AQAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, string sequenceToAnalyze)
            : base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze)
        {
        }
    }
}
