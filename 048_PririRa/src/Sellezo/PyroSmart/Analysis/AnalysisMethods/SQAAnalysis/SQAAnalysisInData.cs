namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
	/// <summary>
	/// Class definition for In Data
	/// </summary>
	public class SQAAnalysisInData : AnalysisInData
	{
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="intensities">Intensity values</param>
		/// <param name="timeStamps">time stamps</param>
		public SQAAnalysisInData(double[] intensities, int[] timeStamps, int[] dispMoments, string dispOrder)
			: base(intensities, timeStamps, dispMoments, dispOrder)
		{
		}
	}
}
