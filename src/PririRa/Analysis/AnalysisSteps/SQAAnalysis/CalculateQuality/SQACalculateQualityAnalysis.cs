using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.Properties;
using PririRa.Analysis.MatlabWrapper;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    /// <summary>
    /// SQA overload of the CalculateQualityAnalysis
    /// </summary>
    public class SQACalculateQualityAnalysis : CalculateQualityAnalysis
    {
        // the maximum amount of dispensations for each warning to be added to the warning popup box
        private const int maxDispensationWarnings = 10;
        
        /// <summary>
        /// Constructor
        /// </summary>
        public SQACalculateQualityAnalysis() : base()
        {
        }

        /// <summary>
        /// SQA overload of the inherited Calculate method
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static SQACalculateQualityResult Calculate(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters)
        {
            return CalculateSQAQuality(inData, parameters);
        }

        /// <summary>
        /// Calculates the number of each type of color switch needed for the quality scale
        /// </summary>
        /// <param name="classification"></param>
        /// <param name="nrOfGoodDispensations"></param>
        /// <param name="nrOfUncertainDispensations"></param>
        /// <param name="nrOfFailedDispensations"></param>
        /// <param name="result"></param>
        private static void SetQuality(Histogram classification, int nrOfGoodDispensations, int nrOfUncertainDispensations, int nrOfFailedDispensations, ref SQACalculateQualityResult result)
        {
            int countGood = 0;
            int countUncertain = 0;
            int countFailed = 0;
            int repeat;
            int nrOfBasesPassed = 0;
            int length = classification.Length;

            for (int i = 0; i < length; i++)
            {
                // The histogram value is the number of bases called in this dispensation. Zero
                // adds no base, and a fractional value is truncated by the cast.
                repeat = (int)classification[i];
                for (int j = 0; j < repeat; j++)
                {
                    // Dispensations are classified by index range. The first nrOfGoodDispensations
                    // are good, the next nrOfUncertainDispensations are uncertain, and the rest
                    // are failed. Each one contributes as many bases as its histogram count, so
                    // with counts {2,0,1}, 1 good and 1 uncertain, this gives 2 good bases, 0
                    // uncertain and 1 failed.
                    if (i < nrOfGoodDispensations)
                    {
                        countGood++;
                        result.QualityOfBaseCalledSequence.Add("P");
                    }
                    else if (i < (nrOfUncertainDispensations + nrOfGoodDispensations))
                    {
                        countUncertain++;
                        result.QualityOfBaseCalledSequence.Add("C");
                    }
                    else
                    {
                        countFailed++;
                        result.QualityOfBaseCalledSequence.Add("F");
                    }
                    nrOfBasesPassed++;
                }
            }

            result.NrGoodBases = countGood;
            result.NrUncertainBases = countUncertain;
            result.NrFailedBases = countFailed;

            result.NrOfGoodDispensations = nrOfGoodDispensations;
            result.NrOfUncertainDispensations = nrOfUncertainDispensations;
            result.NrOfFailedDispensations = nrOfFailedDispensations;
        }
        
        /// <summary>
        /// Calculates the pyrogram quality of the current pyrogram
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        private static SQACalculateQualityResult CalculateSQAQuality(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters)
        {
            SQACalculateQualityResult result = new SQACalculateQualityResult();
            result.BasecalledSequence = inData.BasecalledSequence;
            result.Classification = inData.Classification;

            // With insufficient data, no counts are computed, so the base and dispensation counts
            // keep whatever defaults the result type has, and only the error warning is added.
            if (inData.Quality != Quality.InsufficientData)
            {
                int[] dispErrorPositions, missingPeakPositions;
                int[] classificationIntArray = new int[inData.Classification.Length];

                for (int dispIdx = 0; dispIdx < inData.Classification.Length; dispIdx++)
                {
                    // The histogram values are converted to int with Convert.ToInt32, which rounds
                    // to the nearest integer instead of truncating.
                    classificationIntArray[dispIdx] = Convert.ToInt32(inData.Classification[dispIdx]);
                }

                // call checkpyrogramquality to get the dispErrorPositions and missingPeakPositions arrays
                CallCheckPyrogramQuality((CalculateQualityInData)inData, (IPyrogramAnalysisParameters)parameters, classificationIntArray, out dispErrorPositions, out missingPeakPositions);

                int[] warningPositions, hcbMessages;
                // call matlabCalculateSQAQuality to check for disp errors, missing and spurious peaks based on the settings, and calculate color switches and failed dispensations
                CallMatlabCalculateSQAQuality(inData, parameters, dispErrorPositions, missingPeakPositions, out warningPositions, out hcbMessages);

                // find the nr of dispensations inside the quality window to calculate the number of "good" dispensations and the warning messages
                int nrOfDispensationsInQualityWindow = GetNrOfDispensationsInQualityWindow(inData.Classification, parameters.QualityWindowSize);
                // The order here matters. ParseWarningArray assigns result.WarningMessages, and
                // the following calls append to that list and raise warningPositions before the
                // color switches are counted.
                ParseWarningArray(inData.Classification, hcbMessages, nrOfDispensationsInQualityWindow, maxDispensationWarnings, ref result);
                CalculateOverallBaseLineDriftQuality(inData, parameters, ref result, ref warningPositions);
                CalculateInitialSubstratePeakHeight(inData, parameters, ref result, ref warningPositions);
                CalculateSPFWarnings(inData, parameters, nrOfDispensationsInQualityWindow, maxDispensationWarnings, ref result, ref warningPositions);
                CalculateRLUQuality(inData, parameters, ref result, ref warningPositions);

                int nrOfPassedDispensations, nrOfUncertainDispensations, nrOfFailedDispensations;
                // calculate the number of each color switch needed for the quality scale
                CalculateColorSwitches(inData, warningPositions, out nrOfPassedDispensations, out nrOfUncertainDispensations, out nrOfFailedDispensations);
                SetQuality(inData.Classification, nrOfPassedDispensations, nrOfUncertainDispensations, nrOfFailedDispensations, ref result);
            }
            else
            {
                result.WarningMessages.Add(new Warning(SQAWarningMessages.InsufficientData, WarningSeverity.Error));
            }

            return result;
        }

        /// <summary>
        /// Calculates the 3 counts for color switches needed for the quality scale. Sets the quality according to matlab warnings
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="warningPositions"></param>
        /// <param name="nrOfPassedDispensations"></param>
        /// <param name="nrOfUncertainDispensations"></param>
        /// <param name="nrOfFailedDispensations"></param>
        private static void CalculateColorSwitches(SQACalculateQualityInData inData, int[] warningPositions, out int nrOfPassedDispensations, out int nrOfUncertainDispensations, out int nrOfFailedDispensations)
        {
            Quality qualityForScale = Quality.Good;
            nrOfPassedDispensations = 0;
            nrOfUncertainDispensations = 0;
            nrOfFailedDispensations = 0;

            int currentDispWarning = 0;
            // the quality is set to the worst warning for each dispensation. when the quality changes, the color switch counts are updated. since the bases in a histogram are added together when they're not warned about, 
            // all calls to warningPositions AND to counting the bases are FOR A SINGLE BASE REPEAT each warning. if any dispensation needs even failed warning, the color for counting will be updated to failed.
            // however, it the overall quality is change earlier, that is kept (since we don't want to go down a level once a warning is in the box for a certain quality level)
            for (int dispIdx = 0; dispIdx < warningPositions.Length; dispIdx++)
            {
                int dispensationWarning = warningPositions[dispIdx];    // the actual current warning for this dispensation
                
                // A warning is only acted on when it is higher than the previous position's value.
                // Because UpdateWarningPositions raises all later positions, the values never
                // decrease and this marks the spot where a new level starts.
                if (dispensationWarning > currentDispWarning)           // if the current warning is even worse than the previous one, update the overall quality accordingly. previous warning stored in currentDispWarning
                {
                    // The quality only moves up. Once it is Uncertain it is never reset to Good,
                    // even if a later position carries a lower warning.
                    if (dispensationWarning >= 3 && qualityForScale < Quality.Failed)
                    {
                        qualityForScale = Quality.Failed;
                        // After the break no later dispensation is counted as passed or uncertain,
                        // so all of them end up as failed through the subtraction below.
                        break;                                          // as soon as it's set to failed, we're done - no need to iterate anymore
                    }
                    else if (dispensationWarning >= 1 && qualityForScale <= Quality.Uncertain)
                    {
                        qualityForScale = Quality.Uncertain;
                    }
                }

                // This branch is still reached on the same iteration that sets Uncertain, so that
                // dispensation itself counts as uncertain.
                if (qualityForScale <= Quality.Good)        // any bases still at Good OR Check should be considered good until it reads the failed bases
                {
                    nrOfPassedDispensations++;
                }
                else if (qualityForScale <= Quality.Uncertain)
                {
                    nrOfUncertainDispensations++;
                }

                currentDispWarning = dispensationWarning;
            }

            // Failed is whatever is left after passed and uncertain are counted. That covers the
            // dispensations after the break and any classification entries that lie beyond the end
            // of warningPositions.
            nrOfFailedDispensations = inData.Classification.Length - nrOfPassedDispensations - nrOfUncertainDispensations;
        }

        /// <summary>
        /// Updates the lists of warning positions that determine the dispensation qualities. the integer multipliers set the warning severity    
        /// </summary>
        /// <param name="dispIdx"></param>
        /// <param name="amount"></param>
        /// <param name="warningPositions"></param>
        public static void UpdateWarningPositions(int dispIdx, int amount, ref int[] warningPositions)
        {
            // Every dispensation from dispIdx onward is raised, not just the one at dispIdx, so
            // the quality scale never improves after the first warned position.
            for (int i = dispIdx; i < warningPositions.Length; i++)
            {
                // take the worse of warningPositions[i] (if one exists already) and failed (3). Return the worst of these two
                warningPositions[i] = Math.Min(warningPositions[i] + amount, 3);
            }
        }

        /// <summary>
        /// Sets the warning messages for warnings in the overall baseline drift and sets the warning positional variable. Static to facilitate unit testing
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="result"></param>
        /// <param name="warningPositions"></param>
        private static void CalculateOverallBaseLineDriftQuality(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters, ref SQACalculateQualityResult result, ref int[] warningPositions)
        {
            double overallBaselineDrift = CalculateOverallBaseLineDriftQuality(inData.NormAmp, inData.BaselineDriftValues, 0, inData.BaselineDriftValues.Length);
            Quality warningLevel = GetQuality(overallBaselineDrift, parameters.OverallBaselineDriftLimits.Value1, parameters.OverallBaselineDriftLimits.Value2, true);
            // This only adds +1 from position 0, so the whole run moves at least one level toward
            // uncertain. It is skipped when the native routine returned no positions.
            if (warningLevel >= Quality.Uncertain && warningPositions.Length > 0)
            {
                UpdateWarningPositions(0, 1, ref warningPositions);
                result.WarningMessages.Add(new Warning(SQAWarningMessages.UncertainOverallBaselineDrift, WarningSeverity.Medium));
            }
        }

        /// <summary>
        /// Sets the warning messages for warnings in the initial substrate peak height. Static to facilitate unit testing
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="result"></param>
        /// <param name="warningPositions"></param>
        private static void CalculateInitialSubstratePeakHeight(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters, ref SQACalculateQualityResult result, ref int[] warningPositions)
        {
            bool ispHWarning = CalculateInitialSubstratePeakHeight(inData.NormAmp, inData.ReagentPeakHeight, inData.NoiseValue, (CalculateQualityParameters)parameters);
            // no positional variable to set. never set shared variables twice
            if (ispHWarning)
            {
                result.WarningMessages.Add(new Warning(SQAWarningMessages.InfoHighSubstratePeakHeight, WarningSeverity.Low));
            }
        }

        /// <summary>
        /// Sets the warning messages for warnings in RLU. Static to facilitate unit testing
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="result"></param>
        /// <param name="warningPositions"></param>
        protected static void CalculateRLUQuality(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters, ref SQACalculateQualityResult result, ref int[] warningPositions)
        {
            Quality rluQuality = GetQuality(inData.NormAmp, parameters.RluCutoffLimits.Value1, parameters.RluCutoffLimits.Value2, false);
            // With no positions, the RLU messages are skipped as well as the position updates.
            if (warningPositions.Length > 0)
            {
                if (rluQuality == Quality.Uncertain)
                {
                    UpdateWarningPositions(0, 1, ref warningPositions);
                    result.WarningMessages.Add(new Warning(SQAWarningMessages.UncertainRLUValue, WarningSeverity.Medium));
                }
                else if (rluQuality == Quality.Failed)
                {
                    // Adding 3 from position 0 saturates every position, so CalculateColorSwitches
                    // will count all dispensations as failed.
                    UpdateWarningPositions(0, 3, ref warningPositions);
                    result.WarningMessages.Add(new Warning(SQAWarningMessages.FailedRLUValue, WarningSeverity.Medium));
                }
            }
        }

        /// <summary>
        /// Sets the warning messages for warnings in Peak Height Comp Multiplier (Standard Pyrogram Function). Calls for homopolymers are currently similar, but they will be stricter in SQA 2012 
        /// Static to facilitate unit testing
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="nrOfDispensationsInQualityWindow"></param>
        /// <param name="maxDispensationWarnings"></param>
        /// <param name="result"></param>
        /// <param name="warningPositions"></param>
        private static void CalculateSPFWarnings(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters, int nrOfDispensationsInQualityWindow, int maxDispensationWarnings, ref SQACalculateQualityResult result, ref int[] warningPositions)
        {
            double[] scoreArray = inData.Classification.GetIntensities();
            double[] classificationDeviationsArray = inData.ClassificationDeviations.GetIntensities();

            StringBuilder checkHolder = new StringBuilder();
            StringBuilder failHolder = new StringBuilder();
            StringBuilder homopolymerStringHolder = new StringBuilder();

            double upperLimit;
            double lowerLimit;
            double spfCheckLimit = double.MaxValue;
            int score;

            int nrOfSPFCheckWarnings = 0;
            int nrOfSPFFailWarnings = 0;
            int nrOfHomopolymerWarnings = 0;

            // If the lengths differ, every per-dispensation check is skipped without any message.
            if (scoreArray.Length == classificationDeviationsArray.Length)
            {
                for (int dispIdx = 0; dispIdx < scoreArray.Length; dispIdx++)
                {
                    score = (int)scoreArray[dispIdx];
                    // A score below 1 has no limits to look up, so that dispensation gets neither
                    // an SPF nor a homopolymer check.
                    if (score >= 1) // zero scores are unknown bases
                    {
                        if (parameters.StrictHomopolymerScoring) // select between old (strictHomopolymerScoring = false) and new (strictHomopolymerScoring = true) warning parameters
                        {
                            upperLimit = parameters.GetAdjustedUpperSFPLimit(score);
                            lowerLimit = parameters.GetAdjustedLowerSFPLimit(score);
                        }
                        else
                        {
                            upperLimit = parameters.GetDefaultUpperSFPLimit(score);
                            lowerLimit = parameters.GetDefaultLowerSFPLimit(score);
                        }
                        
                        CalculateSpfWarning(nrOfDispensationsInQualityWindow, maxDispensationWarnings, classificationDeviationsArray, checkHolder, failHolder, upperLimit, lowerLimit, spfCheckLimit, dispIdx, ref warningPositions, ref nrOfSPFCheckWarnings, ref nrOfSPFFailWarnings);

                        // calculate homopolymer scoring
                        CalculateHomopolymerWarning(nrOfDispensationsInQualityWindow, maxDispensationWarnings, homopolymerStringHolder, upperLimit, lowerLimit, dispIdx, ref warningPositions, ref nrOfHomopolymerWarnings);
                    }
                }
            }

            AddWarningMessage(result, checkHolder, failHolder, nrOfSPFCheckWarnings, nrOfSPFFailWarnings, SQAWarningMessages.SPFWarning, SQAWarningMessages.SPFWarning, WarningSeverity.Medium);
            // A null fail builder limits this call to the check branch.
            AddWarningMessage(result, homopolymerStringHolder, null, nrOfHomopolymerWarnings, 0, SQAWarningMessages.HomopolymerWarning, SQAWarningMessages.HomopolymerWarning, WarningSeverity.Medium);
        }

        /// <summary>
        /// Adds a warning message followed by the warned dispensation numbers. Fail warnings take precedence over check warnings
        /// </summary>
        /// <param name="result"></param>
        /// <param name="checkDispensationNumbers"></param>
        /// <param name="failDispensationNumbers"></param>
        /// <param name="nrCheckWarnings"></param>
        /// <param name="nrFailWarnings"></param>
        /// <param name="checkWarningMessage"></param>
        /// <param name="failWarningMessage"></param>
        /// <param name="severity"></param>
        private static void AddWarningMessage(SQACalculateQualityResult result, StringBuilder checkDispensationNumbers, StringBuilder failDispensationNumbers, int nrCheckWarnings, int nrFailWarnings, string checkWarningMessage, string failWarningMessage, WarningSeverity severity)
        {
            // Both branches use checkWarningMessage. failWarningMessage is never read, and the two
            // callers pass the same string for both anyway.
            if (nrFailWarnings > 0 && failDispensationNumbers != null)
            {
                string failMessage = checkWarningMessage;
                failMessage = failMessage + " " + failDispensationNumbers.ToString() + ".";
                result.WarningMessages.Add(new Warning(failMessage, severity));
            }
            else if (nrCheckWarnings > 0 && checkDispensationNumbers != null)
            {
                string checkMessage = checkWarningMessage;
                checkMessage = checkMessage + " " + checkDispensationNumbers.ToString() + ".";
                result.WarningMessages.Add(new Warning(checkMessage, severity));
            }
        }

        /// <summary>
        /// Figures out if the current score has a warning or failed, increments counts and inserts dispensation numbers into a string builder for easy parsing back in the GUI. It also updates warning positions
        /// </summary>
        /// <param name="nrOfDispensationsInQualityWindow"></param>
        /// <param name="maxDispensationWarnings"></param>
        /// <param name="classificationDeviations"></param>
        /// <param name="checkDispensationNumbers"></param>
        /// <param name="failDispensationNumbers"></param>
        /// <param name="upperCheckLimit"></param>
        /// <param name="lowerCheckLimit"></param>
        /// <param name="failLimit"></param>
        /// <param name="dispIdx"></param>
        /// <param name="warningPositions"></param>
        /// <param name="nrCheckWarnings"></param>
        /// <param name="nrFailWarnings"></param>
        private static void CalculateSpfWarning(
            int nrOfDispensationsInQualityWindow,
            int maxDispensationWarnings,
            double[] classificationDeviations,
            StringBuilder checkDispensationNumbers,
            StringBuilder failDispensationNumbers,
            double upperCheckLimit,
            double lowerCheckLimit,
            double failLimit,
            int dispIdx,
            ref int[] warningPositions,
            ref int nrCheckWarnings,
            ref int nrFailWarnings)
        {
            // If both limits are 0, no SPF warning is raised. CalculateHomopolymerWarning handles
            // that case instead.
            if (upperCheckLimit > 0 || lowerCheckLimit > 0)                                 // no warnings to set if limit is 0
            {
                bool isCheckWarning = false;
                bool isFailWarning = false;
                double checkLimit;

                // A deviation of exactly zero selects the lower limit.
                if (classificationDeviations[dispIdx] > 0)                                 // select between upper and lower limits
                {
                    checkLimit = upperCheckLimit;
                }
                else                                                                    
                {
                    checkLimit = lowerCheckLimit;
                }

                // failLimit is passed in as double.MaxValue, so this branch is never taken from
                // CalculateSPFWarnings and only check warnings are produced.
                if (Math.Abs(classificationDeviations[dispIdx]) >= failLimit)             // if deviation is beyond the fail limit, no need to check if it's beyond the check
                {
                    isFailWarning = true;
                }
                else if (Math.Abs(classificationDeviations[dispIdx]) >= checkLimit)       // only if deviation is not beyond fail limit, check 
                {
                    isCheckWarning = true;
                }

                if (isCheckWarning)                                                     // checking for check first ensures that no dispensations are counted twice
                {
                    UpdateWarningPositions(dispIdx, 1, ref warningPositions);

                    if (dispIdx < nrOfDispensationsInQualityWindow)                         // dispensations are only counted in the quality window
                    {
                        // count, add string
                        nrCheckWarnings++;
                        SetDispensationString(maxDispensationWarnings, checkDispensationNumbers, dispIdx + 1, nrCheckWarnings);
                    }
                }

                if (isFailWarning)
                {
                    // update warning positions
                    UpdateWarningPositions(dispIdx, 3, ref warningPositions);
                    nrFailWarnings++;
                }

                if (isFailWarning || isCheckWarning)              // can't be moved up into the if checks since they're used two places
                {
                    if (dispIdx < nrOfDispensationsInQualityWindow)                         // dispensations are only counted in the quality window
                    {
                        // dispIdx + 1 to get the dispensation number. SetDispensationString handles the parsing
                        SetDispensationString(maxDispensationWarnings, failDispensationNumbers, dispIdx + 1, nrCheckWarnings + nrFailWarnings);    
                    }
                }
            }
        }

        /// <summary>
        /// Figures out if the current scores are homopolymere and if so, increments the homopolymere count 
        /// </summary>
        /// <param name="nrOfDispensationsInQualityWindow"></param>
        /// <param name="maxDispensationWarnings"></param>
        /// <param name="checkDispensationNumbers"></param>
        /// <param name="upperCheckLimit"></param>
        /// <param name="lowerCheckLimit"></param>
        /// <param name="dispIdx"></param>
        /// <param name="warningPositions"></param>
        /// <param name="nrCheckWarnings"></param>
        private static void CalculateHomopolymerWarning(
            int nrOfDispensationsInQualityWindow,
            int maxDispensationWarnings,
            StringBuilder checkDispensationNumbers,
            double upperCheckLimit,
            double lowerCheckLimit,
            int dispIdx,
            ref int[] warningPositions,
            ref int nrCheckWarnings)
        {
            // Zero on both limits is what marks a homopolymer warning, so this is the exact
            // opposite of the SPF condition and the two never both fire for the same dispensation.
            if (upperCheckLimit == 0 && lowerCheckLimit == 0)
            {
                // update warnings positions
                UpdateWarningPositions(dispIdx, 1, ref warningPositions);

                if (dispIdx < nrOfDispensationsInQualityWindow) // dispensations are only counted in the quality window
                {
                    // count, add string
                    nrCheckWarnings++;
                    SetDispensationString(maxDispensationWarnings, checkDispensationNumbers, dispIdx + 1, nrCheckWarnings);
                }
            }
        }

        /// <summary>
        /// Sets each dispensation number for the check and fail SFP dispensations. Separates numbers by commas 
        /// </summary>
        /// <param name="maxDispensationWarnings"></param>
        /// <param name="dispensationNumbers"></param>
        /// <param name="dispNr"></param>
        /// <param name="nrWarnings"></param>
        private static void SetDispensationString(int maxDispensationWarnings, StringBuilder dispensationNumbers, int dispNr, int nrWarnings)
        {
            // nrWarnings is 1-based. The first number gets no separator, numbers 1 through max−1
            // are appended, and the max-th adds "..." in their place. Example: with max 10, nine
            // numbers are shown and then "...".
            if (nrWarnings < maxDispensationWarnings)
            {
                if (nrWarnings > 1)
                {
                    dispensationNumbers.Append(", ");
                }

                dispensationNumbers.Append(dispNr);
            }
            else if (nrWarnings == maxDispensationWarnings)
            {
                dispensationNumbers.Append("...");
            }
        }

        /// <summary>
        /// Matlab calls in SQACalculateQualityAnalysis return a position for each dispensation
        /// It's used to know where to start and stop consideringits dispensations for the SQA quality bar & width/height checks
        /// </summary>
        /// <param name="classification"></param>
        /// <param name="qualityWindowSize"></param>
        /// <returns></returns>
        private static int GetNrOfDispensationsInQualityWindow(Histogram classification, int qualityWindowSize)
        {
            int score;
            int nrOfDispensations = classification.Length;
            int dispensationsInHistogram = 0;

            // repeat until either the number of bases in the histogram reaches the quality window size
            // or until the number of dispensations passes the total number of dispensations in the classification
            for (int dispensationsInQualityWindow = 0; dispensationsInQualityWindow < qualityWindowSize && dispensationsInHistogram < nrOfDispensations; dispensationsInHistogram++)
            {
                score = (int)classification[dispensationsInHistogram];
                dispensationsInQualityWindow += score;
            }

            // If the run has fewer bases than the window size, this returns classification.Length.
            // A window size of 0 or less returns 0.
            return dispensationsInHistogram;
        }


        /// <summary>
        /// Calls matlab calculateSQAQuality function with the necessary parameters and returns the warning array and color switch count.
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="dispErrorPositions"></param>
        /// <param name="missingPeakPositions"></param>
        /// <param name="warningPositions"></param>
        /// <param name="hcbMessages"></param>
        public static void CallMatlabCalculateSQAQuality(SQACalculateQualityInData inData, SQACalculateQualityParameters parameters, int[] dispErrorPositions, int[] missingPeakPositions, out int[] warningPositions, out int[] hcbMessages)
        {
            // These are assigned empty arrays first so the out parameters are set even when the
            // call throws.
            warningPositions = new int[0];
            hcbMessages = new int[0];
            // Initialize is called on every invocation and matched by Terminate in the finally
            // block, so each call sets up and tears down the native library.
            NativeMethods.MatlabSQACalculateQualityInitialize();

            IntPtr pDispensationOrder = IntPtr.Zero;
            IntPtr pCompSignalValues = IntPtr.Zero;
            IntPtr pPeakWidths = IntPtr.Zero;
            IntPtr pSignalNoiseRatios = IntPtr.Zero;
            IntPtr pClassification = IntPtr.Zero;
            IntPtr pQNorm = IntPtr.Zero;
            IntPtr pQBaseline = IntPtr.Zero;
            IntPtr pReagentPeakHeight = IntPtr.Zero;
            IntPtr pQReagent = IntPtr.Zero;
            IntPtr pQKnownBases = IntPtr.Zero;
            IntPtr pDispErrorPositions = IntPtr.Zero;
            IntPtr pMissingPeakPositions = IntPtr.Zero;
            IntPtr pMinNoOfPeaksAllowed = IntPtr.Zero;
            IntPtr pbHomopolymerWarningOn = IntPtr.Zero;
            IntPtr pbWidePeaksWarningOn = IntPtr.Zero;
            IntPtr pbSpuriousPeaksWarningOn = IntPtr.Zero;
            IntPtr pbDispErrorWarningOn = IntPtr.Zero;
            IntPtr pbRPHWarningOn = IntPtr.Zero;
            IntPtr pbInitialBaselineWarningOn = IntPtr.Zero;
            IntPtr pbPeakHeightVarWarningOn = IntPtr.Zero;
            IntPtr pbSNWarningOn = IntPtr.Zero;
            IntPtr pbBackgroundWarningOn = IntPtr.Zero;
            IntPtr pbWarningDetectionOn = IntPtr.Zero;
            IntPtr dummyPlhs = IntPtr.Zero;
            IntPtr pColourCount = IntPtr.Zero;
            IntPtr pHcbMessages = IntPtr.Zero;
                
            try
            {
                pDispensationOrder = CMatlabWrapper.StringToMxString(inData.DispensationOrder);
                pCompSignalValues = CMatlabWrapper.DoubleArrayToMxColVector(inData.CompSignalValues.GetIntensities()); 
                pPeakWidths = CMatlabWrapper.DoubleArrayToMxColVector(inData.PeakWidths.GetIntensities());
                pSignalNoiseRatios = CMatlabWrapper.DoubleArrayToMxColVector(inData.SignalToNoiseValues.GetIntensities());
                pClassification = CMatlabWrapper.DoubleArrayToMxColVector(inData.Classification.GetIntensities());
                pQNorm = CMatlabWrapper.DoubleToMxScalar(inData.QNorm);
                // This is passed as zero only because the entry point expects a value in this
                // position. The same applies to pQReagent below.
                pQBaseline = CMatlabWrapper.DoubleToMxScalar(0.0);  //does not need to be used here. only for passing since it's stored in peakheight
                pReagentPeakHeight = CMatlabWrapper.DoubleToMxScalar(inData.ReagentPeakHeight);
                pQReagent = CMatlabWrapper.DoubleToMxScalar(0.0);   //does not need to be used here. only for passing since it's stored in peakheight
                pQKnownBases = CMatlabWrapper.DoubleToMxScalar(inData.QKnownBases);
               
                pDispErrorPositions = CMatlabWrapper.IntegerArrayToMxVector(dispErrorPositions);
                pMissingPeakPositions = CMatlabWrapper.IntegerArrayToMxVector(missingPeakPositions);

                pMinNoOfPeaksAllowed = CMatlabWrapper.DoubleToMxScalar(parameters.MinNoOfPeaksAllowed);

                // The homopolymer and initial baseline flags are always passed as off. Homopolymer
                // warnings are raised in C# by CalculateHomopolymerWarning instead.
                pbHomopolymerWarningOn = CMatlabWrapper.DoubleToMxScalar(0.0);
                pbWidePeaksWarningOn = CMatlabWrapper.DoubleToMxScalar(parameters.WidePeaksWarningOn ? 1.0 : 0.0);
                pbSpuriousPeaksWarningOn = CMatlabWrapper.DoubleToMxScalar(parameters.SpuriousPeaksWarningOn ? 1.0 : 0.0);
                pbDispErrorWarningOn = CMatlabWrapper.DoubleToMxScalar(parameters.DispErrorWarningOn ? 1.0 : 0.0);
                pbRPHWarningOn = CMatlabWrapper.DoubleToMxScalar(parameters.RPHWarningOn ? 1.0 : 0.0);
                pbInitialBaselineWarningOn = CMatlabWrapper.DoubleToMxScalar(0.0);
                pbPeakHeightVarWarningOn = CMatlabWrapper.DoubleToMxScalar(parameters.PeakHeightVarWarningOn ? 1.0 : 0.0);
                pbSNWarningOn = CMatlabWrapper.DoubleToMxScalar(parameters.SNWarningOn ? 1.0 : 0.0);
                pbBackgroundWarningOn = CMatlabWrapper.DoubleToMxScalar(parameters.BackgroundWarningOn ? 1.0 : 0.0);
                pbWarningDetectionOn = CMatlabWrapper.DoubleToMxScalar(parameters.WarningDetectionOn ? 1.0 : 0.0);
                
                // Call MATLAB function: the order of pointers must match the definition of the entry function
                dummyPlhs = NativeMethods.mlfSQACalculateQuality(
                    ref pColourCount, 
                    ref pHcbMessages,
                    pDispensationOrder, 
                    pCompSignalValues, 
                    pPeakWidths,
                    pSignalNoiseRatios,
                    pClassification, 
                    pQNorm, 
                    pQBaseline,
                    pReagentPeakHeight, 
                    pQReagent, 
                    pQKnownBases, 
                    pDispErrorPositions,
                    pMissingPeakPositions,
                    pMinNoOfPeaksAllowed, 
                    pbHomopolymerWarningOn, 
                    pbWidePeaksWarningOn, 
                    pbSpuriousPeaksWarningOn,
                    pbDispErrorWarningOn,
                    pbRPHWarningOn,
                    pbInitialBaselineWarningOn, 
                    pbPeakHeightVarWarningOn, 
                    pbSNWarningOn,     
                    pbBackgroundWarningOn, 
                    pbWarningDetectionOn);

                // Check for possible MATLAB error function calls
                if (CMatlabWrapper.MxScalarToDouble(dummyPlhs) != 0)
                {
                    throw new PyroSmartAnalysisException(ExceptionMessages.MatlabExceptionInCalcQuality);
                }

                warningPositions = CMatlabWrapper.MxVectorToIntegerArray(pColourCount);
                hcbMessages = CMatlabWrapper.MxVectorToIntegerArray(pHcbMessages);
            }
            catch (Exception e)
            {
                // Every failure, including the one thrown just above, is wrapped again here, so
                // callers always see PyroSmartAnalysisException.
                throw new PyroSmartAnalysisException(ExceptionMessages.MatlabExceptionInCalcQuality, e);
            }
            finally
            {
                // Every native array is destroyed whether the call succeeded or failed, including
                // the outputs, so the outputs must be copied into managed arrays before this block
                // runs.
                CMatlabWrapper.Destroy(pDispensationOrder);
                CMatlabWrapper.Destroy(pCompSignalValues);
                CMatlabWrapper.Destroy(pPeakWidths);
                CMatlabWrapper.Destroy(pSignalNoiseRatios);
                CMatlabWrapper.Destroy(pClassification);
                CMatlabWrapper.Destroy(pQNorm);
                CMatlabWrapper.Destroy(pQBaseline);
                CMatlabWrapper.Destroy(pReagentPeakHeight);
                CMatlabWrapper.Destroy(pQReagent);
                CMatlabWrapper.Destroy(pQKnownBases);
                CMatlabWrapper.Destroy(pDispErrorPositions);
                CMatlabWrapper.Destroy(pMissingPeakPositions);
                CMatlabWrapper.Destroy(pMinNoOfPeaksAllowed);
                CMatlabWrapper.Destroy(pbHomopolymerWarningOn);
                CMatlabWrapper.Destroy(pbWidePeaksWarningOn);
                CMatlabWrapper.Destroy(pbSpuriousPeaksWarningOn);
                CMatlabWrapper.Destroy(pbDispErrorWarningOn);
                CMatlabWrapper.Destroy(pbRPHWarningOn);
                CMatlabWrapper.Destroy(pbInitialBaselineWarningOn);
                CMatlabWrapper.Destroy(pbPeakHeightVarWarningOn);
                CMatlabWrapper.Destroy(pbSNWarningOn);
                CMatlabWrapper.Destroy(pbBackgroundWarningOn);
                CMatlabWrapper.Destroy(pbWarningDetectionOn);
                CMatlabWrapper.Destroy(dummyPlhs);
                CMatlabWrapper.Destroy(pColourCount);
                CMatlabWrapper.Destroy(pHcbMessages);                
                // Terminate comes last so that no array is destroyed after the runtime has shut
                // down.
                NativeMethods.MatlabSQACalculateQualityTerminate();
            }
        }

        /// <summary>
        /// Parses the array of hex(binary) numbers for each dispensation. Updates the warning message list in result
        /// </summary>
        /// <param name="classification"></param>
        /// <param name="hcbMessages"></param>
        /// <param name="nrOfDispensationsInQualityWindow"></param>
        /// <param name="maxDispensationWarnings"></param>
        /// <param name="result"></param>
        private static void ParseWarningArray(Histogram classification, int[] hcbMessages, int nrOfDispensationsInQualityWindow, int maxDispensationWarnings, ref SQACalculateQualityResult result)
        {
            List<Warning> warningMessages = new List<Warning>();
            WarningHandler warningHandler = new WarningHandler(maxDispensationWarnings);
            int index = 0;

            // hcbMessages is read as three ints per dispensation, in the order wide, spurious,
            // missing. It must hold at least 3 × classification.Length entries, or the indexing
            // throws.
            for (int dispIdx = 1; dispIdx <= classification.Length; dispIdx++)
            {
                int widePeaks = hcbMessages[index];
                int spuriousPeaks = hcbMessages[index + 1];
                int missingPeaks = hcbMessages[index + 2];

                // Only the low 8 bits of each int are read, and each set bit is passed on as a
                // 1-based warning index. Example: wide = 5 sets bits 0 and 2, which become indexes
                // 1 and 3.
                for (int bit = 0; bit < 8; bit++)
                {
                    // dispIdx is 1-based here, so the <= comparison keeps exactly the first
                    // nrOfDispensationsInQualityWindow dispensations.
                    if ((widePeaks & (1 << bit)) > 0 && dispIdx <= nrOfDispensationsInQualityWindow)
                    {
                        warningHandler.AddWarning(1, bit + 1, dispIdx); // both warningtype and warningIndex are 1-based
                    }

                    if ((spuriousPeaks & (1 << bit)) > 0 && dispIdx <= nrOfDispensationsInQualityWindow)
                    {
                        warningHandler.AddWarning(2, bit + 1, dispIdx); // both warningtype and warningIndex are 1-based
                    }

                    if ((missingPeaks & (1 << bit)) > 0 && dispIdx <= nrOfDispensationsInQualityWindow)
                    {
                        warningHandler.AddWarning(3, bit + 1, dispIdx); // both warningtype and warningIndex are 1-based
                    }
                }

                index += 3;
            }

            int nrOfWarnings = warningHandler.NrOfWarnings();
            for (int i = 0; i < nrOfWarnings; i++)
            {
                string warning = warningHandler.GetWarning(i);
                if (!String.IsNullOrEmpty(warning))
                {
                    warningMessages.Add(new Warning(warning));
                }
            }

            // This replaces the result's warning list instead of appending to it. It therefore has
            // to run before the steps that add baseline, peak height, SPF and RLU messages, or
            // those messages would be lost.
            result.WarningMessages = warningMessages;
        }


        /// <summary>
        /// Class containing dll interop code
        /// </summary>
        internal static class NativeMethods
        {
            [DllImport("MatlabSQACalculateQuality.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void MatlabSQACalculateQualityInitialize();

            [DllImport("MatlabSQACalculateQuality.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern void MatlabSQACalculateQualityTerminate();

            [DllImport("MatlabSQACalculateQuality.dll", CallingConvention = CallingConvention.Cdecl)]
            public static extern IntPtr mlfSQACalculateQuality(
                ref IntPtr outiColourCount,
                ref IntPtr outhcbMessages,
                IntPtr insDispOrder,
                IntPtr infCompSignalValues,
                IntPtr iniPeakWidths,
                IntPtr infSignalNoiseRatios,
                IntPtr iniClassification,
                IntPtr infQNorm,
                IntPtr infQBaseline,
                IntPtr infReagentPeakHeight,
                IntPtr infQReagent,
                IntPtr infQKnownBases,
                IntPtr iniDispErrorPositions,
                IntPtr iniMissingPeakPositions,
                IntPtr iniMinNoOfPeaksAllowed,
                IntPtr inbHomopolymerWarningOn,
                IntPtr inbWidePeaksWarningOn,
                IntPtr inbSpuriousPeaksWarningOn,
                IntPtr inbDispErrorWarningOn,
                IntPtr inbRPHWarningOn,
                IntPtr inbInitialBaselineWarningOn,
                IntPtr inbPeakHeightVarWarningOn,
                IntPtr inbSNWarningOn,
                IntPtr inbBackgroundWarningOn,
                IntPtr inbWarningDetectionOn);
        }
    }
}
