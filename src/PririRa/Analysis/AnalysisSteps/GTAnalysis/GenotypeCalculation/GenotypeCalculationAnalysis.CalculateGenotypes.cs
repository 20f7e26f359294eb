/*
 * Calculates genotypes on a copy of the theoretical histogram, so the caller's histogram is left
 * unchanged. Whether the run has enough data is decided once, before the regions are walked. Only
 * complete out of phase regions with at least one polymorphism marked Analyze are handled. Without
 * enough data, those polymorphisms get a NotAnalyzed quality and an InsufficientData warning.
 * Otherwise the region's slice of signal and signal-to-noise values yields a list of genotype
 * results, which SetResults applies to the region's polymorphisms.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    /// <summary>
    /// The other half of the genotype calculation: the walk over the regions, as the Meth
    /// calculation walks them.
    /// </summary>
    public partial class GenotypeCalculationAnalysis
    {
        /// <summary>
        /// Calculates the genotypes of every complete out of phase region of a copy of the
        /// histogram and stores them on its polymorphisms.
        /// </summary>
        public static TheoreticalHistogram CalculateGenotypes(TheoreticalHistogram theoreticalHistogram, Histogram signalValues, Histogram signalToNoiseValues, int[] realPeaks, double realPeakLevel, GenotypeCalculationParameters parameters)
        {
            // The genotypes end up on this clone's polymorphisms, which is the histogram returned.
            TheoreticalHistogram result = (TheoreticalHistogram)theoreticalHistogram.Clone();
            // One data check covers every region; it is not repeated per region.
            bool sufficientData = HasSufficientDataToPerformAnalysis(result, realPeaks, realPeakLevel, parameters);
            foreach (SequenceRegion region in result.Regions)
            {
                // Regions of another kind, or with IsComplete false, are left as they were cloned.
                if (!(region is OutOfPhaseRegion) || !region.IsComplete)
                    continue;
                // The list keeps the order of the sequence's subsequences, and this order is what
                // SetResults receives.
                var polysOfTheRegion = new List<Polymorphism>();
                foreach (SubSequence subSeq in region.Sequence.SubSequences)
                {
                    if (subSeq is Polymorphism && ((Polymorphism)subSeq).Analyze)
                        polysOfTheRegion.Add((Polymorphism)subSeq);
                }
                // No analyzable polymorphism means no calculation and no warning for this region.
                if (polysOfTheRegion.Count == 0)
                    continue;
                if (!sufficientData)
                {
                    SetRegionQuality(polysOfTheRegion, Quality.NotAnalyzed, WarningSeverity.Service, WarningType.NotAnalyzed,
                        WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningGT.InsufficientData),
                        Convert.ToInt32(WarningMessageServices.AnalysisWarningGT.InsufficientData));
                    continue;
                }
                // Same start and length for both histograms, so the signal and noise entries refer
                // to the same dispensations.
                Histogram signalToNoiseValuesOfRegion = signalToNoiseValues.GetRange(region.GetDispensationStartPosition(), region.Length);
                Histogram signalValuesOfRegion = signalValues.GetRange(region.GetDispensationStartPosition(), region.Length);
                // Unlike the frequency walk, a region yields a list of results rather than one
                // shared result.
                List<GTAnalysisResult> results = region is ConstantSumRegion
                    ? CalculateGenotypesOnSingleRegion((ConstantSumRegion)region, signalValuesOfRegion, signalToNoiseValuesOfRegion, parameters)
                    : CalculateGenotypeOnSingleRegion(region as VariableSumRegion, signalValuesOfRegion, signalToNoiseValuesOfRegion, parameters);
                SetResults(results, polysOfTheRegion);
            }
            return result;
        }
    }
}
