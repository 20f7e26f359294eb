namespace Sellezo.PyroSmart.Analysis.AnalysisMethods
{
	/// <summary>
	/// Results of characterising one pyrogram: per-peak arrays for correct peaks plus reagent peak
	/// figures.
	/// </summary>
	public interface IPyrogramCharacterisationMethodResult : IAnalysisMethodResult
	{
		#region Integration

		/// <summary>
		/// Signal values of correct peaks
		/// </summary>
		double[] SignalValues { get; }

		/// <summary>
		/// Peak areas underneath correct peaks
		/// </summary>
		double[] PeakAreas { get; }

		/// <summary>
		/// Peak width of correct peaks measured at 1/e of their height
		/// </summary>
		double[] PeakWidths { get; }

		/// <summary>
		/// Calculated Signal to Noise ratio of correct peaks
		/// </summary>
		double[] SignalToNoise { get; }

		/// <summary>
		/// Baseline offsets for correct peaks: the signal at the center of the peak minus the height of the peak
		/// </summary>
		double[] BaselineOffset { get; }

		/// <summary>
		/// Estimated noise level of spectrum
		/// </summary>
		double ESNoise { get; }

		#endregion 

		#region Reagent Peak

		/// <summary>
		/// Heigth of the reagent peak
		/// </summary>
		double ReagentPeakHeight { get; }

		/// <summary>
		/// Width of the reagent peak
		/// </summary>
		double ReagentPeakWidth { get; }

		/// <summary>
		/// Area of the reagent peak
		/// </summary>
		double ReagentPeakArea { get; }

		/// <summary>
		/// Signal to noise calculation for the reagent peak
		/// Height of reagent peak / noise level of spectrum
		/// </summary>
		double ReagentPeakSignalToNoise { get; }

		#endregion
	}
}
