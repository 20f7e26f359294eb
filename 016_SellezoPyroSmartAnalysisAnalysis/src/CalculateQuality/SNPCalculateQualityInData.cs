namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality
{
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
	using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
	using Sellezo.PyroSmart.Analysis.Structures;

	/// <summary>
	/// SNP calculate quality analysis indata class
	/// </summary>
	public class SNPCalculateQualityInData : VariablePositionCalculateQualityInData
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="analysisInData">The run data</param>
		/// <param name="analyzedTheoreticalHistogram">The analyzed theoretical histogram</param>
		/// <param name="filteredPyrogram">The filtered pyrogram</param>
		/// <param name="peakProperties">The peak properties</param>
		/// <param name="computeScaleAndDropOffResult">The result of the scale and drop-off computation</param>
		/// <param name="determineUseOfPeaksResult">The result of the determination of peak use</param>
		public SNPCalculateQualityInData( IRunDataProvider analysisInData, TheoreticalHistogram analyzedTheoreticalHistogram, IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties, ComputeScaleAndDropOffResult computeScaleAndDropOffResult, DetermineUseOfPeaksResult determineUseOfPeaksResult )
			: base( analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties, computeScaleAndDropOffResult, determineUseOfPeaksResult )
		{ }
	}
}
