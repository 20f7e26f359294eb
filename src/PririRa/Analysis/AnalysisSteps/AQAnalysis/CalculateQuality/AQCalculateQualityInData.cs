/*
 * Derives from VariablePositionCalculateQualityInData without adding members, and only forwards
 * the run data, the analyzed theoretical histogram, the filtered pyrogram, the peak properties and
 * the results of the scale/drop-off and use-of-peaks steps to the base class.
 */
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    /// <summary>
    /// Data type containing input and setting functionality for the 
    /// Calculate Quality step in the automated quantification mode
    /// </summary>
    public class AQCalculateQualityInData : VariablePositionCalculateQualityInData
    {
        /// <summary>
        /// Passes every argument unchanged and in the same order to the base constructor, so any
        /// checks or storage of these inputs happen there.
        /// </summary>
        public AQCalculateQualityInData(IRunDataProvider analysisInData, TheoreticalHistogram analyzedTheoreticalHistogram, 
                                        IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties, 
                                        ComputeScaleAndDropOffResult computeScaleAndDropOffResult, 
                                        DetermineUseOfPeaksResult determineUseOfPeaksResult):
            base(analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties,
                 computeScaleAndDropOffResult, determineUseOfPeaksResult)
        {
        }
    }
}
