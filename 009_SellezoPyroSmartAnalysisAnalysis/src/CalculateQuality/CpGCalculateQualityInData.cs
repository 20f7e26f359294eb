/*
 * Extends the AQ quality inputs with per-dispensation bisulfite control flags taken from the CpG
 * use-of-peaks result. The quality analysis indexes these flags by dispensation global position to
 * choose which signals to check against the conversion limits.
 */
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    public class CpGCalculateQualityInData : Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality.AQCalculateQualityInData
    {
        private bool[] m_bisulfiteControls;

        public CpGCalculateQualityInData(
            IRunDataProvider analysisInData,
            TheoreticalHistogram analyzedTheoreticalHistogram,
            IFilteredPyrogramProvider filteredPyrogram,
            IPeakPropertiesProvider peakProperties,
            AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffResult computeScaleAndDropOffResult,
            AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks.CpGDetermineUseOfPeaksResult determineUseOfPeaksResult)
            : base(analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties, computeScaleAndDropOffResult, determineUseOfPeaksResult)
        {
            // Stores the array reference itself rather than a copy, so a later change through
            // either object is seen by both.
            this.m_bisulfiteControls = determineUseOfPeaksResult.BisulfiteTreatmentControls;
        }

        public bool[] BisulfiteControls
        {
            get
            {
                return this.m_bisulfiteControls;
            }
            set
            {
                this.m_bisulfiteControls = value;
            }
        }

    }
}
