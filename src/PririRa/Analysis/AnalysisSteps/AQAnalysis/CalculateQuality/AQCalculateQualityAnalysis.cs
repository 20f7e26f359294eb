/*
 * Rates each polymorphism of an AQ analysis and returns the analyzed theoretical histogram wrapped
 * in a result. Pyrogram peak quality and missing peak positions are worked out once for the whole
 * run. Then each out-of-phase region holding exactly one polymorphism with a usable result goes
 * through a fixed series of checks. The checks add qualities and warnings to that polymorphism's
 * analysis result. The result reaches the caller through the histogram's regions, and the quality
 * window check's combinable quality is passed from one eligible region to the next.
 */
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;
using PririRa.GlobalResources;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using System;

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality
{
    /// <summary>
    /// Code to determine quality of result
    /// </summary>
    public class AQCalculateQualityAnalysis : VariablePositionCalculateQualityAnalysis
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public AQCalculateQualityAnalysis()
        {

        }

        /// <summary>
        /// Calculates the quality of the analysis
        /// </summary>
        /// <param name="inData">The in data.</param>
        /// <param name="aqParameters">Parameters</param>
        /// <returns>The AQ quality result</returns>
        public static AQCalculateQualityResult Calculate(AQCalculateQualityInData inData, AQCalculateQualityParameters aqParameters)
        {
            // The qualities are written into the polymorphisms reachable from inData, so this call
            // must finish before the histogram is wrapped below.
            CalculateAQQuality(inData, aqParameters);

            // The result holds the same histogram object whose polymorphisms were just updated.
            return new AQCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
        }

        /// <summary>
        /// Calculate Quality of the analysis
        /// </summary>
        /// <param name="inData">The in data.</param>
        /// <param name="aqParameters">Parameters</param>
        private static void CalculateAQQuality(AQCalculateQualityInData inData, AQCalculateQualityParameters aqParameters)
        {
            int[] qualityPeaks;
            // qualityPeaks is filled here and used later only by the preceding peaks check.
            CalculateQualityAnalysis.CallCheckPyrogramQuality(inData, aqParameters, inData.RealPeaks, out qualityPeaks);

            // Computed once and shared by the quality window check and the preceding peaks check
            // of every region.
            bool[] missingPeakPositions = GetMissingPeakPositions(inData, aqParameters);

            // Starts at the enum's default value and is then replaced by the combinable quality of
            // each eligible region in turn.
            Quality finalCombinableQuality = default(Quality);

            foreach (SequenceRegion sequenceRegion in inData.AnalyzedTheoreticalHistogram.Regions)
            {
                // Regions that are not out-of-phase regions get no quality checks.
                OutOfPhaseRegion outOfPhaseRegion = sequenceRegion as OutOfPhaseRegion;

                if (outOfPhaseRegion != null)
                {
                    Polymorphism polymorphism = null;
                    int polyCount = 0;

                    // Counts the polymorphisms among the sub-sequences and keeps the last one
                    // found.
                    foreach (SubSequence subSequence in outOfPhaseRegion.Sequence.SubSequences)
                    {
                        if (subSequence is Polymorphism)
                        {
                            polymorphism = (Polymorphism)subSequence;
                            polyCount++;
                        }
                    }

                    // polyCount == 1 comes first, so polymorphism is non-null before it is
                    // dereferenced. Regions with zero or several polymorphisms, or whose result is
                    // NoResult, InformationMissing or Bad, are skipped.
                    if (polyCount == 1
                        && polymorphism.AnalysisResult != null
                        && polymorphism.AnalysisResult.Quality.Quality !=
                        Quality.NoResult && polymorphism.AnalysisResult.Quality.Quality != Quality.InformationMissing
                        && polymorphism.AnalysisResult.Quality.Quality != Quality.Bad)
                    {
                        inData.SignalToNoiseValues.GetRange(sequenceRegion.GetDispensationStartPosition(),
                                                                sequenceRegion.Length);

                        // Adds Excellent as a baseline before the checks below add their own
                        // qualities.
                        polymorphism.AnalysisResult.Quality.AddQuality(Quality.Excellent);

                        CalculateRLUQuality(polymorphism, outOfPhaseRegion, aqParameters);

                        CalculateWidePeaksQuality(polymorphism, inData.PeakWidths, inData.QualityPeaks, aqParameters);

                        CalculateOverallBaseLineDriftQualityForVarPos(inData, polymorphism, outOfPhaseRegion, aqParameters);

                        CalculateReferencePeaksQuality(inData, aqParameters, polymorphism);

                        CalculateTemplateNoiseQuality(polymorphism, inData.AnalyzedTheoreticalHistogram, inData.RealPeakLevel, aqParameters);

                        Quality qualityWindowResult;
                        Quality combinableQuality;
                        // The previous eligible region's combinable quality goes in, and this
                        // region's comes back out through combinableQuality.
                        CalculateQualityWindowQuality(inData, polymorphism, outOfPhaseRegion, missingPeakPositions, finalCombinableQuality, aqParameters, out qualityWindowResult, out combinableQuality);

                        // Carries this region's combinable quality over to the quality window
                        // check of the next eligible region.
                        finalCombinableQuality = combinableQuality;

                        CalculatePreceedingPeaksQuality(inData, polymorphism, outOfPhaseRegion, qualityPeaks, missingPeakPositions, aqParameters);

                        CalculateInDelHomopolymerWarning(inData, aqParameters, polymorphism);

                        // Returns Excellent when the result is not an AQAnalysisResult.
                        Quality patternQuality = CalculatePatternQuality(polymorphism, aqParameters);
                        // Non-SNP polymorphisms keep Excellent here, so only the pattern quality
                        // counts for them.
                        Quality normalizationQuality = Quality.Excellent;
                        // patternQuality is passed by ref, so the normalization check can change
                        // it before the two are compared.
                        if (polymorphism is SNP)
                            normalizationQuality = CalculateNormalizationQuality((SNP)polymorphism as SNP,
                                                                                 outOfPhaseRegion,
                                                                                 ref patternQuality,
                                                                                 aqParameters);

                        // Keeps whichever quality has the larger numeric enum value. For example,
                        // if the pattern quality's value is 2 and the normalization quality's is
                        // 1, the pattern quality is kept.
                        Quality totalFinalQuality = (int)patternQuality > (int)normalizationQuality
                                                        ? patternQuality
                                                        : normalizationQuality;

                        CalculateVarPosPolymorphismSpf(
                            polymorphism, outOfPhaseRegion, inData.SignalValues, ref totalFinalQuality,
                            aqParameters);
                    }
                }
            }
        }

        /// <summary>
        /// Calculates the pattern quality.
        /// </summary>
        /// <param name="polyOfTheRegion">The poly of the region.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        private static Quality CalculatePatternQuality(Polymorphism polyOfTheRegion, AQCalculateQualityParameters parameters)
        {
            // Both checks are needed: a null result or a non-AQ result skips the pattern deviation
            // check.
            if (polyOfTheRegion.AnalysisResult != null)
                if (polyOfTheRegion.AnalysisResult is AQAnalysisResult)
                    return
                        AddWarningAtPosition(
                            polyOfTheRegion.AnalysisResult.Quality,
                            ((AQAnalysisResult)polyOfTheRegion.AnalysisResult).FrequencyResult.PatternDeviation,
                            parameters.GetStringencyAdaptedPatternLimits(),
                            WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarning.HighPatternDeviation),
                            Convert.ToInt32(WarningMessageServices.AnalysisWarning.HighPatternDeviation),
                            WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarning.HighPatternDeviationAtSampleSeq),
                            Convert.ToInt32(WarningMessageServices.AnalysisWarning.HighPatternDeviationAtSampleSeq),
                            WarningSeverity.Warning,
                            WarningType.CheckExpectedResult, true, false, parameters.SaveIgnoredWarnings);
            // Without an AQ result there is no pattern deviation to test, so the pattern quality
            // defaults to Excellent.
            return Quality.Excellent;
        }
    }
}
