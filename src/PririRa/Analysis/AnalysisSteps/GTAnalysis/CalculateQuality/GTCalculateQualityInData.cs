namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
    using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
    using PririRa.Analysis.Structures;

    /// <summary>
    /// Contains Data needed for calculating the quality.
    /// </summary>
    public class GTCalculateQualityInData : VariablePositionCalculateQualityInData
    {
        #region constructor

        /// <summary>
        /// Inits a new instance of the CalculateQualityInData class.
        /// </summary>
        public GTCalculateQualityInData(
            IRunDataProvider analysisInData, 
            TheoreticalHistogram analyzedTheoreticalHistogram, 
            IFilteredPyrogramProvider filteredPyrogram, 
            IPeakPropertiesProvider peakProperties,
            ComputeScaleAndDropOffResult computeScaleAndDropOffResult, 
            DetermineUseOfPeaksResult determineUseOfPeaksResult)
            : base(analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties,
                        computeScaleAndDropOffResult, determineUseOfPeaksResult)
        {
        }
        #endregion construtor
    }
}
