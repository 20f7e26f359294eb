namespace PririRa.Analysis.AnalysisSteps.PeakStatistics
{
	/// <summary>
	/// Summary description for PeakStatisticsParameters.
	/// </summary>
	public class PeakStatisticsParameters : IAnalysisStepParameters
	{
		/// <summary>
		/// Run name and well number are written as the first two columns of every statistics row.
		/// </summary>
		private string aRunName;
		private int aWellNr;
		/// <summary>
		/// Multiplier applied to signals at 'A' dispensations before any ratio is formed. A value
		/// of 1 leaves them unchanged.
		/// </summary>
		private double aPeakAdjustmentFactor;

		/// <summary>
		/// Constructor with parameters
		/// </summary>
		/// <param name="runName">The name of the Run</param>
		/// <param name="wellNr">The well Nr</param>
		/// <param name="aPeakAdjustmentFactor">The peak adjustment factor</param>
		public PeakStatisticsParameters(string runName, int wellNr, double aPeakAdjustmentFactor)
		{
			this.aRunName = string.Empty;
			// The run name is stored as passed, so a null name is kept as null.
			this.aRunName = runName;
			this.aWellNr = wellNr;
			this.aPeakAdjustmentFactor = aPeakAdjustmentFactor;
		}

		/// <summary>
		/// Run name
		/// </summary>
		public string RunName
		{
			get
			{
				return aRunName;
			}
			set
			{
				aRunName = value;
			}
		}

		/// <summary>
		/// The Well Nr, zero based
		/// </summary>
		public int WellNr
		{
			get
			{
				return aWellNr;
			}
			set
			{
				aWellNr = value;
			}
		}

		/// <summary>
		/// The A-Peak adjustment factor
		/// </summary>
		public double APeakAdjustmentFactor
		{
			get
			{
				return aPeakAdjustmentFactor;
			}
			set
			{
				aPeakAdjustmentFactor = value;
			}
		}
	}
}
