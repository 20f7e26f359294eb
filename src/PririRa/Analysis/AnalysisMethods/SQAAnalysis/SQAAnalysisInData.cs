using PririRa.Analysis;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
    ///<summary>
    ///This class defines the SQAAnalysisInData-Class, which holds the input data for the analysis of a single pyrogram.
    ///</summary>
    public class SQAAnalysisInData : AnalysisInData
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SQAAnalysisInData class.
        /// </summary>
        /// <param name="intensities">Signal values</param>
        /// <param name="timeStamps">The timestamps of the measured signal values</param>
        /// <param name="dispMoments">The dispensation moments of the measured signal values</param>
        /// <param name="dispOrder">The dispensation order</param>
        public SQAAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder) : base(intensities, timeStamps, dispMoments, dispOrder)
        {
        }

        #endregion


    }
}
