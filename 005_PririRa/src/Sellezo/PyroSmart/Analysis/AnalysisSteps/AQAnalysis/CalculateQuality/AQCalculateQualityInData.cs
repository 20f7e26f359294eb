namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using Sellezo.PyroSmart.Analysis.Structures;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

	/// <summary>
	/// Holds the necessary data for the <see cref="VariablePositionCalculateQualityAnalysis.Calculate"/> 
	/// method.
	/// </summary>
    public class AQCalculateQualityInData :
        VariablePositionCalculateQualityInData
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="AQCalculateQualityInData"/> class.
        /// </summary>
        /// <param name="analysisInData">Run data.</param>
        /// <param name="analyzedTheoreticalHistogram">Analyzed theoretical histogram to determine
        /// quality from.</param>
        /// <param name="filteredPyrogram">Filtered pyrogram.</param>
        /// <param name="peakProperties">Peak properties.</param>
        /// <param name="computeScaleAndDropOffResult">Results from <see cref="ComputeScaleAndDropOff.ComputeScaleAndDropOffAnalysis"/>.</param>
        /// <param name="determineUseOfPeaksResult">Results from <see cref="DetermineUseOfPeaks.DetermineUseOfPeaksAnalysis"/>.</param>
        public AQCalculateQualityInData(
			IRunDataProvider analysisInData,
			TheoreticalHistogram analyzedTheoreticalHistogram,
			IFilteredPyrogramProvider filteredPyrogram,
			IPeakPropertiesProvider peakProperties,
			ComputeScaleAndDropOffResult computeScaleAndDropOffResult,
			DetermineUseOfPeaksResult determineUseOfPeaksResult )
            : base( analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties, computeScaleAndDropOffResult, determineUseOfPeaksResult )
        {
        }
	}
}
