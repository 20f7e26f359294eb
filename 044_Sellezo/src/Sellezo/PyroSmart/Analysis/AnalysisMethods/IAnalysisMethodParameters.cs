namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
	public interface IAnalysisMethodParameters
	{
		/// <summary>
		/// Identifies the run the well belongs to; paired with WellNr to locate the data being
		/// analyzed.
		/// </summary>
		string RunName { get; set; }
		/// <summary>
		/// Number of the well (in the Q24Plate) being analyzed, starting with 1 in the upper left corner and going right.
		/// </summary>
		int WellNr { get; set; }
	}
}
