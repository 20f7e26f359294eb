/*
 * Carries the inputs for the methylation quality calculation. It extends the general quality input
 * with two things: the bisulfite treatment control flags, read from the methylation peak-usage
 * result, and a second theoretical histogram that includes the bisulfite controls. The base class
 * receives only the analyzed histogram, so code that needs the version with controls must read it
 * from this object. Both added values can be replaced after construction through their setters.
 */
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality
{
    /// <summary>
    /// Methylation calculate quality in data.
    /// </summary>
    public class MethCalculateQualityInData : AQCalculateQualityInData
    {
        #region Members

        private bool[] m_bisulfiteControls;
        private TheoreticalHistogram m_theoreticalHistogramInclBisulfiteControls;

        #endregion // Members

        #region Constructors
        /// <summary>
        /// Creates a new instance of class <c>MethCalulateQualityInData</c>.
        /// </summary>
        /// <param name="analysisInData">Analysis indata object.</param>
        /// <param name="computeScaleAndDropOffResult">Compute scale and drop off result object.</param>
        /// <param name="analyzedTheoreticalHistogram">Theoretical histogram.</param>
        /// <param name="determineUseOfPeaksResult">See <c>Determine use of peaks result.</c></param>
        /// <param name="theoreticalHistogramInclBisulfiteControls">Theoretical histogram including bisulfite controls</param>
        public MethCalculateQualityInData(IRunDataProvider analysisInData,
            TheoreticalHistogram analyzedTheoreticalHistogram, TheoreticalHistogram theoreticalHistogramInclBisulfiteControls, IFilteredPyrogramProvider filteredPyrogram, IPeakPropertiesProvider peakProperties,
            ComputeScaleAndDropOffResult computeScaleAndDropOffResult, MethDetermineUseOfPeaksResult determineUseOfPeaksResult)
            : base(analysisInData, analyzedTheoreticalHistogram, filteredPyrogram, peakProperties, computeScaleAndDropOffResult,
                determineUseOfPeaksResult)
        {
            // Takes the bisulfite control flags from the peak-usage result that also goes to the
            // base constructor. Nothing here copies the array, so later changes made through
            // either object show up in both.
            BisulfiteControls = determineUseOfPeaksResult.BisulfiteTreatmentControls;
            // Stored separately because the base class keeps only analyzedTheoreticalHistogram.
            // The two histograms can differ.
            TheoreticalHistogramInclBisulfiteControls = theoreticalHistogramInclBisulfiteControls;
        }
        #endregion

        #region Properties

        public bool[] BisulfiteControls
        {
            get { return m_bisulfiteControls; }
            set { m_bisulfiteControls = value; }
        }

        public TheoreticalHistogram TheoreticalHistogramInclBisulfiteControls
        {
            get { return m_theoreticalHistogramInclBisulfiteControls; }
            set { m_theoreticalHistogramInclBisulfiteControls = value; }
        }

        #endregion
    }
}
