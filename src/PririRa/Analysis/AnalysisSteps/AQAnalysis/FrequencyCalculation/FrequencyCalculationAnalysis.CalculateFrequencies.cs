/*
 * Calculates allele frequencies on a copy of the theoretical histogram, so the caller's histogram
 * is left unchanged. Whether the run has enough data is decided once, up front. Only complete out
 * of phase regions that hold at least one polymorphism marked Analyze are handled. Without enough
 * data, those polymorphisms get a NotAnalyzed quality and an InsufficientData warning. Otherwise
 * the region's slice of signal and signal-to-noise values goes to the constant sum or variable sum
 * calculation, and the one result is written to each of its polymorphisms.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// The other half of the frequency calculation: the walk over the regions, as the Meth
    /// calculation walks them.
    /// </summary>
    public partial class FrequencyCalculationAnalysis
    {
        /// <summary>
        /// Calculates the allele frequencies of every complete out of phase region of a copy of
        /// the histogram and stores them on its polymorphisms.
        /// </summary>
        public static TheoreticalHistogram CalculateFrequencies(TheoreticalHistogram theoreticalHistogram, Histogram signalValues, Histogram signalToNoiseValues, int[] realPeaks, double realPeakLevel, FrequencyCalculationParameters parameters)
        {
            // Results are stored on the polymorphisms of this clone, which is what gets returned.
            TheoreticalHistogram result = (TheoreticalHistogram)theoreticalHistogram.Clone();
            // The data check runs once over the whole copy, before any region, and its answer
            // holds for every region.
            bool sufficientData = HasSufficientDataToPerformAnalysis(result, realPeaks, realPeakLevel, parameters);
            foreach (SequenceRegion region in result.Regions)
            {
                // Other region kinds and regions whose IsComplete is false get neither a result
                // nor a warning.
                if (!(region is OutOfPhaseRegion) || !region.IsComplete)
                    continue;
                // Only polymorphisms with Analyze set receive a result; other subsequences of the
                // region are not touched.
                var polysOfTheRegion = new List<Polymorphism>();
                foreach (SubSequence subSeq in region.Sequence.SubSequences)
                {
                    if (subSeq is Polymorphism && ((Polymorphism)subSeq).Analyze)
                        polysOfTheRegion.Add((Polymorphism)subSeq);
                }
                // A region with no polymorphism to analyze is skipped silently, with no warning.
                if (polysOfTheRegion.Count == 0)
                    continue;
                if (!sufficientData)
                {
                    SetRegionQuality(polysOfTheRegion, Quality.NotAnalyzed, WarningSeverity.Service, WarningType.NotAnalyzed,
                        WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningAQ.InsufficientData),
                        Convert.ToInt32(WarningMessageServices.AnalysisWarningAQ.InsufficientData));
                    continue;
                }
                // Both histograms are cut with the same start and length, so their entries line up
                // by dispensation. For example, start 10 and length 6 give dispensations 10 to 15.
                Histogram signalToNoiseValuesOfRegion = signalToNoiseValues.GetRange(region.GetDispensationStartPosition(), region.Length);
                Histogram signalValuesOfRegion = signalValues.GetRange(region.GetDispensationStartPosition(), region.Length);
                // A ConstantSumRegion takes its own overload; any other region is handed on as a
                // VariableSumRegion.
                AQAnalysisResult analysisResult = region is ConstantSumRegion
                    ? CalculateFrequenciesOnSingleRegion((ConstantSumRegion)region, signalValuesOfRegion, signalToNoiseValuesOfRegion, parameters)
                    : CalculateFrequenciesOnSingleRegion(region as VariableSumRegion, signalValuesOfRegion, signalToNoiseValuesOfRegion, parameters);
                // The single AQAnalysisResult is shared by every analyzed polymorphism of the
                // region.
                foreach (Polymorphism poly in polysOfTheRegion)
                    SetResult(poly, analysisResult);
            }
            return result;
        }
    }
}
