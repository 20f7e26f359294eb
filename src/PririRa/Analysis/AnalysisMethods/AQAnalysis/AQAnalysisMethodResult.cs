using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Utils;


namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// Contains the results of the analysis.
    /// </summary>
    public class AQAnalysisMethodResult : VariablePositionAnalysisMethodResult, IAQAnalysisMethodResult, IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
    {
        private MeasureBaseLineResult m_measureBaseLineAnalysisResult = null;
        private PeakCharacterisationResult m_peakCharacterisationAnalysisResult = null;
        private ParseSequenceResult m_parseSequenceAnalysisResult = null;
        private CreateTheoreticalHistogramResult m_createTheoreticalHistogramResult = null;
        private DetermineUseOfPeaksResult m_determineUseOfPeaksResult = null;
        private CompensateTheoreticalHistogramResult m_compensateTheoreticalHistogramResult = null;
        private ComputeScaleAndDropOffResult m_computeScaleAndDropOffResult = null;
        private FrequencyCalculationResult m_frequencyCalculationResult = null;
        private AQCalculateQualityResult m_calculateQualityResult = null;


        /// <summary>
        /// Class defining the analysis of the AQ method result.
        /// </summary>
        public AQAnalysisMethodResult()
        {
        }

        #region Public properties

        /// <summary>
        /// Returns the result of the measure baseline step.
        /// </summary>
        public MeasureBaseLineResult MeasureBaseLineAnalysisResult
        {
            get { return m_measureBaseLineAnalysisResult; }
            set { m_measureBaseLineAnalysisResult = value; }
        }

        /// <summary>
        /// Returns the result of the peak characterisation step.
        /// </summary>
        public PeakCharacterisationResult PeakCharacterisationAnalysisResult
        {
            get { return m_peakCharacterisationAnalysisResult; }
            set { m_peakCharacterisationAnalysisResult = value; }
        }

        /// <summary>
        /// Returns the result of the parse sequence step.
        /// </summary>
        public ParseSequenceResult ParseSequenceAnalysisResult
        {
            get { return m_parseSequenceAnalysisResult; }
            set { m_parseSequenceAnalysisResult = value; }
        }

        /// <summary>
        /// Returns the result of the create theoretical histogram step.
        /// </summary>
        public CreateTheoreticalHistogramResult CreateTheoreticalHistogramResult
        {
            get { return m_createTheoreticalHistogramResult; }
            set { m_createTheoreticalHistogramResult = value; }
        }

        /// <summary>
        /// Returns the result of the compensate theoretical histogram step.
        /// </summary>
        public CompensateTheoreticalHistogramResult CompensateTheoreticalHistogramResult
        {
            get { return m_compensateTheoreticalHistogramResult; }
            set { m_compensateTheoreticalHistogramResult = value; }
        }

        /// <summary>
        /// Returns the result of the determine the use of peaks step.
        /// </summary>
        public DetermineUseOfPeaksResult DetermineUseOfPeaksResult
        {
            get { return m_determineUseOfPeaksResult; }
            set { m_determineUseOfPeaksResult = value; }
        }

        /// <summary>
        /// Returns the result of the compute scale and drop off step.
        /// </summary>
        public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult
        {
            get { return m_computeScaleAndDropOffResult; }
            set { m_computeScaleAndDropOffResult = value; }
        }

        /// <summary>
        /// Returns the result of the frequency calculation step.
        /// </summary>
        public FrequencyCalculationResult FrequencyCalculationResult
        {
            get { return m_frequencyCalculationResult; }
            set { m_frequencyCalculationResult = value; }
        }

        /// <summary>
        /// Returns the result of the calculate quality method.
        /// </summary>
        public AQCalculateQualityResult CalculateQualityResult
        {
            get 
            {
                return m_calculateQualityResult; }
            set { m_calculateQualityResult = value; }
        }

        #endregion

        /// <summary>
        /// Returns the site qualities for all polymorphisms in the order normal -> expected.
        /// </summary>
        /// <returns>List with Quality evaluations.</returns>
        public override List<Quality> GetSiteQualites()
        {

            List<Quality> polymorphismQualities = new List<Quality>();

            // The quality step's per-polymorphism qualities take precedence; the overall quality
            // only shapes them when it is set.
            if (m_calculateQualityResult != null)
            {
                if (m_overallQuality != null)
                {
                    polymorphismQualities = m_calculateQualityResult.GetPolymorphismQualities(m_overallQuality.Quality);
                }
                else
                {
                    polymorphismQualities = m_calculateQualityResult.GetPolymorphismQualities();
                }
            }
            else if (m_overallQuality != null && m_parseSequenceAnalysisResult != null)
            {
                foreach (SubSequence ss in m_parseSequenceAnalysisResult.ParsedS2A.SubSequences)
                {
                    if (ss is SNP)
                    {
                        polymorphismQualities.Add(m_overallQuality.Quality);
                    }
                }
            }
            return polymorphismQualities;
        }

        /// <summary>
        /// The quality of one polymorphism, in the order of GetSiteQualites; NA past the last.
        /// </summary>
        public Quality GetSiteQuality(int polyIdx)
        {
            List<Quality> qualities = GetSiteQualites();
            return polyIdx >= 0 && polyIdx < qualities.Count ? qualities[polyIdx] : Quality.NA;
        }

        /// <summary>
        /// Only out-of-phase regions carry their own result type; others report Auto.
        /// </summary>
        public override ResultType GetRegionResultType(int regionIdx)
        {
            if (m_calculateQualityResult != null && m_calculateQualityResult.TheoreticalHistogram.Regions.Count > regionIdx)
            {
                OutOfPhaseRegion region = m_calculateQualityResult.TheoreticalHistogram.Regions[regionIdx] as OutOfPhaseRegion;
                if (region != null)
                {
                    return region.ResultType;
                }
            }
            return ResultType.Auto;
        }

        /// <summary>
        /// Returns the result of the frequency at a specific polymorphism. polyIdx enumerates
        /// all polymorphisms in the method good case (Pos0) then polymorphism alternative 1 (Pos1).
        /// If no result exists on the polymorphism an empty FrequencyResult is returned.
        /// </summary>
        /// <param name="polyIdx">Polymorphism to return the analysis result for.</param>
        /// <returns>The frequency analysis result.</returns>
        public PolymorphismAnalysisResult GetSiteResult(int polyIdx)
        {
            // Polymorphisms are counted across all regions in histogram order, so polyIdx is a
            // running index over the whole sequence, not an index within a region.
            int polymorphismIdx = 0;

            if (m_frequencyCalculationResult != null)
            {
                foreach (SequenceRegion sr in m_frequencyCalculationResult.TheoreticalHistogram.Regions)
                {
                    foreach (SubSequence ss in sr.Sequence.SubSequences)
                    {
                        if (ss is Polymorphism)
                        {
                            // A matching polymorphism without a result does not stop the search;
                            // later ones can no longer match, so the loop ends with an empty
                            // result.
                            if (polymorphismIdx == polyIdx)
                            {
                                if (((Polymorphism)ss).AnalysisResult != null)
                                {
                                    return ((Polymorphism)ss).AnalysisResult;
                                }
                            }
                            polymorphismIdx++;
                        }
                    }
                }
            }
            // A fresh, empty result is returned rather than null, so callers can read it without a
            // null check.
            return new PolymorphismAnalysisResult();
        }

        /// <summary>
        /// Returns the number of defined regions in the theoretical histogram.
        /// </summary>
        /// <returns>Number of valid regions.</returns>
        public int GetNrOfRegions()
        {
            // Regions are counted up to the first undefined region; regions after it are never
            // counted. For example, regions Defined, Defined, Undefined, Defined give 2.
            int regionIdx = 0;
            if (m_createTheoreticalHistogramResult != null)
            {
                foreach (SequenceRegion sr in m_createTheoreticalHistogramResult.TheoreticalHistogram.Regions)
                {
                    if (sr is UnDefinedRegion)
                    {
                        return regionIdx;
                    }
                    regionIdx++;
                }
            }
            return regionIdx;
        }

        /// <summary>
        /// Returns the compensated theoretical Intensities for the given region. The
        /// compensated intensities are used the coming analysis.
        /// </summary>
        /// <param name="regionIdx">Requested region.</param>
        /// <returns>Compensated Intensities.</returns>
        public Decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx)
        {
            if (m_compensateTheoreticalHistogramResult != null && 
                m_compensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram.Regions.Count > regionIdx &&
                m_frequencyCalculationResult != null)
            {
                // The guard checks the region count of the compensate step's histogram, but the
                // region is read from the frequency calculation step's histogram, so that result
                // must also be set and hold at least as many regions.
                SequenceRegion sr = (SequenceRegion)m_frequencyCalculationResult.TheoreticalHistogram.Regions[regionIdx];
                Decimal[] compTheoIntensities = new Decimal[sr.Length];
                TheoreticalAlternative bestTheoRegionResult = null;

                // When a region holds several AQ region results, the last one in the list wins,
                // because each match overwrites the previous one.
                foreach (IRegionResult rr in sr.RegionResults)
                {
                    if (rr is AQRegionResult)
                    {
                        bestTheoRegionResult = rr.NormalizedResultCombination;
                    }
                }

                // In-phase regions, and regions without an AQ result, fall back to the compensated
                // intensities from the scale and drop-off step, one value per dispensation.
                if (sr is InPhaseRegion || bestTheoRegionResult == null)
                {
                    int compcI = 0;
                    // This fills the array in dispensation order and relies on the region having
                    // no more dispensations than sr.Length, or the write past the end throws.
                    foreach (SequenceDispensation sn in m_computeScaleAndDropOffResult.CompensatedTheoreticalHistogram.Regions[regionIdx])
                    {
                        compTheoIntensities[compcI] = (Decimal)sn.GetCompensatedIntensity();
                        compcI++;
                    }
                }
                else
                {
                    // Only the first Length entries are filled from the best alternative; any
                    // remaining slots up to sr.Length stay at zero.
                    for (int i = 0; i < bestTheoRegionResult.Length; i++)
                    {
                        compTheoIntensities[i] = (Decimal)bestTheoRegionResult.GetIntensity(i);
                    }
                }
                return compTheoIntensities;
            }
            // An empty array, not null, is returned when the compensate step has no result or the
            // index is past its last region.
            return new Decimal[0];
        }

        /// <summary>
        /// Returns the analysis result of the region. A parse gap region will only return the 
        /// quality, warnings and errors.
        /// </summary>
        /// <param name="regionIdx">Requested region.</param>
        /// <returns>Region analysis result.</returns>
        public PolymorphismAnalysisResult GetRegionAnalysisResult(int regionIdx)
        {
            int subRegionIdx = 0;
            if (m_calculateQualityResult != null)
            {
                foreach (SequenceRegion sr in m_calculateQualityResult.TheoreticalHistogram.Regions)
                {
                    // regionIdx counts every region, complete or not, so an index that lands on an
                    // incomplete region returns null.
                    if (sr.IsComplete && subRegionIdx == regionIdx)
                    {
                        foreach (SubSequence ss in sr.Sequence.SubSequences)
                        {
                            Polymorphism poly = ss as Polymorphism;
                            if (poly != null)
                            {
                                // Only the first polymorphism of the region is reported; any later
                                // ones in the same region are ignored.
                                return poly.AnalysisResult;
                            }
                        }
                        return null;
                    }
                    subRegionIdx++;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the result of the frequency at a specific polymorphism. polyIdx enumerates
        /// all polymorphisms in the method good case (Pos0) then polymorphism alternative 1 (Pos1).
        /// If no result exists on the polymorphism an empty FrequencyResult is returned.
        /// </summary>
        /// <param name="polyIdx">Polymorphism to return the frequencyResult for.</param>
        /// <returns>The frequency result.</returns>
        public FrequencyResult GetSiteFrequencyResult(int polyIdx)
        {
            int polymorphismIdx = 0;

            if (m_frequencyCalculationResult != null)
            {
                foreach (SequenceRegion sr in m_frequencyCalculationResult.TheoreticalHistogram.Regions)
                {
                    foreach (SubSequence ss in sr.Sequence.SubSequences)
                    {
                        if (ss is Polymorphism)
                        {
                            if (polymorphismIdx == polyIdx)
                            {
                                // Only AQ analysis results carry a frequency result; other result
                                // types fall through to the empty FrequencyResult.
                                if (((Polymorphism)ss).AnalysisResult != null && ((Polymorphism)ss).AnalysisResult is AQAnalysisResult)
                                {
                                    return ((AQAnalysisResult)((Polymorphism)ss).AnalysisResult).FrequencyResult;
                                }
                            }
                            polymorphismIdx++;
                        }
                    }
                }
            }
            return new FrequencyResult();
        }

        /// <summary>
        /// Returns a list of all polymorphisms (including undefined polymorphisms) for which a Frequency analysis
        /// result exists.
        /// </summary>
        /// <returns>List of polymorphism indices.</returns>
        public List<int> GetAnalyzedSNPIndices()
        {
            List<int> analyzedSNPs = new List<int>();
            if (m_frequencyCalculationResult != null)
            {
                // The index keeps counting polymorphisms without a result, so the returned indices
                // match those used by GetSiteResult and GetSiteFrequencyResult.
                int polymorphismIdx = 0;
                foreach (SequenceRegion sr in m_frequencyCalculationResult.TheoreticalHistogram.Regions)
                {
                    foreach (SubSequence ss in sr.Sequence.SubSequences)
                    {
                        if (ss is Polymorphism)
                        {
                            if (((Polymorphism)ss).AnalysisResult != null)
                            {
                                analyzedSNPs.Add(polymorphismIdx);
                            }
                            polymorphismIdx++;
                        }
                    }
                }
            }
            return analyzedSNPs;
        }

        /// <summary>
        /// The unmodified signal values from peak characterisation, or null when that step has not
        /// run.
        /// </summary>
        public Double[] SignalValues
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.UnModifiedSignalValues.GetIntensities();
                }
                return null;
            }

        }

        public Double[] PeakAreas
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.PeakAreas.GetIntensities();
                }
                return null;
            }

        }

        public Double[] PeakWidths
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.PeakWidths.GetIntensities();
                }
                return null;
            }

        }

        public Double[] SignalToNoise
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.SignalToNoiseValues.GetIntensities();
                }
                return null;
            }

        }

        /// <summary>
        /// Baseline offsets come from the measure baseline step and are null when that step has no
        /// result.
        /// </summary>
        public Double[] BaselineOffset
        {
            get
            {
                if (m_measureBaseLineAnalysisResult != null)
                {
                    return m_measureBaseLineAnalysisResult.OffsetValues.GetIntensities();
                }
                return null;
            }

        }

        /// <summary>
        /// NaN, not zero, marks a missing baseline result, so callers must test with Double.IsNaN.
        /// </summary>
        public double ESNoise
        {
            get
            {
                if (m_measureBaseLineAnalysisResult != null)
                {
                    return m_measureBaseLineAnalysisResult.RmsESValue;
                }
                return Double.NaN;
            }

        }

        /// <summary>
        /// The reagent peak measures all return NaN when the peak characterisation step has no
        /// result.
        /// </summary>
        public double ReagentPeakHeight
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.ReagentPeakHeight;
                }
                return Double.NaN;
            }

        }

        public double ReagentPeakWidth
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.ReagentPeakWidth;
                }
                return Double.NaN;
            }

        }

        public double ReagentPeakArea
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.ReagentPeakArea;
                }
                return Double.NaN;
            }

        }

        public double ReagentPeakSignalToNoise
        {
            get
            {
                if (m_peakCharacterisationAnalysisResult != null)
                {
                    return m_peakCharacterisationAnalysisResult.ReagentPeakSignalToNoise;
                }
                return Double.NaN;
            }

        }

        /// <summary>
        /// The explicit interface members pass straight through to the base class implementations.
        /// </summary>
        List<Warning> IAQAnalysisMethodResult.GetOverallWarnings()
        {
            return base.GetOverallWarnings();
        }

        Quality IAQAnalysisMethodResult.GetTotalQuality(int a, int b)
        {
            return base.GetTotalQuality(a, b);
        }

        Version IAnalysisMethodResult.AnalysisMethodVersion
        {
            get
            {
                return base.AnalysisMethodVersion;
            }
            set
            {
                base.AnalysisMethodVersion = value;
            }
        }

        /// <summary>
        /// Property to keep track of what method generated the result.
        /// </summary>
        string IAnalysisMethodResult.AnalysisMethodName
        {
            get
            {
                return base.AnalysisMethodName;
            }
            set
            {
                base.AnalysisMethodName = value;
            }
        }
    }
}
