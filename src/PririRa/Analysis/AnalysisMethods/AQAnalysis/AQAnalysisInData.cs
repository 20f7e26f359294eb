using PririRa.Analysis.Structures;
using PririRa.Exceptions;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// The input data structure used to transmit data to the AQAnalysisMethod.
    /// </summary>
    /// Exceptions: None
    /// 
    /// Requirements: None
    /// 
    public class AQAnalysisInData : VarablePositionAnalysisMethodInData
    {
        #region "Constructors"

        /// <summary>
        /// Constructor for AQAnalysisInData.
        /// 
        /// <param name="intensities">            The intensities. </param>
        /// <param name="timeStamps">             The time stamps. </param>
        /// <param name="dispMoments">            The disp moments. </param>
        /// <param name="dispOrder">              Order of the disp. </param>
        /// <param name="sequenceToAnalyze">      The sequence to analyze. </param>
        /// </summary>
        /// Exceptions: None
        /// 
        /// Requirements: None
        /// 
        public AQAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, Sequence sequenceToAnalyze) :
            base(intensities, timeStamps, dispMoments, dispOrder, sequenceToAnalyze)
        {
        }

		/// <summary>
		/// Constructor for AQAnalysisInData.
		/// 
		/// <param name="intensities">            The intensities. </param>
		/// <param name="timeStamps">             The time stamps. </param>
		/// <param name="dispMoments">            The disp moments. </param>
		/// <param name="dispOrder">              Order of the disp. </param>
		/// <param name="multiShotDispensationOrder">    The multi-shot dispensation order used by nucleosil 1X and 2X QSM files.</param>
		/// <param name="sequenceToAnalyze">      The sequence to analyze. </param>
		/// </summary>
		/// Exceptions: None
		/// 
		/// Requirements: None
		/// 
		public AQAnalysisInData( double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder, string multiShotDispensationOrder, Sequence sequenceToAnalyze ) :
			base( intensities, timeStamps, dispMoments, dispOrder, multiShotDispensationOrder, sequenceToAnalyze )
		{
		}

        #endregion
    }
}
