/*
 * Grades each CpG position in an analysed theoretical histogram by running a fixed series of
 * quality checks, which record quality levels and warnings on that position's analysis result.
 * Calculate runs the checks in place and then wraps the same histogram in the result object, so
 * the outcome is read from the updated CpG results rather than from return values. Pyrogram-wide
 * checks run once at the start, and their missed-peak outputs feed the per-position checks. Inside
 * the loop, the quality-window baseline drift value is carried from one region to the next, so
 * region order matters. CpG-specific checks (bisulfite controls, pattern, normalization,
 * signal-to-noise, spf) run alongside shared variable-position helpers.
 */
using System;
using System.Text;

using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality
{
    /// <summary>
    /// Adds CpG-specific checks to the AQ quality analysis; all of the work is done in static
    /// methods, so an instance carries no state of its own.
    /// </summary>
    public class CpGCalculateQualityAnalysis : AQCalculateQualityAnalysis
    {
        public CpGCalculateQualityAnalysis()
        {
        }

        /// <summary>
        /// Precondition: inData must already hold the real peaks, signal values, bisulfite controls
        /// and histogram regions used below; the result is built from the histogram after its CpG
        /// results have been updated in place.
        /// </summary>
        public static CpGCalculateQualityResult Calculate(CpGCalculateQualityInData inData, CpGCalculateQualityParameters parameters)
        {
            CalculateCpGQuality(inData, parameters);

            // Code to return the result
            return new CpGCalculateQualityResult(inData.AnalyzedTheoreticalHistogram);
        }

        private static void CalculateCpGQuality(CpGCalculateQualityInData inData, CpGCalculateQualityParameters parameters)
        {

            int[] missedPeakPositions;
            // Runs the general pyrogram check first; the missed peak positions it outputs are
            // consumed by the preceding-peaks check for every graded region.
            CalculateQualityAnalysis.CallCheckPyrogramQuality(inData, parameters, inData.RealPeaks, out missedPeakPositions);

            // Computed once for the whole run and shared by the quality-window and preceding-peaks
            // checks of each region.
            bool[] missingPeaksCameAfterDispensations = VariablePositionCalculateQualityAnalysis.GetMissingPeakPositions(inData, parameters);

            // Starts as Unknown and is passed into and back out of the quality-window check for
            // each graded CpG in turn, so each region sees the value left by the previous graded
            // region.
            Quality qualityWindowBaseLineDriftQuality = Quality.Unknown;


            foreach (SequenceRegion seqReg in inData.AnalyzedTheoreticalHistogram.Regions)
            {
                // Regions that are not CpGRegion are skipped entirely.
                CpGRegion cpgOfTheRegion = seqReg as CpGRegion;
                if (cpgOfTheRegion != null)
                {
                    // Check if the region has an SNP, otherwise it has no reason to be analyzed
                    CpG cpg = null;
                    int polyCount = 0;

                    // Counts the CpG subsequences and keeps the last one seen; with two or more,
                    // the region is not graded.
                    foreach (SubSequence subSeq in cpgOfTheRegion.Sequence.SubSequences)
                    {
                        if (subSeq is Sellezo.PyroSmart.Analysis.Structures.CpG)
                        {
                            cpg = (CpG)subSeq;
                            polyCount++;
                        }
                    }

                    // Only a region with exactly one CpG that has an analysis result is graded;
                    // with zero CpGs cpg stays null, and the count test stops it from being
                    // dereferenced.
                    if ((polyCount == 1) && (cpg.AnalysisResult != null))
                    {
                        // Positions already marked NotAnalyzed, BpSync or IsGreater keep that
                        // state and get no further checks.
                        if ((cpg.AnalysisResult.Quality.Quality != Quality.NotAnalyzed) && (cpg.AnalysisResult.Quality.Quality != Quality.BpSync) && (cpg.AnalysisResult.Quality.Quality != Quality.IsGreater))
                        {
                            inData.SignalToNoiseValues.GetRange(seqReg.GetDispensationStartPosition(), seqReg.Length);
                         
                            // Ok is recorded first, so a position that passes every check below
                            // still ends with an Ok entry.
                            cpg.AnalysisResult.Quality.AddQuality(Quality.Ok);

                            // Calculate RLU Quality
                            VariablePositionCalculateQualityAnalysis.CalculateRLUQuality(cpg, cpgOfTheRegion, parameters);

                            // Calculate the BisulfiteConversion Quality
                            CalculateBisulfiteConversionQuality(cpg, inData.AnalyzedTheoreticalHistogram, inData.SignalValues, inData.RealPeaks, inData.BisulfiteControls, parameters);
              
                            // Calculate the WidePeaks Quality
                            VariablePositionCalculateQualityAnalysis.CalculateWidePeaksQuality(cpg, inData.PeakWidths, inData.QualityPeaks, parameters);

                            // Calculate the Baseline Drift Quality
                            VariablePositionCalculateQualityAnalysis.CalculateOverallBaseLineDriftQualityForVarPos(inData, cpg, cpgOfTheRegion, parameters);

                            // Calculate Initial substrate Quality
                            VariablePositionCalculateQualityAnalysis.CalculateInitialSubstratePeakHeightForVarPos(inData, parameters, cpg);

                            // Calculate Reference Peaks Quality
                            VariablePositionCalculateQualityAnalysis.CalculateReferencePeaksQuality(inData, parameters, cpg);

                            Quality qualityWindowQuality;
                            // Reads the drift value left by the previous region and writes the new
                            // value back into the same variable for the next region.
                            VariablePositionCalculateQualityAnalysis.CalculateQualityWindowQuality(inData, cpg, cpgOfTheRegion, missingPeaksCameAfterDispensations, qualityWindowBaseLineDriftQuality, parameters, out qualityWindowQuality, out qualityWindowBaseLineDriftQuality);

                            VariablePositionCalculateQualityAnalysis.CalculatePreceedingPeaksQuality(inData, cpg, cpgOfTheRegion, missedPeakPositions, missingPeaksCameAfterDispensations, parameters);

                            // Calculate Polymorphism Signal to noise quality
                            Quality bestNotAllowedQuality = Quality.Ok;
                            // bestNotAllowedQuality starts at Ok and is passed by reference so the
                            // signal-to-noise check can update it, unless that check is set to
                            // ignore low ratios.
                            CalculateCpGSignalToNoiseQuality(cpg, cpgOfTheRegion, inData.RealPeakLevel, ref bestNotAllowedQuality, parameters);

                            // Do pattern quality test
                            Quality patternQuality = CalculatePatternQuality(cpg, parameters);

                            // Do normalization quality test
                            Quality normalizationQuality = CalculateNormalizationQuality(cpg, cpgOfTheRegion, parameters);


                            Quality bestDilutionAndNormalizationQuality;

                            // Compares the two enum values numerically and keeps the larger; on a
                            // tie the normalization level is kept.
                            if ((int)patternQuality > (int)normalizationQuality)
                            {
                                bestDilutionAndNormalizationQuality = patternQuality;
                            }
                            else
                            {
                                bestDilutionAndNormalizationQuality = normalizationQuality;
                            }

                            // Calculate Polymorphism Spf Quality
                            CalculateCpGPolymorphismSpf(cpg, cpgOfTheRegion, inData.SignalValues, ref bestDilutionAndNormalizationQuality, parameters);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the spf check for each AQRegionResult of the region; each match overwrites
        /// spfQuality, so the last match decides the return value, and a region with no results or
        /// no AQ results returns Ok.
        /// </summary>
        protected static Quality CalculateCpGPolymorphismSpf(Polymorphism polyOfTheRegion, OutOfPhaseRegion region, Histogram signalValues, ref Quality bestNotAllowedQuality, CpGCalculateQualityParameters parameters)
        {
            Quality spfQuality = Quality.Ok;
            if (region.RegionResults != null)
            {
                foreach (IRegionResult regionResult in region.RegionResults)
                {
                    if (regionResult is Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.AQRegionResult)
                    {
                        spfQuality = VariablePositionCalculateQualityAnalysis.CalculatePolymorphismSpf(polyOfTheRegion, polyOfTheRegion.AnalysisResult, region, regionResult.ResultCombination, regionResult.NormalizedResultCombination, signalValues, ref bestNotAllowedQuality, parameters);
                    }
                }
            }

            return spfQuality;
        }

        private static Quality CalculateNormalizationQuality(Polymorphism polyOfTheRegion, CpGRegion cpgRegion, CpGCalculateQualityParameters parameters)
        {
            // Only a CpGAnalysisResult carries a scale factor; any other result type, or none,
            // yields Ok with no warning.
            if ((polyOfTheRegion.AnalysisResult != null) && (polyOfTheRegion.AnalysisResult is CpGAnalysisResult))
            {
                CpGAnalysisResult cpgResult = (CpGAnalysisResult)polyOfTheRegion.AnalysisResult;

                // Compares this position's scale factor with the region average; for example, 30
                // over an average of 60 gives 0.5.
                double scaleFactorRatio = cpgResult.ScaleFactor                     // passing the result at this polymorphism position [Microvolts/Fmol]
                                        / cpgRegion.GetAverageScaleFactor();        // divided by the average result over region      [Microvolts/Fmol]

                // ----Now to determine the quality result, we'd like a quantity that is the same regardless if the result
                // ----is normalized to a local average value above or below the current spot.
                // To do this we calculate a symmetric parameter, since for example a ratio 0.5 and 2 is the same deviation
                // but average(0.5, 2) = 1.25 which obviously is not symmetric.
                scaleFactorRatio = (scaleFactorRatio > 1.0) ? (1.0 / scaleFactorRatio) : scaleFactorRatio;

                // For positive scale factors the folded ratio lies in (0, 1], where 1 means an
                // exact match; it goes with the uncertain and failed messages to the shared
                // warning helper, whose returned level becomes this method's result.
                return VariablePositionCalculateQualityAnalysis.AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, scaleFactorRatio, parameters.GetStringencyAdaptedNormalizationLimits(), Properties.CpGWarningMessages.UncertainNormalizationQuality, Properties.CpGWarningMessages.FailedNormalizationQuality, WarningSeverity.Alarm, WarningType.Quality, false, false, parameters.SaveIgnoredWarnings);
                    
            }
            return Quality.Ok;
        }

        private static Quality CalculatePatternQuality(CpG cpgOfTheRegion, CpGCalculateQualityParameters parameters)
        {
            if ((cpgOfTheRegion.AnalysisResult != null) && (cpgOfTheRegion.AnalysisResult is CpGAnalysisResult))
            {
                CpGAnalysisResult cpgResult = (CpGAnalysisResult)cpgOfTheRegion.AnalysisResult;

                // Checks the pattern deviation against the stringency-adapted pattern limits;
                // apart from the value and the messages, this call differs from the normalization
                // one only in its first flag, true here.
                return VariablePositionCalculateQualityAnalysis.AddWarningAtPosition(cpgOfTheRegion.AnalysisResult.Quality, cpgResult.PatternDeviation, parameters.GetStringencyAdaptedPatternLimits(), Properties.CpGWarningMessages.UncertainPatternQuality, Properties.CpGWarningMessages.FailedPatternQuality, WarningSeverity.Alarm, WarningType.Quality, true, false, parameters.SaveIgnoredWarnings);

            }
            return Quality.Ok;
        }

        private static Quality CalculateBisulfiteConversionQuality(CpG cpgOfTheRegion, TheoreticalHistogram analyzedTheoreticalHistogram, Histogram signalValues, int[] realPeaks, bool[] bisulfiteControls, CpGCalculateQualityParameters parameters)
        {
            
            // Starts at Ok, so a histogram without any usable control dispensations returns Ok and
            // adds nothing.
            Quality quality = Quality.Ok;

            // The helper appends per-dispensation details to these builders, and their lengths
            // afterwards decide the outcome.
            StringBuilder uncertainWarningDescription = new StringBuilder();
            StringBuilder failedWarningDescription = new StringBuilder();
            int numberOfFailing = 0;
            int numberOfUncertain = 0;

            foreach (SequenceDispensation dispensation in analyzedTheoreticalHistogram)
            {
                int globalPosition = dispensation.GlobalPosition;

                // Only dispensations flagged as bisulfite controls that fall inside the signal and
                // peak arrays and have a real peak (value 1) are checked.
                if (bisulfiteControls[globalPosition] && globalPosition < signalValues.Length && globalPosition < realPeaks.Length && (realPeaks[globalPosition] == 1))
                {
                    // Convert quality limit from SpotHeight limits into signal limits (from Microvolts/Fmol to Counts/?)
                    double scaleFactor = dispensation.GetScaleFactor();

                    // Limits are given per scale unit, so each one is multiplied by this
                    // dispensation's scale factor; for example, a scale factor of 50 and a limit
                    // of 0.1 give a signal limit of 5.
                    double highLimit = scaleFactor * parameters.BisulfiteConversionControlLimits.Value1;
                    double lowLimit = scaleFactor * parameters.BisulfiteConversionControlLimits.Value2;

                    VariablePositionCalculateQualityAnalysis.CheckAndSetDispensationWarnings(highLimit, lowLimit, globalPosition, signalValues[globalPosition], uncertainWarningDescription, failedWarningDescription, ref numberOfUncertain, ref numberOfFailing, true);
                }
            }

            string warningText = Properties.CpGWarningMessages.FailedBisulfiteControl;

            // If we found failing SNR values - tell everyone
            if (failedWarningDescription.Length > 0)
            {
                // Any failing control outranks uncertain ones: Failed is recorded with a warning
                // listing the failed dispensations, and the uncertain findings are then not
                // reported.
                quality = Quality.Failed;

                cpgOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Failed);
                cpgOfTheRegion.AnalysisResult.Quality.AddWarning(new Warning(warningText + " " + failedWarningDescription + "."));
            }
            else if (uncertainWarningDescription.Length > 0)    // If we didn't find any failing - see if there're uncertain
            {
                quality = Quality.Ok;

                warningText = Properties.CpGWarningMessages.UncertainBisulfiteControl;
                // When only uncertain controls are found, the position gets Uncertain and the
                // uncertain message, while the returned value stays Ok.
                cpgOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.Uncertain);
                cpgOfTheRegion.AnalysisResult.Quality.AddWarning(new Warning(warningText + " " + uncertainWarningDescription + "."));
            }

            return quality;
        }

        private static Quality CalculateCpGSignalToNoiseQuality(CpG cpgOfTheRegion, CpGRegion cpgRegion, double realPeakLevel, ref Quality bestNotAllowedQuality, CpGCalculateQualityParameters parameters)
        {
            if ((cpgOfTheRegion.AnalysisResult != null) && (cpgOfTheRegion.AnalysisResult is CpGAnalysisResult))
            {
                double regionAverageScaleFactor = cpgRegion.GetAverageScaleFactor();

                // Signal-to-noise is the region's average scale factor divided by the real peak
                // level; for example, 40 over 4 gives 10, and a zero peak level gives infinity.
                double polymorphismSignalToNoiseValue = regionAverageScaleFactor / realPeakLevel;

                // When low ratios are ignored, a throwaway local receives the reference update, so
                // the caller's bestNotAllowedQuality stays unchanged while the position is still
                // checked and warned.
                if (parameters.IgnoreLowSignalToNoiseRatio)
                {
                    Quality qualityNotUsedForRegion = Quality.Ok;
                    return VariablePositionCalculateQualityAnalysis.AddWarningAtPosition(cpgOfTheRegion.AnalysisResult.Quality, polymorphismSignalToNoiseValue, parameters.PolymorphismSignalToNoiseLimits, Properties.CpGWarningMessages.UncertainSignalToNoiseInCpG, Properties.CpGWarningMessages.FailedSignalToNoiseInCpG, WarningSeverity.Alarm, WarningType.Quality, false, false, parameters.SaveIgnoredWarnings, ref qualityNotUsedForRegion);
                }
                else
                {
                    return VariablePositionCalculateQualityAnalysis.AddWarningAtPosition(cpgOfTheRegion.AnalysisResult.Quality, polymorphismSignalToNoiseValue, parameters.PolymorphismSignalToNoiseLimits, Properties.CpGWarningMessages.UncertainSignalToNoiseInCpG, Properties.CpGWarningMessages.FailedSignalToNoiseInCpG, WarningSeverity.Alarm, WarningType.Quality, false, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality);
                }
            }

            // Positions without a CpGAnalysisResult return Ok and get no signal-to-noise warning.
            return Quality.Ok;
        }
    }
}
