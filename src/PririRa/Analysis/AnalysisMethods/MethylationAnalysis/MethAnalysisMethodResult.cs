/*
 * Holds the results of each step of a methylation analysis and answers per-site and per-region
 * queries from them. Each step result is stored by its own property and stays null until the
 * caller assigns it, so every query checks the results it needs and falls back to an empty list,
 * zero, NaN, null or a default value. Site queries number the Polymorphism subsequences of all
 * regions together, in region order and then in sequence order. Region queries index the region
 * list of the relevant theoretical histogram directly.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    /// <summary>
    /// Methylation result object that also exposes pyrogram characterisation values and the common
    /// analysis-method name and version through explicit interface members.
    /// </summary>
    public class MethAnalysisMethodResult : VariablePositionAnalysisMethodResult, IMethAnalysisMethodResult, IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
    {
        /// <summary>
        /// Each field holds one step's result, set only through its property; any of them may be
        /// null, so every reader below checks before use.
        /// </summary>
        private MeasureBaseLineResult m_measureBaseLineResult;
        private PeakCharacterisationResult m_peakCharacterisationResult;
        private AdjustPeaksResult m_adjustPeaksResult;
        private ParseSequenceResult m_parseSequenceResult;
        private CreateTheoreticalHistogramResult m_createTheoreticalHistogramResult;
        private MethDetermineUseOfPeaksResult m_determineUseOfPeaksResult;
        private CompensateTheoreticalHistogramResult m_compensateTheoreticalHistogramResult;
        private ComputeScaleAndDropOffResult m_computeScaleAndDropOffResult;
        private MethylationCalculationResult m_methylationCalculationResult;
        private MethCalculateQualityResult m_calculateQualityResult;

        /// <summary>
        /// Leaves every step result null; the results are filled in later through the setters.
        /// </summary>
        public MethAnalysisMethodResult()
        {
        }

        /// <summary>
        /// The step-result properties are plain get/set pairs with no validation, so assigning null
        /// is allowed and simply disables the queries that depend on that step.
        /// </summary>
        public MeasureBaseLineResult MeasureBaseLineAnalysisResult
        {
            get { return m_measureBaseLineResult; }
            set { m_measureBaseLineResult = value; }
        }

        public PeakCharacterisationResult PeakCharacterisationAnalysisResult
        {
            get { return m_peakCharacterisationResult; }
            set { m_peakCharacterisationResult = value; }
        }

        public AdjustPeaksResult AdjustPeaksResult
        {
            get { return m_adjustPeaksResult; }
            set { m_adjustPeaksResult = value; }
        }

        public ParseSequenceResult ParseSequenceAnalysisResult
        {
            get { return m_parseSequenceResult; }
            set { m_parseSequenceResult = value; }
        }

        public CreateTheoreticalHistogramResult CreateTheoreticalHistogramResult
        {
            get { return m_createTheoreticalHistogramResult; }
            set { m_createTheoreticalHistogramResult = value; }
        }

        public CompensateTheoreticalHistogramResult CompensateTheoreticalHistogramResult
        {
            get { return m_compensateTheoreticalHistogramResult; }
            set { m_compensateTheoreticalHistogramResult = value; }
        }

        public MethDetermineUseOfPeaksResult DetermineUseOfPeaksResult
        {
            get { return m_determineUseOfPeaksResult; }
            set { m_determineUseOfPeaksResult = value; }
        }

        public ComputeScaleAndDropOffResult ComputeScaleAndDropOffResult
        {
            get { return m_computeScaleAndDropOffResult; }
            set { m_computeScaleAndDropOffResult = value; }
        }

        public MethylationCalculationResult MethylationCalculationResult
        {
            get { return m_methylationCalculationResult; }
            set { m_methylationCalculationResult = value; }
        }

        public MethCalculateQualityResult CalculateQualityResult
        {
            get { return m_calculateQualityResult; }
            set { m_calculateQualityResult = value; }
        }

        /// <summary>
        /// Builds the list from the best source available: per-site qualities from the quality
        /// step, else the overall quality repeated per CpG, else an empty list.
        /// </summary>
        public override List<Quality> GetSiteQualites()
        {
            List<Quality> qualities = new List<Quality>();
            if (CalculateQualityResult != null)
            {
                // When an overall quality exists it is handed to the quality step, which can take
                // it into account; otherwise the parameterless overload is used.
                if (m_overallQuality != null)
                {
                    qualities = CalculateQualityResult.GetMethylationSiteQualites(m_overallQuality.Quality);
                }
                else
                {
                    qualities = CalculateQualityResult.GetMethylationSiteQualites();
                }
            }
            else if (m_overallQuality != null && ParseSequenceAnalysisResult != null)
            {
                // Fallback when the quality step did not run: one copy of m_overallQuality per CpG
                // in the parsed sequence, so three CpGs give three equal entries.
                foreach (SubSequence subSequence in ParseSequenceAnalysisResult.ParsedS2A.SubSequences)
                {
                    if (subSequence is CpG)
                    {
                        qualities.Add(m_overallQuality.Quality);
                    }
                }
            }
            return qualities;
        }

        /// <summary>
        /// The quality of one methylation site, in the order of GetSiteQualites; NA past the last.
        /// </summary>
        public Quality GetSiteQuality(int polyIdx)
        {
            // The whole list is rebuilt on every call, so looping over sites with this method
            // repeats the work each time.
            List<Quality> qualities = GetSiteQualites();
            // A negative index also yields NA instead of throwing.
            return polyIdx >= 0 && polyIdx < qualities.Count ? qualities[polyIdx] : Quality.NA;
        }

        /// <summary>
        /// Returns the stored result type only for an out-of-phase region within range; in-phase
        /// regions, indices past the end and a missing calculation step all give Auto.
        /// </summary>
        public override ResultType GetRegionResultType(int regionIdx)
        {
            if (m_methylationCalculationResult != null && m_methylationCalculationResult.TheoreticalHistogram.Regions.Count > regionIdx)
            {
                OutOfPhaseRegion outOfPhaseTheo = m_methylationCalculationResult.TheoreticalHistogram.Regions[regionIdx] as OutOfPhaseRegion;
                if (outOfPhaseTheo != null)
                {
                    return outOfPhaseTheo.ResultType;
                }
            }
            return ResultType.Auto;
        }

        /// <summary>
        /// Finds the polyIdx-th Polymorphism across all regions, counting every polymorphism
        /// whether or not it has a result.
        /// </summary>
        public PolymorphismAnalysisResult GetSiteResult(int polyIdx)
        {
            if (m_methylationCalculationResult != null)
            {
                // Global counter: if region 0 holds two polymorphisms and region 1 holds one,
                // polyIdx 2 is the first polymorphism of region 1.
                int curPolyIdx = 0;
                foreach (SequenceRegion seqRegion in m_methylationCalculationResult.TheoreticalHistogram.Regions)
                {
                    foreach (SubSequence subSeq in seqRegion.Sequence.SubSequences)
                    {
                        if (subSeq is Polymorphism)
                        {
                            // A matching site without an AnalysisResult is passed over, and the
                            // counter moves past it, so no later site can match.
                            if (curPolyIdx == polyIdx && ((Polymorphism)subSeq).AnalysisResult != null)
                            {
                                return ((Polymorphism)subSeq).AnalysisResult;
                            }
                            curPolyIdx++;
                        }
                    }
                }
            }
            // A fresh default result stands for no calculation step, an index out of range or a
            // site without a result.
            return new PolymorphismAnalysisResult();
        }

        /// <summary>
        /// Returns the warnings of the first polymorphism that has a result in the region at
        /// regionIdx, read from the quality step's histogram.
        /// </summary>
        public List<Warning> GetRegionWarnings(int regionIdx)
        {
            if (m_calculateQualityResult != null)
            {
                int curRegionCount = 0;
                foreach (SequenceRegion region in m_calculateQualityResult.TheoreticalHistogram.Regions)
                {
                    // The counter advances for every region, complete or not, so regionIdx is a
                    // plain position in the list; an incomplete region at that position yields no
                    // warnings.
                    if (region.IsComplete && curRegionCount == regionIdx)
                    {
                        foreach (SubSequence subSeq in region.Sequence.SubSequences)
                        {
                            if (subSeq is Polymorphism && ((Polymorphism)subSeq).AnalysisResult != null)
                            {
                                return ((Polymorphism)subSeq).AnalysisResult.Quality.Warnings;
                            }
                        }
                    }
                    curRegionCount++;
                }
            }
            // An empty list covers no quality step, an index out of range and a region with no
            // analysed polymorphism.
            return new List<Warning>();
        }

        /// <summary>
        /// Uses the same global site numbering as GetSiteResult and returns the methylation level
        /// of that site.
        /// </summary>
        public decimal GetSiteMethylation(int polyIdx)
        {
            if (m_methylationCalculationResult != null)
            {
                int curPolyIdx = 0;
                foreach (SequenceRegion seqRegion in m_methylationCalculationResult.TheoreticalHistogram.Regions)
                {
                    foreach (SubSequence subSeq in seqRegion.Sequence.SubSequences)
                    {
                        if (subSeq is Polymorphism)
                        {
                            // Only a site whose result is a MethAnalysisResult gives a level; any
                            // other result counts as no match.
                            if (curPolyIdx == polyIdx && ((Polymorphism)subSeq).AnalysisResult != null && ((Polymorphism)subSeq).AnalysisResult is MethAnalysisResult)
                            {
                                return ((MethAnalysisResult)((CpN)subSeq).AnalysisResult).MethylationLevel;
                            }
                            curPolyIdx++;
                        }
                    }
                }
            }
            // Zero is returned for missing data as well, so callers cannot tell it apart from a
            // measured level of zero.
            return 0;
        }

        /// <summary>
        /// Lists the global indices of sites that carry a result; with sites 0 to 3 where only site
        /// 2 has none, the list is 0, 1, 3.
        /// </summary>
        public List<int> GetAnalyzedMethylationSiteIndices()
        {
            List<int> siteIndices = new List<int>();
            if (m_methylationCalculationResult != null)
            {
                int curPolyIdx = 0;
                foreach (SequenceRegion seqRegion in m_methylationCalculationResult.TheoreticalHistogram.Regions)
                {
                    foreach (SubSequence subSeq in seqRegion.Sequence.SubSequences)
                    {
                        if (subSeq is Polymorphism)
                        {
                            if (((Polymorphism)subSeq).AnalysisResult != null)
                            {
                                siteIndices.Add(curPolyIdx);
                            }
                            curPolyIdx++;
                        }
                    }
                }
            }
            return siteIndices;
        }

        /// <summary>
        /// Counts the regions of the created theoretical histogram that come before the first
        /// UnDefinedRegion.
        /// </summary>
        public int GetNrOfRegions()
        {
            int curRegionIdx = 0;
            if (CreateTheoreticalHistogramResult != null)
            {
                foreach (SequenceRegion region in CreateTheoreticalHistogramResult.TheoreticalHistogram.Regions)
                {
                    if (region is UnDefinedRegion)
                    {
                        // With regions InPhase, OutOfPhase, UnDefined, InPhase the loop stops at
                        // the third and returns 2, so later regions are never counted.
                        return curRegionIdx;
                    }
                    curRegionIdx++;
                }
            }
            return curRegionIdx;
        }

        /// <summary>
        /// Returns the expected peak heights of one region, taken either from the scale and
        /// drop-off step or from the normalized result combination of the region.
        /// </summary>
        public decimal[] GetRegionCompensatedTheoreticalHistograms(int regionIdx)
        {
            // The region must exist both in the compensated histogram and in the methylation
            // calculation's histogram; otherwise an empty array is returned.
            if (m_compensateTheoreticalHistogramResult != null && m_compensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram.Regions.Count > regionIdx
                && m_methylationCalculationResult != null && m_methylationCalculationResult.TheoreticalHistogram.Regions.Count > regionIdx)
            {
                // The region from the methylation calculation sets the array length and decides
                // which source supplies the values.
                SequenceRegion seqReg = (SequenceRegion)m_methylationCalculationResult.TheoreticalHistogram.Regions[regionIdx];
                decimal[] peaks = new decimal[seqReg.Length];
                TheoreticalAlternative alternative = null;
                // If several VariablePositionRegionResult entries exist, the last one's
                // combination is used.
                foreach (IRegionResult regionResult in seqReg.RegionResults)
                {
                    if (regionResult is VariablePositionRegionResult)
                    {
                        alternative = regionResult.NormalizedResultCombination;
                    }
                }
                // In-phase regions, and regions without a combination, use the intensities of the
                // scale and drop-off step.
                if (seqReg is InPhaseRegion || alternative == null)
                {
                    // Without that step, or when it has too few regions, the result is an empty
                    // array rather than a zero-filled one.
                    if (m_computeScaleAndDropOffResult == null || m_computeScaleAndDropOffResult.CompensatedTheoreticalHistogram.Regions.Count <= regionIdx)
                    {
                        return new decimal[0];
                    }
                    int curPeak = 0;
                    // Dispensations are copied in enumeration order into the peaks array sized
                    // from the region length.
                    foreach (SequenceDispensation disp in m_computeScaleAndDropOffResult.CompensatedTheoreticalHistogram.Regions[regionIdx])
                    {
                        peaks[curPeak] = (decimal)disp.GetCompensatedIntensity();
                        curPeak++;
                    }
                }
                else
                {
                    // Out-of-phase regions copy the alternative's intensities one per position;
                    // entries past the alternative's length stay zero.
                    for (int i = 0; i < alternative.Length; i++)
                    {
                        peaks[i] = (decimal)alternative.GetIntensity(i);
                    }
                }
                return peaks;
            }
            // Empty when either histogram lacks the region or a step result is missing.
            return new decimal[0];
        }

        /// <summary>
        /// These pyrogram arrays come straight from the characterisation and baseline steps and are
        /// null while the needed step result is unset.
        /// </summary>
        public double[] SignalValues
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.UnModifiedSignalValues.GetIntensities() : null; }
        }

        public double[] PeakAreas
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.PeakAreas.GetIntensities() : null; }
        }

        public double[] PeakWidths
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.PeakWidths.GetIntensities() : null; }
        }

        public double[] SignalToNoise
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.SignalToNoiseValues.GetIntensities() : null; }
        }

        public double[] BaselineOffset
        {
            get { return m_measureBaseLineResult != null ? m_measureBaseLineResult.OffsetValues.GetIntensities() : null; }
        }

        /// <summary>
        /// Needs both the peak characterisation and the baseline result, even though the value is
        /// read only from the baseline result; if either is missing the value is NaN.
        /// </summary>
        public double ESNoise
        {
            get { return m_peakCharacterisationResult != null && m_measureBaseLineResult != null ? m_measureBaseLineResult.RmsESValue : Double.NaN; }
        }

        /// <summary>
        /// The reagent peak values use NaN rather than zero to mark that peak characterisation has
        /// not run.
        /// </summary>
        public double ReagentPeakHeight
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.ReagentPeakHeight : Double.NaN; }
        }

        public double ReagentPeakWidth
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.ReagentPeakWidth : Double.NaN; }
        }

        public double ReagentPeakArea
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.ReagentPeakArea : Double.NaN; }
        }

        public double ReagentPeakSignalToNoise
        {
            get { return m_peakCharacterisationResult != null ? m_peakCharacterisationResult.ReagentPeakSignalToNoise : Double.NaN; }
        }

        #region IMethAnalysisMethodResult Members

        /// <summary>
        /// The explicit interface members forward to the public members of the same name, so
        /// interface callers and class callers see the same values.
        /// </summary>
        List<Warning> IMethAnalysisMethodResult.GetOverallWarnings()
        {
            return GetOverallWarnings();
        }

        Quality IMethAnalysisMethodResult.GetTotalQuality(int regionIdx, int siteIdx)
        {
            return GetTotalQuality(regionIdx, siteIdx);
        }

        #endregion

        #region IAnalysisMethodResult Members

        /// <summary>
        /// The version and name are read and written through the class's own properties, so a value
        /// set through the interface is visible through the class and the other way round.
        /// </summary>
        Version IAnalysisMethodResult.AnalysisMethodVersion
        {
            get { return AnalysisMethodVersion; }
            set { AnalysisMethodVersion = value; }
        }

        String IAnalysisMethodResult.AnalysisMethodName
        {
            get { return AnalysisMethodName; }
            set { AnalysisMethodName = value; }
        }

        #endregion
    }
}
