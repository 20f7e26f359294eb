/*
 * Grades the quality of each genotyped polymorphism in a pyrogram by running a fixed series of
 * checks over every out-of-phase region of the analyzed theoretical histogram. A pyrogram-wide
 * pass first yields correction positions and missing-peak flags, which later checks reuse. Each
 * qualifying polymorphism then goes through the shared variable-position checks, which add
 * qualities and warnings to its analysis result. Genotype-specific grading follows: QDiff/QScore
 * limits, SNP normalization and ambiguous genotypes. The strongest of these is handed to the final
 * polymorphism-specific check, and the result object is then built from the same histogram.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.GlobalResources;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.CalculateQuality
{
    /// <summary>
    /// Provides methods to calculate the quality of a genotype analysis.
    /// </summary>
    public class GTCalculateQualityAnalysis : VariablePositionCalculateQualityAnalysis
    {
        #region Public methods

        public GTCalculateQualityAnalysis() : base()
        {
            // Nothing here
        }

        /// <summary>
        /// Calculates the quality of a pyrogram whose bases correspond to a
        /// genotyping analysis.
        /// </summary>
        /// <param name="inData">Input data containing the necessary parameters
        /// related to the pyrogram.</param>
        /// <param name="parameters">Parameters for the calculations.</param>
        /// <returns>The result of the quality calculation.</returns>
        public static GTCalculateQualityResult Calculate(GTCalculateQualityInData inData, GTCalculateQualityParameters parameters)
        {
            // The quality pass runs first because it writes its qualities and warnings into the
            // polymorphisms reached through this histogram, which the result is then built from.
            CalculateGTQuality(inData, parameters);

            return new GTCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
        }

        /// <summary>
        /// Calculates the quality of the genotyping analysis polymorphisms.
        /// </summary>
        private static void CalculateGTQuality(GTCalculateQualityInData inData, GTCalculateQualityParameters gtParameters)
        {
            int[] correctionPositions;
            // Pyrogram-wide checks run once, before any region; the correction positions they
            // return are needed later by the preceding-peaks check.
            CalculateQualityAnalysis.CallCheckPyrogramQuality(
                inData,
                gtParameters,
                inData.RealPeaks,
                out correctionPositions);

            // The missing-peak flags are computed once and shared by the quality-window and
            // preceding-peaks checks of every polymorphism.
            bool[] missingPeakPositions = VariablePositionCalculateQualityAnalysis.GetMissingPeakPositions(
                ((VariablePositionCalculateQualityInData)
                (inData)),
                ((VariablePositionCalculateQualityParameters)
                (gtParameters)));

            // Carried from one graded polymorphism to the next, across regions in histogram order,
            // through the quality-window check; it starts at Optimal for the first one.
            Quality previousQuality = Quality.Optimal;

            foreach (SequenceRegion region in inData.AnalyzedTheoreticalHistogram.Regions)
            {
                // Only out-of-phase regions hold polymorphisms to grade; regions of any other kind
                // are skipped.
                OutOfPhaseRegion outOfPhaseRegion = region as OutOfPhaseRegion;
                if (outOfPhaseRegion != null)
                {
                    // Determine the polymorphisms
                    List<Polymorphism> polymorphisms = new List<Polymorphism>();
                    foreach (SubSequence subsequence in outOfPhaseRegion.Sequence.SubSequences)
                    {
                        if (subsequence is Polymorphism)
                        {
                            polymorphisms.Add((Polymorphism)subsequence);
                        }
                    }

                    foreach (Polymorphism poly in polymorphisms)
                    {
                        // Polymorphisms with no analysis result, or already marked Excluded,
                        // NotEvaluable or NotAnalyzed, get no further grading, do not update the
                        // carried window quality and get no genotype warnings.
                        if (poly.AnalysisResult != null && (poly.AnalysisResult.Quality.Quality != Quality.Excluded &&
                            poly.AnalysisResult.Quality.Quality != Quality.NotEvaluable &&
                            poly.AnalysisResult.Quality.Quality != Quality.NotAnalyzed))
                        {
                            Histogram varPosSignalsToNoiseRatio =
                                inData.SignalToNoiseValues.GetRange(
                                    region.GetDispensationStartPosition(),
                                    ((SubSequence)(region)).Length);
                            // Each graded polymorphism is seeded with OptimalToCheck before the
                            // individual checks add their own qualities.
                            poly.AnalysisResult.Quality.AddQuality(Quality.OptimalToCheck);
                            VariablePositionCalculateQualityAnalysis.CalculateRLUQuality(
                                poly,
                                outOfPhaseRegion,
                                gtParameters);

                            VariablePositionCalculateQualityAnalysis.CalculateWidePeaksQuality(
                                poly,
                                inData.PeakWidths,
                                inData.QualityPeaks, 
                                gtParameters);

                            // The drift, reference-peak and template-noise checks take the input
                            // data or histogram, not only the polymorphism, because they look
                            // beyond the region being graded.
                            VariablePositionCalculateQualityAnalysis.CalculateOverallBaseLineDriftQualityForVarPos(
                                inData,
                                poly,
                                outOfPhaseRegion,
                                gtParameters);

                            VariablePositionCalculateQualityAnalysis.CalculateReferencePeaksQuality(
                                inData,
                                gtParameters,
                                poly);

                            VariablePositionCalculateQualityAnalysis.CalculateTemplateNoiseQuality(
                                poly,
                                inData.AnalyzedTheoreticalHistogram,
                                inData.RealPeakLevel,
                                gtParameters);

                            Quality windowQuality;
                            Quality temp;
                            // Two values come back: the window quality for this polymorphism and
                            // the quality to carry forward; only the second is kept, as
                            // previousQuality for the next polymorphism.
                            VariablePositionCalculateQualityAnalysis.CalculateQualityWindowQuality(
                                inData,
                                poly,
                                outOfPhaseRegion,
                                missingPeakPositions,
                                previousQuality,
                                gtParameters,
                                out windowQuality,
                                out temp);
                            previousQuality = temp;

                            // Uses the correction positions from the first pass and the shared
                            // missing-peak flags, so those steps must stay ahead of this loop.
                            VariablePositionCalculateQualityAnalysis.CalculatePreceedingPeaksQuality(
                                inData,
                                poly,
                                outOfPhaseRegion,
                                correctionPositions,
                                missingPeakPositions,
                                gtParameters);

                            VariablePositionCalculateQualityAnalysis.CalculateInDelHomopolymerWarning(
                        inData, gtParameters, poly);

                            //////////////////////////////
                            // Polymorphic region specific
                            //////////////////////////////
                            Quality normalizationQuality =
                                    Quality.OptimalToCheck;

                            // Only SNPs get a normalization grade; other polymorphism kinds keep
                            // OptimalToCheck here, so they do not affect the comparison below.
                            if (poly is SNP)
                            {
                                // The ref argument the normalization check asks for is filled from
                                // a throwaway local; only its return value is used.
                                Quality dummy = Quality.OptimalToCheck;
                                normalizationQuality =
                                    VariablePositionCalculateQualityAnalysis.CalculateNormalizationQuality(
                                        poly as SNP,
                                        region as OutOfPhaseRegion,
                                        ref dummy,
                                        gtParameters);
                            }

                            Quality genotypeQuality =
                                CalculateGenotypeQuality(
                                    poly,
                                    gtParameters);

                            // Qualities are compared by their enum values, so the larger of the
                            // genotype and normalization grades is kept; the ambiguity grade is
                            // compared with it the same way next.
                            Quality maxQuality =
                               (genotypeQuality > normalizationQuality)
                               ? genotypeQuality : normalizationQuality;

                            Quality ambiguousGenotype =
                                CalculateAmbiguousGenotype(poly);

                            Quality minFinalQuality =
                                (ambiguousGenotype > maxQuality)
                               ? ambiguousGenotype : maxQuality;

                            // The strongest of the genotype, normalization and ambiguity grades is
                            // passed by ref to the final polymorphism-specific check.
                            VariablePositionCalculateQualityAnalysis.CalculateVarPosPolymorphismSpf(
                    poly, outOfPhaseRegion, inData.SignalValues, ref minFinalQuality, gtParameters);

                        }
                    }
                }
            }
        }

        #region PolymorphismSpecific

        /// <summary>
        /// Flags a genotype result that lists alternative genotypes. It only reacts to
        /// GTAnalysisResult instances whose AmbiguousGenotypes list is non-null, even if that list
        /// is empty. It then adds an informative warning naming the alternatives, adds ToCheck to
        /// the result and returns ToCheck; in every other case it returns OptimalToCheck and
        /// changes nothing.
        /// </summary>
        private static Quality CalculateAmbiguousGenotype(Polymorphism polyOfTheRegion)
        {
            Quality finalResult = Quality.OptimalToCheck;
            if (polyOfTheRegion.AnalysisResult != null)
            {
                GTAnalysisResult gtPolyOfTheRegionAnalysisResult
                   = polyOfTheRegion.AnalysisResult as GTAnalysisResult;
                if (gtPolyOfTheRegionAnalysisResult != null &&
                    gtPolyOfTheRegionAnalysisResult.GenotypeResult.AmbiguousGenotypes != null)
                {
                    polyOfTheRegion.AnalysisResult.Quality.AddWarning(
                   new Warning(
                       GetAmbiguousGenotypeMessage(gtPolyOfTheRegionAnalysisResult.GenotypeResult.AmbiguousGenotypes),
                       Convert.ToInt32(WarningMessageServices.AnalysisWarningGT.multipleGenotypesAchievable),
                       WarningType.WarningRun,
                       WarningSeverity.Informative));
                    polyOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.ToCheck);
                    finalResult = Quality.ToCheck;
                }
            }
            return finalResult;
        }

        /// <summary>
        /// Generates the warning message in case of ambiguous genotypes.
        /// </summary>
        /// <param name="ambiguousGenotypes">Ambiguous genotypes.</param>
        /// <returns> The warning message.</returns>
        public static string GetAmbiguousGenotypeMessage(List<string> ambiguousGenotypes)
        {
            string message;
            StringBuilder genotypes;
            genotypes = new StringBuilder();

            if (ambiguousGenotypes.Count > 1)
            {
                genotypes.Append(ambiguousGenotypes[0]);

                // Stops before the last entry, which always gets the final separator instead of
                // the inner one.
                for (int index = 1; index < ambiguousGenotypes.Count-1; index++)
                {
                    // insert commas between genotypes
                    genotypes.Append(IntegrityServices.IntegrityChecker.eJKM41ujm(2524));
                    genotypes.Append(ambiguousGenotypes[index]);
                }

                // insert and before the last genotype
                genotypes.Append(IntegrityServices.IntegrityChecker.eJKM41ujm(2532));
                genotypes.Append(ambiguousGenotypes[ambiguousGenotypes.Count-1]);
            }

            message = string.Format(
                WarningMessageServices.GetAnalysisWarningMessage(
                WarningMessageServices.AnalysisWarningGT.multipleGenotypesAchievable),
                genotypes);
            return message;
        }

        /// <summary>
        /// Calculates the quality of the genotype.
        /// </summary>
        /// <param name="polyOfTheRegion">Analyzed region.</param>
        /// <param name="parameters">Global parameters.</param>
        /// <returns>Returns the quality of the genotype.</returns>
        public static Quality CalculateGenotypeQuality(Polymorphism polyOfTheRegion, GTCalculateQualityParameters parameters)
        {
            Quality foundResult = Quality.OptimalToCheck;
            if (polyOfTheRegion.AnalysisResult != null &&
                polyOfTheRegion.AnalysisResult is GTAnalysisResult)
            {
                return CalculateGenotypingQuality(
                    polyOfTheRegion.AnalysisResult, parameters);
            }
            return foundResult;
        }

        /// <summary>
        /// Grades QDiff and QScore each against a pair of limits adapted to the current stringency,
        /// then merges them. Invalid wins over ToCheck: if either is Invalid, only the
        /// invalid-genotype warning is added. Otherwise, if either is ToCheck, the to-check warning
        /// is added. If neither applies, the result stays OptimalToCheck and nothing is recorded.
        /// </summary>
        private static Quality CalculateGenotypingQuality(PolymorphismAnalysisResult analysisResult, GTCalculateQualityParameters parameters)
        {
            Quality genoGTQuality;
            genoGTQuality = Quality.OptimalToCheck;

            if (analysisResult != null)
            {
                GTAnalysisResult currentResult = analysisResult as GTAnalysisResult;
                if (currentResult != null)
                {
                    ValuePair<double, double> qDiffStringencyLimits = parameters.GetStringencyAdaptedQDiffLimits();
                    ValuePair<double, double> qScoreStringencyLimits = parameters.GetStringencyAdaptedQScoreLimits();
                    // QDiff and QScore are graded with the same helper, but the last flag differs
                    // between them (false here, true for QScore).
                    Quality qDiffQuality =
                        CalculateQualityAnalysis.GetQuality(
                        currentResult.GenotypeResult.QDiff,
                        qDiffStringencyLimits.Value1,
                        qDiffStringencyLimits.Value2,
                        false);

                    Quality qScoreQuality =
                        CalculateQualityAnalysis.GetQuality(
                        currentResult.GenotypeResult.QScore,
                        qScoreStringencyLimits.Value1,
                        qScoreStringencyLimits.Value2,
                        true);

                    // One Invalid grade is enough to mark the whole genotype Invalid, whatever the
                    // other grade is.
                    if (qDiffQuality == Quality.Invalid || qScoreQuality == Quality.Invalid)
                    {
                        genoGTQuality = Quality.Invalid;
                        analysisResult.Quality.AddQuality(Quality.Invalid);
                        analysisResult.Quality.AddWarning(new Warning(
                         WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningGT.invalidGenotype),
                            Convert.ToInt32(WarningMessageServices.AnalysisWarningGT.invalidGenotype),
                            WarningType.WarningRun,
                            WarningSeverity.Informative));
                    }
                    else
                    {
                        if (qDiffQuality == Quality.ToCheck || qScoreQuality == Quality.ToCheck)
                        {
                            genoGTQuality = Quality.ToCheck;
                            analysisResult.Quality.AddQuality(Quality.ToCheck);
                            analysisResult.Quality.AddWarning(new Warning(
                            WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningGT.toCheckGenotype),
                            Convert.ToInt32(WarningMessageServices.AnalysisWarningGT.toCheckGenotype),
                            WarningType.WarningRun,
                            WarningSeverity.Informative));
                        }
                    }
                }
            }
            return genoGTQuality;
        }
        #endregion

        #endregion
    }
}
