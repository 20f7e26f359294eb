using System;
using System.Collections.Generic;
using System.Text;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.GlobalResources;
using AnalysisWarning = PririRa.GlobalResources.WarningMessageServices.AnalysisWarning;

namespace PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality
{
    public class VariablePositionCalculateQualityAnalysis : CalculateQualityAnalysis
    {
        /// <summary>
        /// This is the maximum number of cycle entries listed in a warning message before ", ..."
        /// is appended.
        /// </summary>
        protected const int m_maxNrOfDisplayedIndexes = 5;

        #region Construction

        /// <summary>
        /// Creates a new Analysis object using default analysis parameters.
        /// </summary>
        public VariablePositionCalculateQualityAnalysis() : base() { }

        #endregion Construction
        #region Protected methods
        #region Quality Check Functions

        /// <summary>
        /// Calculates the quality for an InDel homopolymer warning for an polymorphism that intersects an out of phase region.
        /// </summary>
        /// <param name="inData">The input data for the analysis</param>
        /// <param name="parameters">The analysis parameters</param>
        /// <param name="polyOfTheRegion">The polymorphism under consideration</param>
        /// <returns></returns>
        protected static Quality CalculateInDelHomopolymerWarning(VariablePositionCalculateQualityInData inData, VariablePositionCalculateQualityParameters parameters, Polymorphism polyOfTheRegion)
        {
            InDel indel = polyOfTheRegion as InDel;
            // Only InDels that have an analysis result are checked. Every other case counts as
            // GOOD.
            if ((indel != null) && (polyOfTheRegion.AnalysisResult != null))
            {
                // The InDel is compared with the homopolymer limit. A match gives -1 and no match
                // gives 1, and each is judged against the fixed limits (0, 2).
                InDelHomopolymerConstraint indelHomopolymerConstraints = new InDelHomopolymerConstraint(parameters.InDelHomopolymerWarningLimit);
                bool isInHomopolymer = indelHomopolymerConstraints.Validate(indel);
                double qualityValue = (isInHomopolymer ? -1 : 1);
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, qualityValue, new ValuePair<double, double>(0, 2),
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_INDEL_HOMOPOLYMER_WARNING), (int)AnalysisWarning.VAR_POS_INDEL_HOMOPOLYMER_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_INDEL_HOMOPOLYMER_WARNING), (int)AnalysisWarning.VAR_POS_INDEL_HOMOPOLYMER_WARNING,
                    WarningSeverity.INFO, WarningType.GENERAL, true, false, parameters.SaveIgnoredWarnings);
            }
            return Quality.GOOD;
        }

        /// <summary>
        /// Helper method for calculating the variable position polymorphism surrounding special profile signal fit, looping through all dispensations
        /// /in the region and updating the best fit to store.
        /// </summary>
        /// <param name="polyOfTheRegion">The polymorphism to evaluate.</param>
        /// <param name="region">The region in which the polymorphism is situated.</param>
        /// <param name="signalValues">The measured peak signal values.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <param name="bestNotAllowedQuality">updated to be the worst failing quality in this calculation.</param>
        /// <returns></returns>
        protected static Quality CalculateVarPosPolymorphismSpf(Polymorphism polyOfTheRegion, OutOfPhaseRegion region, Histogram signalValues, ref Quality bestNotAllowedQuality, VariablePositionCalculateQualityParameters parameters)
        {
            Quality quality = Quality.GOOD;
            if (region.RegionResults != null)
            {
                // Each VariablePositionRegionResult is evaluated in turn, and the quality of the
                // last one is returned. All of them share bestNotAllowedQuality.
                foreach (IRegionResult regionRes in region.RegionResults)
                {
                    if (regionRes is VariablePositionRegionResult)
                    {
                        quality = CalculatePolymorphismSpf(polyOfTheRegion, polyOfTheRegion.AnalysisResult, region, regionRes.ResultCombination, regionRes.NormalizedResultCombination, signalValues, ref bestNotAllowedQuality, parameters);
                    }
                }
            }
            return quality;
        }
        /// <summary>
        /// Checks the mean peak width of the quality peaks and adds a warning to the polymorphism.
        /// </summary>
        /// <param name="polyOfTheRegion">the polymorphism to which the warning is added</param>
        /// <param name="peakWidths">the widths of the peaks</param>
        /// <param name="qualityPeaks">the peaks which should be evaluated. If null the mean peak width is 0</param>
        /// <param name="parameters">the analysis parameters</param>
        public static void CalculateWidePeaksQuality(Polymorphism polyOfTheRegion, Histogram peakWidths, bool[] qualityPeaks, VariablePositionCalculateQualityParameters parameters)
        {
            double meanPeakWidth = 0;
            double meanTotalPeakWidth = 0;
            int nrOfQualityPeaks = 0;
            if (qualityPeaks != null)
            {
                // The mean is taken only when widths and flags line up one to one. Otherwise it
                // stays 0, as it does when no peak is flagged.
                if (peakWidths.Length == qualityPeaks.Length)
                {
                    for (int i =0; i < qualityPeaks.Length;i++)
                    {
                        if (qualityPeaks[i])
                        {
                            meanTotalPeakWidth += peakWidths.GetIntensity(i);
                            nrOfQualityPeaks++;
                        }
                    }
                    if (nrOfQualityPeaks > 0)
                    {
                        meanPeakWidth = meanTotalPeakWidth / nrOfQualityPeaks;
                    }
                }
            }

            // The mean width is judged against MeanPeakWidthLimits with high values warned.
            // IgnoreWidePeaks keeps the result out of the quality.
            AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, meanPeakWidth, parameters.MeanPeakWidthLimits,
            WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_MEAN_PEAK_WIDTH_WARNING), (int)AnalysisWarning.VAR_POS_MEAN_PEAK_WIDTH_WARNING,
            WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_PEAK_WIDTH_WARNING), (int)AnalysisWarning.GENERAL_PEAK_WIDTH_WARNING,
            WarningSeverity.INFO, WarningType.SIGNAL, true, parameters.IgnoreWidePeaks, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// Finds the positions of peaks that are missing in a cycle.
        /// </summary>
        /// <param name="inData">a <code>CalculateQualityInData</code> instance that has been filled with all the data needed for calculation
        /// </param>
        /// <param name="parameters">a <code>CalculateQualityParameters</code> instance that has been filled with parameters
        /// </param>
        /// <returns>for each position, true if the peak is part of a missing cycle.
        /// </returns>
        protected static bool[] GetMissingPeakPositions(VariablePositionCalculateQualityInData inData, VariablePositionCalculateQualityParameters parameters)
        {
            // The result is indexed by global position, so every GlobalPosition in the analyzed
            // histogram must be below its length.
            bool[] missingPeakPositions = new bool[inData.AnalyzedTheoreticalHistogram.Length];

            List<char> peakString = new List<char>();
            int startIdx = -1;
            char prevDisp = '\0';
            int globalIdx;
            bool hasAMissingCyclePeak = false;
            foreach (SequenceDispensation disp in inData.AnalyzedTheoreticalHistogram)
            {
                globalIdx = disp.GlobalPosition;
                // A position counts as missing when its signal is below the detection limit scaled
                // to this dispensation, or when RealPeaks marks it 0. Positions beyond RealPeaks
                // are judged by signal alone.
                if (((inData.SignalValues[globalIdx] < (disp.GetScaleFactor() * parameters.MissingPeaksInCycleDetectionLimit))) ||
                    ((globalIdx < inData.RealPeaks.Length) && (inData.RealPeaks[globalIdx] == 0)))
                {
                    // A repeated dispensation inside a run of missing peaks does not start a new
                    // count. It is only marked when the run has already been found to be a missing
                    // cycle.
                    if (!peakString.Contains(disp.Dispensation))
                    {
                        if (peakString.Count == 0)
                        {
                            startIdx = globalIdx;
                        }
                        peakString.Add(disp.Dispensation);
                        int nrOfDifferentPeaksInCycle = 0;
                        foreach (char dsp in peakString)
                        {
                            // The loop counts the distinct missing dispensations held so far that
                            // differ from the last dispensation that had a real peak, once such a
                            // dispensation has been seen. Reaching 3 marks everything from the
                            // first missing position up to here as a missing cycle.
                            if ((dsp != prevDisp) && (prevDisp != '\0'))
                            {
                                nrOfDifferentPeaksInCycle++;
                            }
                        }
                        if (nrOfDifferentPeaksInCycle == 3)
                        {
                            hasAMissingCyclePeak = true;
                            for (int i = startIdx; i <= globalIdx; i++)
                            {
                                missingPeakPositions[i] = true;
                            }
                        }
                    }
                    else
                    {
                        if (hasAMissingCyclePeak)
                        {
                            missingPeakPositions[globalIdx] = true;
                        }
                    }
                }
                else
                {
                    // Any present peak ends the current run, so a missing cycle must be made of
                    // consecutive missing positions. The present dispensation is remembered as the
                    // reference for the next run.
                    hasAMissingCyclePeak = false;
                    peakString.Clear();
                    startIdx = -1;
                    prevDisp = disp.Dispensation;
                }
            }
            return missingPeakPositions;
        }

        /// <summary>
        /// Calculates the quality for a number of reference peaks.
        /// </summary>
        /// <param name="inData">a <code>CalculateQualityInData</code> instance that has been filled with all the data needed for calculation
        /// </param>
        /// <param name="parameters">a <code>CalculateQualityParameters</code> instance that has been filled with parameters
        /// </param>
        /// <param name="polyOfTheRegion"></param>
        /// <returns>a number signifying the quality of the input data.
        /// </returns>
        protected static Quality CalculateReferencePeaksQuality(VariablePositionCalculateQualityInData inData, VariablePositionCalculateQualityParameters parameters, Polymorphism polyOfTheRegion)
        {
            if ((polyOfTheRegion.AnalysisResult != null) && (inData.ReferencePeaks != null))
            {
                int nrOfReferencePeaks = 0;
                // ConstantPeaks is counted here, while ReferencePeaks is only checked for null.
                // Both must be present when this runs.
                foreach (bool isRefPeak in inData.ConstantPeaks)
                {
                    if (isRefPeak)
                    {
                        nrOfReferencePeaks++;
                    }
                }
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, nrOfReferencePeaks, parameters.NrOfReferencePeaksLimits,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_NR_OF_REFERENCE_PEAKS_WARNING), (int)AnalysisWarning.VAR_POS_NR_OF_REFERENCE_PEAKS_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_NR_OF_REFERENCE_PEAKS_WARNING), (int)AnalysisWarning.VAR_POS_NR_OF_REFERENCE_PEAKS_WARNING,
                    WarningSeverity.INFO, WarningType.SIGNAL, false, false, parameters.SaveIgnoredWarnings);
            }

            return Quality.GOOD;
        }

        /// <summary>
        /// Calculates the quality for a QNorm warning
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="polyOfTheRegion"></param>
        /// <returns></returns>
        protected static Quality CalculateQNormQuality(VariablePositionCalculateQualityInData inData, VariablePositionCalculateQualityParameters parameters, Polymorphism polyOfTheRegion)
        {
            if (polyOfTheRegion.AnalysisResult != null)
            {
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, inData.QualityOfRegression, parameters.QNormLimits,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_QNORM_WARNING), (int)AnalysisWarning.VAR_POS_QNORM_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_QNORM_WARNING), (int)AnalysisWarning.GENERAL_QNORM_WARNING,
                    WarningSeverity.INFO, WarningType.SIGNAL, true, false, parameters.SaveIgnoredWarnings);
            }

            return Quality.GOOD;
        }

        /// <summary>
        /// Calculates the quality for the QDropOff warning
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="polyOfTheRegion"></param>
        /// <returns></returns>
        protected static Quality CalculateDropOffQuality(VariablePositionCalculateQualityInData inData, VariablePositionCalculateQualityParameters parameters, Polymorphism polyOfTheRegion)
        {
            if (polyOfTheRegion.AnalysisResult != null)
            {
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, inData.MarginalDropOffDecrease, parameters.QDropOffLimits,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_QDROPOFF_WARNING), (int)AnalysisWarning.VAR_POS_QDROPOFF_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_QDROPOFF_WARNING), (int)AnalysisWarning.GENERAL_QDROPOFF_WARNING,
                    WarningSeverity.INFO, WarningType.SIGNAL, true, false, parameters.SaveIgnoredWarnings);
            }

            return Quality.GOOD;
        }

        /// <summary>
        /// Calculates the quality for the shift influence to the baseline compensation
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="parameters"></param>
        /// <param name="polyOfTheRegion"></param>
        /// <returns></returns>
        protected static Quality CalculateOverallBaseLineDriftQualityForVarPos(VariablePositionCalculateQualityInData inData, Polymorphism polyOfTheRegion, OutOfPhaseRegion region, VariablePositionCalculateQualityParameters parameters)
        {
            if (polyOfTheRegion.AnalysisResult != null)
            {
                // Drift is measured over positions from the region start up to start + Length.
                Histogram baselineDriftValuesOfTheRegion = inData.BaselineDriftValues;
                int startPos = region.GetStartPosition();
                int endPos = startPos + region.Length;
                double overallBaselineDrift = CalculateOverallBaseLineDriftQuality(inData.NormAmp, baselineDriftValuesOfTheRegion, startPos, endPos);
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, overallBaselineDrift, parameters.OverallBaselineDriftLimits,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_BASELINE_DRIFT_WARNING), (int)AnalysisWarning.VAR_POS_BASELINE_DRIFT_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_BASELINE_DRIFT_WARNING), (int)AnalysisWarning.VAR_POS_BASELINE_DRIFT_WARNING,
                    WarningSeverity.INFO, WarningType.GENERAL, true, parameters.IgnoreInitialBaselineDrift, parameters.SaveIgnoredWarnings);
            }

            return Quality.GOOD;
        }


        /// <summary>
        /// Calculates the quality for a bad qulaity window. The point is calculated using the <see cref="CalculateQualityWindowQuality"/> method
        /// but the values are put into the structure.
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="polyOfTheRegion"></param>
        /// <param name="snpRegion"></param>
        /// <param name="missingPeakPositions"></param>
        /// <param name="previuosRefPatterQuality"></param>
        /// <param name="parameters"></param>
        /// <param name="surrSpfQuality"></param>
        /// <param name="referencePatternScoreQuality"></param>
        /// <returns></returns>
        protected static Quality CalculateQualityWindowQuality(VariablePositionCalculateQualityInData inData, Polymorphism polyOfTheRegion, OutOfPhaseRegion snpRegion, bool[] missingPeakPositions, Quality previuosRefPatterQuality, VariablePositionCalculateQualityParameters parameters, out Quality surrSpfQuality, out Quality referencePatternScoreQuality)
        {
            // A local override of GOOD is passed as the worst-quality tracker, so the caller's
            // state is not changed.
            Quality overrideQuality = Quality.GOOD;
            return CalculateQualityWindowQuality(inData, polyOfTheRegion, snpRegion, missingPeakPositions, ref overrideQuality, previuosRefPatterQuality, parameters, out surrSpfQuality, out referencePatternScoreQuality);
        }
        
        /// <summary>
        /// Calculates the quality of the peaks in the quality window of a polymorphism.
        /// </summary>
        /// <param name="inData">a <code>CalculateQualityInData</code> instance that has been filled with all the data needed for calculation
        /// </param>
        /// <param name="polyOfTheRegion">polymorphism</param>
        /// <param name="parameters"></param>
        /// <returns>Polymorphism calculate quality</returns>
        protected static Quality CalculateQualityWindowQuality(VariablePositionCalculateQualityInData inData, Polymorphism polyOfTheRegion, OutOfPhaseRegion snpRegion, bool[] missingPeakPositions, ref Quality bestNotAllowedQuality, Quality previuosRefPatterQuality, VariablePositionCalculateQualityParameters parameters, out Quality surrSpfQuality, out Quality referencePatternScoreQuality)
        {
            Histogram signalValues = inData.SignalValues;
            //do not always check all quality peaks in quality window
            List<SequenceDispensation> qualityWindowPeaks = snpRegion.GetQualityWindowPeaks(inData.QualityPeaks, parameters.NrOfIncludedQualityPeaksAfterVariableRegion, parameters.MinimumNumberOfPeaksInWindow, parameters.MaxPeakHeightForQualityPeaks);
            // All quality peaks before and in the region are collected, while the scored peaks
            // come from the narrower quality window list.
            List<SequenceDispensation> dispensions = snpRegion.GetAllQualityPeaksBeforeAndInRegion(inData.QualityPeaks, parameters.MaxPeakHeightForQualityPeaks);
            double normalizedDiff;
            double difference = 0;
            int spfCounter = 0; //counts peaks surrounding SNP
            double totalDifference = 0;
            double totalReferenceDifference = 0;
            int totalRefPeakCounter = 0;
            int refPeakCounter = 0;
            int globalIdx;
            StringBuilder failSpfDispensations = new StringBuilder();
            StringBuilder checkSpfDispensations = new StringBuilder();
            checkSpfDispensations.Append(WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_SURROUNDING_QUALITY_WARNING) + WarningMessageServices.CHECK_WARNING_INIT_STRING);
            failSpfDispensations.Append(WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_REFERENCE_PATTERN_QUALITY_WARNING) + WarningMessageServices.FAIL_WARNING_INIT_STRING);

            int nrOfFailSpfIdxs = 0;
            int nrOfCheckSpfqIdxs = 0;
            // The limits are copied before the InDel scaling. This does not change the shared
            // parameters only if ValuePair is a value type.
            ValuePair<double, double> spfLimits = parameters.SurroundingSpfLimits;
            if (polyOfTheRegion is InDel)
            {
                spfLimits.Value1 *= parameters.SurroundingSpfInDelFactor;
                spfLimits.Value2 *= parameters.SurroundingSpfInDelFactor;
            }

            foreach (SequenceDispensation disp in qualityWindowPeaks)
            {
                globalIdx = disp.GlobalPosition;
                // Each quality window peak that is not flagged as part of a missing cycle is
                // scored, so cycles already reported as missing are not counted again as poor
                // signal fit.
                if (((globalIdx >= missingPeakPositions.Length) || !missingPeakPositions[globalIdx]))
                {
                    double value = CalculateNormPeakDev(signalValues, disp, out normalizedDiff, parameters);
                    CheckAndSetDispensationWarnings(spfLimits.Value1, spfLimits.Value2, globalIdx, value, checkSpfDispensations, failSpfDispensations, ref nrOfCheckSpfqIdxs, ref nrOfFailSpfIdxs, true);
                    // The squared deviation is taken relative to the ideal height, with heights
                    // below 1 treated as 1 so a zero-height peak does not divide by zero. For
                    // example, a normalized deviation of 0.3 gives 0.09 at ideal height 0 or 1,
                    // and 0.0225 at ideal height 2.
                    difference = Math.Pow(normalizedDiff / Math.Max(1, disp.GetIdealIntensity()), 2);
                    // Peaks that pass the lower limit and have an ideal height of 0 are left out
                    // of both averages, so empty cycles do not dilute the pattern score.
                    if (!((value < spfLimits.Value1) && (disp.GetIdealIntensity() == 0)))
                    {
                        // Peaks below the lower limit add to the reference-only average, and all
                        // others add to the counter that is passed on as the reference peak count.
                        if (value < spfLimits.Value1)
                        {
                            totalReferenceDifference += difference;
                            totalRefPeakCounter++;
                        }
                        else
                        {
                            refPeakCounter++;
                        }
                        totalDifference += difference;
                        spfCounter++;
                    }
                }
            }
            failSpfDispensations.Append(WarningMessageServices.FAIL_WARNING_END_STRING);
            checkSpfDispensations.Append(WarningMessageServices.CHECK_WARNING_END_STRING);
            // Both averages stay 0 when nothing was counted, which avoids a division by zero.
            if (totalRefPeakCounter > 0)
            {
                totalReferenceDifference /= totalRefPeakCounter;
            }
            if (spfCounter > 0)
            {
                totalDifference /= spfCounter;
            }
            referencePatternScoreQuality = SetReferenceSequencePatternQuality(polyOfTheRegion, totalDifference, totalReferenceDifference, refPeakCounter, spfCounter, WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_REFERENCE_PATTERN_QUALITY_WARNING), (int)AnalysisWarning.VAR_POS_REFERENCE_PATTERN_QUALITY_WARNING,
                WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.REFERENCE_PATTERN_QUALITY_WARNING), (int)AnalysisWarning.REFERENCE_PATTERN_QUALITY_WARNING, parameters, ref bestNotAllowedQuality, previuosRefPatterQuality);
            string checkSurrSpfMsg = checkSpfDispensations.ToString();
            string failSurrSpfMsg = failSpfDispensations.ToString();
            int checkSurrSpfMsgId = (int)AnalysisWarning.VAR_POS_SURROUNDING_QUALITY_WARNING;
            int failSurrSpfMsgId = (int)AnalysisWarning.GENERAL_REFERENCE_PATTERN_QUALITY_WARNING;
            // The value -1 means no flagged cycle, 0 means at least one check cycle and 1 means at
            // least one fail cycle. Against the limits (-0.5, 0.5), these map to the three quality
            // levels.
            int surrSpfValue = -1;
            if (nrOfCheckSpfqIdxs > 0)
            {
                surrSpfValue = 0;
                // When more than m_maxNrOfDisplayedIndexes cycles are flagged, the cycle list is
                // replaced by the short many-cycles message, and that warning is added at once
                // with the current value.
                if (nrOfCheckSpfqIdxs > m_maxNrOfDisplayedIndexes)
                {
                    checkSurrSpfMsg = WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_SURROUNDING_QUALITY_WARNING_MANY_CYCLES);
                    checkSurrSpfMsgId = (int)AnalysisWarning.VAR_POS_SURROUNDING_QUALITY_WARNING_MANY_CYCLES;
                    surrSpfQuality = AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, surrSpfValue, new ValuePair<double, double>(-0.5, 0.5),
                        checkSurrSpfMsg, checkSurrSpfMsgId, failSurrSpfMsg, failSurrSpfMsgId, WarningSeverity.INFO, WarningType.DISPENSATION, true, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality);
                }
            }
            if (nrOfFailSpfIdxs > 0)
            {
                surrSpfValue = 1;
                if (nrOfFailSpfIdxs > m_maxNrOfDisplayedIndexes)
                {
                    failSurrSpfMsg = WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_SURROUNDING_QUALITY_WARNING_MANY_CYCLES);
                    failSurrSpfMsgId = (int)AnalysisWarning.GENERAL_SURROUNDING_QUALITY_WARNING_MANY_CYCLES;
                    surrSpfQuality = AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, surrSpfValue, new ValuePair<double, double>(-0.5, 0.5),
                        checkSurrSpfMsg, checkSurrSpfMsgId, failSurrSpfMsg, failSurrSpfMsgId, WarningSeverity.INFO, WarningType.DISPENSATION, true, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality);
                }
            }
            // This call always runs after any many-cycles calls. Because it shares
            // bestNotAllowedQuality with them, it adds nothing when an equal or worse quality was
            // already recorded.
            surrSpfQuality = AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, surrSpfValue, new ValuePair<double, double>(-0.5, 0.5),
                        checkSurrSpfMsg, checkSurrSpfMsgId, failSurrSpfMsg, failSurrSpfMsgId, WarningSeverity.INFO, WarningType.DISPENSATION, true, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality);

            Quality returnQuality;
            // The returned quality is the worse of the surrounding fit quality and the reference
            // pattern quality.
            if ((surrSpfQuality == Quality.BAD) || (referencePatternScoreQuality == Quality.BAD))
            {
                returnQuality = Quality.BAD;
            }
            else if ((surrSpfQuality == Quality.WARNING) || (referencePatternScoreQuality == Quality.WARNING))
            {
                returnQuality = Quality.WARNING;
            }
            else
            {
                returnQuality = Quality.GOOD;
            }


            return returnQuality;
        }

        /// <summary>
        /// Calculate the quality of the preceeding peaks
        /// </summary>
        /// <param name="inData"></param>
        /// <param name="polyOfTheRegion"></param>
        /// <param name="snpRegion"></param>
        /// <param name="dispErrorPositions"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected static Quality CalculatePreceedingPeaksQuality(VariablePositionCalculateQualityInData inData, Polymorphism polyOfTheRegion, OutOfPhaseRegion snpRegion, int[] dispErrorPositions, bool[] missingPeakPositions, VariablePositionCalculateQualityParameters parameters)
        {
            List<SequenceDispensation> dispensions = snpRegion.GetAllQualityPeaksBeforeAndInRegion(inData.QualityPeaks, parameters.MaxPeakHeightForQualityPeaks);
            StringBuilder failDispErrorDispensations = new StringBuilder();
            StringBuilder failMissingCycleDispensations = new StringBuilder();
            StringBuilder checkDispErrorDispensations = new StringBuilder();
            StringBuilder checkMissingCycleDispensations = new StringBuilder();
            int nrOfFailDispErrorIdxs = 0;
            int nrOfFailCycleIdxs = 0;
            int nrOfCheckDispErrorIdxs = 0;
            int nrOfCheckCycleIdxs = 0;
            int spanStart = -1;
            int spanEnd = -1;
            foreach (SequenceDispensation disp in dispensions)
            {
                int globalIdx = disp.GlobalPosition;
                // Positions outside dispErrorPositions or missingPeakPositions are skipped rather
                // than indexed.
                if (globalIdx < dispErrorPositions.Length)
                {
                    CheckAndSetDispensationWarnings(parameters.DispensationErrorLimits.Value1, parameters.DispensationErrorLimits.Value2, globalIdx, dispErrorPositions[globalIdx], checkDispErrorDispensations, failDispErrorDispensations, ref nrOfCheckDispErrorIdxs, ref nrOfFailDispErrorIdxs, true);
                }
                if (globalIdx < missingPeakPositions.Length)
                {
                    if (missingPeakPositions[globalIdx])
                    {
                        // A span of missing cycle positions is reported only once, from its first
                        // position. The inner loop then searches forward for the last position of
                        // that consecutive run.
                        if (globalIdx == 0 || ((globalIdx > 0) && !missingPeakPositions[globalIdx - 1]))
                        {
                            spanStart = globalIdx;
                            for (int i = globalIdx + 1; i < missingPeakPositions.Length; i++)
                            {
                                // The run ends at the last array element or just before the next
                                // unflagged position. A span starting on the last element is never
                                // reported, because the inner loop does not run.
                                if (i == missingPeakPositions.Length - 1 || ((i < missingPeakPositions.Length - 1) && !missingPeakPositions[i + 1]))
                                {
                                    spanEnd = i;
                                }
                                if (spanStart >= 0 && spanEnd >= 0)
                                {
                                    // The value 1 is compared against the missing cycle limits.
                                    // Whether that value gives a check, a fail or no warning
                                    // therefore depends only on those limits.
                                    CheckAndSetDispensationSpanWarnings(parameters.MissingPeaksInCycleLimits.Value1, parameters.MissingPeaksInCycleLimits.Value2, spanStart, spanEnd, 1, checkMissingCycleDispensations, failMissingCycleDispensations, ref nrOfCheckCycleIdxs, ref nrOfFailCycleIdxs, true);
                                    spanStart = -1;
                                    spanEnd = -1;
                                    break;
                                }
                            }
                        }
                    }
                }
            }


            Quality dispQuality = AddDispensionWarningAtPosition(polyOfTheRegion, checkDispErrorDispensations, failDispErrorDispensations, WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_DISPENSATION_CAL_WARNING), (int)AnalysisWarning.VAR_POS_DISPENSATION_CAL_WARNING,
                WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_DISPENSATION_CAL_WARNING), (int)AnalysisWarning.GENERAL_DISPENSATION_CAL_WARNING,
                WarningSeverity.INFO, WarningType.DISPENSATION, parameters.IgnorePossibleDispensationErrors, parameters.SaveIgnoredWarnings);
            Quality cycle = AddDispensionWarningAtPosition(polyOfTheRegion, checkMissingCycleDispensations, failMissingCycleDispensations, WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_MISSING_CYCLEPEAK_WARNING), (int)AnalysisWarning.GENERAL_MISSING_CYCLEPEAK_WARNING,
                WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_MISSING_CYCLEPEAK_WARNING), (int)AnalysisWarning.GENERAL_MISSING_CYCLEPEAK_WARNING,
                WarningSeverity.INFO, WarningType.DISPENSATION, false, parameters.SaveIgnoredWarnings);

            if (dispQuality == Quality.BAD || cycle == Quality.BAD)
            {
                return Quality.BAD;
            }
            else if (dispQuality == Quality.WARNING || cycle == Quality.WARNING)
            {
                return Quality.WARNING;
            }
            else
            {
                return Quality.GOOD;
            }

        }

        /// <summary>
        /// Calculates the quality fo template noise check
        /// </summary>
        /// <param name="polyOfTheRegion">the polymorphism to test</param>
        /// <param name="theoreticalHistogram">the theoretical histogram</param>
        /// <param name="realPeakLevel">the level of real peaks.</param>
        /// <param name="parameters">the analysis parameters</param>
        /// <returns>the quality of the check</returns>
        protected static Quality CalculateTemplateNoiseQuality(Polymorphism polyOfTheRegion, TheoreticalHistogram theoreticalHistogram, double realPeakLevel, VariablePositionCalculateQualityParameters parameters)
        {
            // Low real peak levels produce warnings against the template noise limits.
            // IgnoreLowSignalToNoiseRatio keeps the result out of the quality.
            return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, realPeakLevel, parameters.TemplateNoiseDeviationLimits,
                WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_TEMPLATE_NOISE_WARNING), (int)AnalysisWarning.VAR_POS_TEMPLATE_NOISE_WARNING,
                WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_TEMPLATE_NOISE_WARNING), (int)AnalysisWarning.GENERAL_TEMPLATE_NOISE_WARNING,
                WarningSeverity.INFO, WarningType.SIGNAL, true, parameters.IgnoreLowSignalToNoiseRatio, parameters.SaveIgnoredWarnings);
        }

        /// <summary>
        /// Calculates the quality for the RLU cutoff
        /// </summary>
        /// <param name="polyOfTheRegion">the polymorphism to check</param>
        /// <param name="parameters">the analysis parameters</param>
        /// <returns>the quality of RLU cutoff</returns>
        protected static Quality CalculateRLUQuality(Polymorphism polyOfTheRegion, OutOfPhaseRegion region, VariablePositionCalculateQualityParameters parameters)
        {
            if (polyOfTheRegion.AnalysisResult != null)
            {

                // The average region scale factor is judged against RluCutoffLimits, and low
                // values are warned.
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, region.GetAverageScaleFactor(), parameters.RluCutoffLimits,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_RLUCUTOFF_WARNING), (int)AnalysisWarning.VAR_POS_RLUCUTOFF_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_RLUCUTOFF_WARNING), (int)AnalysisWarning.GENERAL_RLUCUTOFF_WARNING,
                    WarningSeverity.INFO, WarningType.GENERAL, false, false, parameters.SaveIgnoredWarnings);
            }

            return Quality.GOOD;
        }
        #endregion

        #region Helper methods

        protected static double CalculateNormPeakDev(Histogram signalValues, SequenceDispensation qualityPeak, out double normalizedDiff, VariablePositionCalculateQualityParameters parameters)
        {
            double originalSignalValue = qualityPeak.GetIdealIntensity();
            double difference;
            // For an expected empty 'A' cycle, the measured signal is first multiplied by
            // APeakReductionFactor before it is compared.
            if ((originalSignalValue == 0) && (qualityPeak.Dispensation == 'A'))
            {
                difference = qualityPeak.GetCompensatedIntensity() - signalValues[qualityPeak.GlobalPosition] * parameters.APeakReductionFactor;
            }
            else
            {
                difference = qualityPeak.GetCompensatedIntensity() - signalValues[qualityPeak.GlobalPosition];
            }
            // The absolute deviation is divided by the peak's scale factor, so it is in units of a
            // single peak height. It is returned through normalizedDiff in addition to the
            // tolerance-relative value.
            normalizedDiff = Math.Abs(difference) / qualityPeak.GetScaleFactor();
            double lowerTolerance = parameters.GetLowerPeakErrorTolerance(originalSignalValue);
            double higherTolerance = parameters.GetHigherPeakErrorTolerance(originalSignalValue);
            // An expected value above the measured one is divided by the lower tolerance, and one
            // below it by the upper tolerance. A tolerance that is not positive yields 0.
            if (difference > 0)
            {
                if (lowerTolerance > 0)
                {
                    return normalizedDiff / lowerTolerance;
                }
            }
            else if (higherTolerance > 0)
            {
                return normalizedDiff / higherTolerance;
            }
            return 0;
        }

        /// <summary>
        /// Helper method for calculating the polymorphism surrounding special profile signal fit.
        /// </summary>
        /// <param name="polyOfTheRegion">The polymorphism to evaluate.</param>
        /// <param name="analysisResult">The analysis results.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <returns></returns>
        protected static Quality CalculatePolymorphismSpf(Polymorphism polyOfTheRegion, PolymorphismAnalysisResult analysisResult, OutOfPhaseRegion region, TheoreticalAlternative resultCombination, TheoreticalAlternative normalizedResultCombination, Histogram signalValues, ref Quality bestNotAllowedQuality, VariablePositionCalculateQualityParameters parameters)
        {
            Quality spfQuality = Quality.GOOD;
            double relativeDifference = 0;
            int globalIdx = region.GetStartPosition();
            if ((normalizedResultCombination != null) && (resultCombination != null))
            {
                double normalizedDiff;
                int warningsCheckCount = 0;
                int warningsFailCount = 0;
                StringBuilder checkSpfWarningCyclesMsg = new StringBuilder();
                StringBuilder failSpfWarningCyclesMsg = new StringBuilder();
                //collect information about cycles failing the surrounding special fif profile fit
                checkSpfWarningCyclesMsg.Append(WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_SURROUNDING_QUALITY_WARNING) + WarningMessageServices.CHECK_WARNING_INIT_STRING);
                failSpfWarningCyclesMsg.Append(WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_REFERENCE_PATTERN_QUALITY_WARNING) + WarningMessageServices.FAIL_WARNING_INIT_STRING);
                for (int i = 0; i < normalizedResultCombination.Length; i++)
                {
                    double endResult = Math.Round(resultCombination[i], 4);
                    SequenceDispensation disp = region[i];
                    // globalIdx starts at the region start and rises by one per entry, so entry i
                    // of the result combination lines up with signal position start + i. The
                    // combinations must not be longer than the region.
                    normalizedDiff = (normalizedResultCombination[i] - signalValues[globalIdx]) / disp.GetScaleFactor();
                    double floorTolerance = parameters.GetLowerPeakErrorTolerance(Math.Floor(endResult));
                    double ceilTolerance = parameters.GetLowerPeakErrorTolerance(Math.Ceiling(endResult));
                    // The lower tolerance is interpolated linearly between the tolerances of the
                    // two integer heights around the expected result. For example, with endResult
                    // 1.3, a tolerance of 0.2 at height 1 and 0.4 at height 2 give 0.2 + 0.3 *
                    // (0.4 - 0.2) = 0.26.
                    double lowerTolerance = floorTolerance + ((endResult - Math.Floor(endResult)) * (ceilTolerance - floorTolerance));
                    double higherFloorTolerance = parameters.GetHigherPeakErrorTolerance(Math.Floor(endResult));
                    double higherCeilTolerance = parameters.GetHigherPeakErrorTolerance(Math.Ceiling(endResult));
                    // The same interpolation is done for the upper tolerance. When endResult is a
                    // whole number, floor and ceiling are equal and the tolerance at that height
                    // is used as is.
                    double higherTolerance = higherFloorTolerance + ((endResult - Math.Floor(endResult)) * (higherCeilTolerance - higherFloorTolerance));
                    // A positive normalizedDiff means the expected value is above the measured
                    // signal, so it is scaled by the lower tolerance; otherwise the upper
                    // tolerance is used. If the chosen tolerance is not positive,
                    // relativeDifference keeps its value from the previous cycle, or 0 on the
                    // first one.
                    if (normalizedDiff > 0)
                    {
                        if (lowerTolerance > 0)
                        {
                            relativeDifference = Math.Abs(normalizedDiff) / lowerTolerance;
                        }
                    }
                    else if (higherTolerance > 0)
                    {
                        relativeDifference = Math.Abs(normalizedDiff) / higherTolerance;
                    }

                    ValuePair<double, double> spfLimits = parameters.PolymorphismSpfLimits;
                    if (polyOfTheRegion is InDel)
                    {
                        spfLimits.Value1 *= parameters.SurroundingSpfInDelFactor;
                        spfLimits.Value2 *= parameters.SurroundingSpfInDelFactor;
                    }
                    CheckAndSetDispensationWarnings(spfLimits.Value1, spfLimits.Value2, globalIdx, relativeDifference, checkSpfWarningCyclesMsg, failSpfWarningCyclesMsg, ref warningsCheckCount, ref warningsFailCount, true);
                    globalIdx++;
                }
                checkSpfWarningCyclesMsg.Append(WarningMessageServices.CHECK_WARNING_END_STRING);
                failSpfWarningCyclesMsg.Append(WarningMessageServices.CHECK_WARNING_END_STRING);
                string checkSurrSpfMsg = checkSpfWarningCyclesMsg.ToString();
                string failSurrSpfMsg = failSpfWarningCyclesMsg.ToString();
                int checkSurrSpfMsgID = (int)AnalysisWarning.VAR_POS_SURROUNDING_QUALITY_WARNING;
                int failSurrSpfMsgID = (int)AnalysisWarning.GENERAL_REFERENCE_PATTERN_QUALITY_WARNING;
                int surrSpfValue = -1;
                if (warningsCheckCount > 0)
                {
                    surrSpfValue = 0;
                }
                if (warningsFailCount > 0)
                {
                    surrSpfValue = 1;
                }
                return AddWarningAtPosition(analysisResult.Quality, surrSpfValue, new ValuePair<double, double>(-0.5, 0.5),
                    checkSurrSpfMsg, checkSurrSpfMsgID, failSurrSpfMsg, failSurrSpfMsgID, WarningSeverity.INFO, WarningType.GENERAL, true, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality);
            }


            return spfQuality;
        }


        /// <summary>
        /// Calculates the quality which checks if the signal to noise ratio is high enough for a polymorphism or stretch of polymorphims.
        /// </summary>
        /// <param name="polyOfTheRegion">The polymorphism to check.</param>
        /// <param name="region">The region in which the polymorphism is situated.</param>
        /// <param name="realPeakLevel">the level of real peaks.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <param name="bestNotAllowedQuality">The worst failing quality in the check.</param>
        /// <returns></returns>
        protected static Quality CalculateSignalToNoiseQuality(Polymorphism polyOfTheRegion, OutOfPhaseRegion region, double realPeakLevel, ref Quality bestNotAllowedQuality, VariablePositionCalculateQualityParameters parameters)
        {
            double signalToNoise;
            if ((polyOfTheRegion.AnalysisResult != null) && (polyOfTheRegion.AnalysisResult != null))
            {
                double averageScaleFactor = region.GetAverageScaleFactor();
                // The signal-to-noise ratio is the average region scale factor divided by the real
                // peak level. If realPeakLevel is 0, this floating-point division gives infinity
                // or NaN instead of throwing.
                signalToNoise = averageScaleFactor/ realPeakLevel;
                // When low signal-to-noise is set to be ignored, the overload without
                // bestNotAllowedQuality is used, so this check does not change the caller's worst
                // quality.
                if (parameters.IgnoreLowSignalToNoiseRatio)
                {
                    return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, signalToNoise, parameters.PolymorphismSignalToNoiseLimits,
                        WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_SIGNAL_TO_NOISE_RATIO_WARNING), (int)AnalysisWarning.VAR_POS_SIGNAL_TO_NOISE_RATIO_WARNING,
                        WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_SIGNAL_TO_NOISE_RATIO_WARNING), (int)AnalysisWarning.GENERAL_SIGNAL_TO_NOISE_RATIO_WARNING,
                        WarningSeverity.INFO, WarningType.GENERAL, false, false, parameters.SaveIgnoredWarnings);
                }

                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, signalToNoise, parameters.PolymorphismSignalToNoiseLimits,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_SIGNAL_TO_NOISE_RATIO_WARNING), (int)AnalysisWarning.VAR_POS_SIGNAL_TO_NOISE_RATIO_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_SIGNAL_TO_NOISE_RATIO_WARNING), (int)AnalysisWarning.GENERAL_SIGNAL_TO_NOISE_RATIO_WARNING,
                    WarningSeverity.INFO, WarningType.GENERAL, false, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality);
            }

            return Quality.GOOD;
        }



        /// <summary>
        /// Calculates the normalization quality structure.
        /// </summary>
        /// <param name="polyOfTheRegion">The polymorphism of the normalization.</param>
        /// <param name="snpRegion">The region containing the polymorphism.</param>
        /// <param name="bestNotAllowedQuality">The worst failing quality in the check.</param>
        /// <param name="parameters">The calculate quality parameters.</param>
        /// <returns></returns>
        protected static Quality CalculateNormalizationQuality(Polymorphism polyOfTheRegion, OutOfPhaseRegion snpRegion, ref Quality bestNotAllowedQuality, VariablePositionCalculateQualityParameters parameters)
        {
            if ((polyOfTheRegion.AnalysisResult != null))
            {
                // The ratio of the polymorphism scale factor to the region average is folded into
                // the range 0 to 1, so deviations in either direction score the same. For example,
                // 0.8 and 1.25 both give 0.8.
                double difference = (polyOfTheRegion.AnalysisResult.ScaleFactor / snpRegion.GetAverageScaleFactor());
                difference = (difference > 1) ? 1.0 / difference : difference;
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, difference, parameters.GetStringencyAdaptedNormalizationLimits(),
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.VAR_POS_NORMALIZATION_WARNING), (int)AnalysisWarning.VAR_POS_NORMALIZATION_WARNING,
                    WarningMessageServices.GetAnalysisWarningMessage(AnalysisWarning.GENERAL_NORMALIZATION_WARNING), (int)AnalysisWarning.GENERAL_NORMALIZATION_WARNING,
                    WarningSeverity.INFO, WarningType.GENERAL, false, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality);
            }
            return Quality.GOOD;
        }

        /// <summary>
        /// Sets the warnings for the general reference peak pattern.
        /// </summary>
        /// <param name="polyOfTheRegion">The probed polymorphism.</param>
        /// <param name="referencePatternScoreInclSpf">The reference pattern score including surronding peaks.</param>
        /// <param name="referencePatternScoreExclSpf">The reference pattern score excluding surronding peaks.</param>
        /// <param name="spfCounter">Number of surronding peaks</param>
        /// <param name="refPeakCounterInclSpf">Number of reference peaks including surronding peaks.</param>
        /// <param name="checkMessage">The check message.</param>
        /// <param name="checkMessageId">The id of the check message.</param>
        /// <param name="failMessage">The fail message.</param>
        /// <param name="failMessageId">The id of the faili message.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <param name="bestNotAllowedQuality">The worst failing quality in this calculation</param>
        /// <param name="previousWindowQuality">The quality of the previous analysis step</param>
        /// <returns></returns>
        private static Quality SetReferenceSequencePatternQuality(Polymorphism polyOfTheRegion, double referencePatternScoreInclSpf, double referencePatternScoreExclSpf, int spfCounter, int refPeakCounterInclSpf,
            string checkMessage, int checkMessageId, string failMessage, int failMessageId, VariablePositionCalculateQualityParameters parameters, ref Quality bestNotAllowedQuality, Quality previousWindowQuality)
        {
            ValuePair<double, double> limits = parameters.ReferencePeakPatternLimits;
            if (polyOfTheRegion is InDel)
            {
                limits.Value1 *= parameters.SurroundingScoreInDelFactor;
                limits.Value2 *= parameters.SurroundingScoreInDelFactor;
            }
            // This sets how many scored peaks are needed before the score that includes
            // surrounding peaks is used. It is half the reference peak count, rounded down and
            // capped at NumberOfSpfForOverallWarning, but never below that setting minus one. For
            // example, with the setting 4 and 5 reference peaks: floor(2.5) = 2, min(2, 4) = 2,
            // max(3, 2) = 3.
            int numberOfSpf = (int)Math.Max(parameters.NumberOfSpfForOverallWarning - 1, Math.Min(Math.Floor((double)refPeakCounterInclSpf / 2), parameters.NumberOfSpfForOverallWarning));
            // With enough scored peaks the overall average over all window peaks is judged;
            // otherwise the average over only the peaks below the lower limit is judged.
            if (spfCounter >= numberOfSpf)
            {
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, referencePatternScoreInclSpf, limits, checkMessage, checkMessageId, failMessage, failMessageId,
                    WarningSeverity.INFO, WarningType.DISPENSATION, true, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality, previousWindowQuality);
            }
            else
            {
                return AddWarningAtPosition(polyOfTheRegion.AnalysisResult.Quality, referencePatternScoreExclSpf, limits, checkMessage, checkMessageId, failMessage, failMessageId,
                    WarningSeverity.INFO, WarningType.DISPENSATION, true, false, parameters.SaveIgnoredWarnings, ref bestNotAllowedQuality, previousWindowQuality);
            }
        }

        #region Warning Check Methods

        /// <summary>
        /// Method used to check if a cycle is a peak of the sequence pattern
        /// </summary>
        /// <param name="disp">the dispensations holding the ideal signal value</param>
        /// <param name="qualityWindowPeaks">the quality window for reference handling.</param>
        /// <param name="globalIdx">the index of the cycle to check in the quality window.</param>
        /// <returns>false if the cycle is in the quality window and marked as not being a quality peak, true otherwise.</returns>
        protected static bool IsQualityPeak(SequenceDispensation disp, bool[] qualityWindowPeaks, int globalIdx)
        {
            // Positions outside the array, or a null array, count as quality peaks. Only a
            // position that exists and is explicitly false returns false.
            if (qualityWindowPeaks != null)
            {
                if (globalIdx < qualityWindowPeaks.Length)
                {
                    if (!qualityWindowPeaks[globalIdx])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Used to add range warnings and if failing adds the span of cycles in the fail/check message.
        /// This is done if the limits and value are out of the bands.
        /// </summary>
        /// <param name="checkLimit"></param>
        /// <param name="failLimit"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="value"></param>
        /// <param name="checkDispensations"></param>
        /// <param name="failDispensations"></param>
        /// <param name="nrOfCheckIdxs"></param>
        /// <param name="nrOfFailIdxs"></param>
        /// <param name="warnforHighValues"></param>
        /// <returns></returns>
        protected static Quality CheckAndSetDispensationSpanWarnings(double checkLimit, double failLimit, int start, int end, double value, StringBuilder checkDispensations, StringBuilder failDispensations, ref int nrOfCheckIdxs, ref int nrOfFailIdxs, bool warnforHighValues)
        {
            Quality disp = CalculateQualityAnalysis.GetQuality(value, checkLimit, failLimit, warnforHighValues);
            if (disp == Quality.WARNING)
            {
                // At most m_maxNrOfDisplayedIndexes spans are listed, then ", ..." is appended
                // once. The counter keeps rising so callers can see the full count.
                if (nrOfCheckIdxs < m_maxNrOfDisplayedIndexes)
                {
                    checkDispensations.Append((nrOfCheckIdxs > 0) ? ", " : "");
                    // Positions are zero-based internally and shown one-based. For example, a span
                    // over indexes 4 to 6 is listed as "5-7".
                    checkDispensations.Append((start + 1).ToString());
                    checkDispensations.Append("-");
                    checkDispensations.Append((end + 1).ToString());
                }
                else if (nrOfCheckIdxs == m_maxNrOfDisplayedIndexes)
                {
                    checkDispensations.Append(", ...");
                }

                nrOfCheckIdxs++;
            }
            else if (disp == Quality.BAD)
            {
                if (nrOfFailIdxs < m_maxNrOfDisplayedIndexes)
                {
                    failDispensations.Append((nrOfFailIdxs > 0) ? ", " : "");
                    failDispensations.Append((start + 1).ToString());
                    failDispensations.Append("-");
                    failDispensations.Append((end + 1).ToString());
                }
                else if (nrOfFailIdxs == m_maxNrOfDisplayedIndexes)
                {
                    failDispensations.Append(", ...");
                }
                nrOfFailIdxs++;
            }
            return disp;
        }
        /// <summary>
        /// Used to add warnings and if failing adds the cycle in the fail/check message.
        /// This is done if the limits and value are out of the bands.
        /// </summary>
        /// <param name="checkLimit"></param>
        /// <param name="failLimit"></param>
        /// <param name="globalPosition"></param>
        /// <param name="value"></param>
        /// <param name="checkDispensations"></param>
        /// <param name="failDispensations"></param>
        /// <param name="nrOfCheckIdxs"></param>
        /// <param name="nrOfFailIdxs"></param>
        /// <param name="warnforHighValues"></param>
        /// <returns></returns>
        protected static Quality CheckAndSetDispensationWarnings(double checkLimit, double failLimit, int globalPosition, double value, StringBuilder checkDispensations, StringBuilder failDispensations, ref int nrOfCheckIdxs, ref int nrOfFailIdxs, bool warnforHighValues)
        {
            Quality disp = CalculateQualityAnalysis.GetQuality(value, checkLimit, failLimit, warnforHighValues);
            // This works like the span version, but a single one-based position is listed per
            // flagged cycle, up to m_maxNrOfDisplayedIndexes entries followed by one ", ...".
            if (disp == Quality.WARNING)
            {
                if (nrOfCheckIdxs < m_maxNrOfDisplayedIndexes)
                {
                    checkDispensations.Append((nrOfCheckIdxs > 0) ? ", " : "");
                    checkDispensations.Append((globalPosition + 1).ToString());
                }
                else if (nrOfCheckIdxs == m_maxNrOfDisplayedIndexes)
                {
                    checkDispensations.Append(", ...");
                }

                nrOfCheckIdxs++;
            }
            else if (disp == Quality.BAD)
            {
                if (nrOfFailIdxs < m_maxNrOfDisplayedIndexes)
                {
                    failDispensations.Append((nrOfFailIdxs > 0) ? ", " : "");
                    failDispensations.Append((globalPosition + 1).ToString());
                }
                else if (nrOfFailIdxs == m_maxNrOfDisplayedIndexes)
                {
                    failDispensations.Append(", ...");
                }
                nrOfFailIdxs++;
            }
            return disp;
        }

        #endregion

        #region Warning Quality Methods

        /// <summary>
        /// Adds a warning to a given analysis quality based on the given limits. The analysis quality of the point is returned.
        /// </summary>
        /// <param name="analysisQuality">The analysis quality to which the warning should be added.</param>
        /// <param name="value">The quality value for adding to the histogram.</param>
        /// <param name="limits">The limits for the different quality.</param>
        /// <param name="checkMessage">The message for the low quality warning.</param>
        /// <param name="checkMessageId">The id of the check warning message.</param>
        /// <param name="failMessage">The message for the bad quality warning.</param>
        /// <param name="failMessageId">The id of the fail warning message.</param>
        /// <param name="severity">The warning severity.</param>
        /// <param name="type">The warning type.</param>
        /// <param name="warnForHighValues">If the value is over the limits a warning is set.</param>
        /// <param name="ignoreWarning">If true the warning is only put into the quality and not into the quality details.</param>
        /// <param name="saveWarningMessage">if true the warning message is saved in the points quality warnings.</param>
        /// <returns>the quality of the point derived from the value.</returns>
        protected static Quality AddWarningAtPosition(AnalysisQuality analysisQuality, double value, ValuePair<double, double> limits, string checkMessage, int checkMessageId, string failMessage, int failMessageId, WarningSeverity severity, WarningType type, bool warnForHighValues, bool ignoreWarning, bool saveWarningMessage)
        {
            // A local tracker is used, so callers of this overload do not share worst-quality
            // state between checks.
            Quality tempQuality = Quality.GOOD;
            return AddWarningAtPosition(analysisQuality, value, limits, checkMessage, checkMessageId, failMessage, failMessageId, severity, type, warnForHighValues, ignoreWarning, saveWarningMessage, ref tempQuality);
        }

        /// <summary>
        /// Adds a warning to a given analysis quality based on the given limits. The analysis quality of the point is returned.
        /// </summary>
        /// <param name="analysisQuality">The analysis quality to which the warning should be added.</param>
        /// <param name="value">The quality value for adding to the histogram.</param>
        /// <param name="limits">The limits for the different quality.</param>
        /// <param name="checkMessage">The message for the low quality warning.</param>
        /// <param name="checkMessageId">The if of the check warning message.</param>
        /// <param name="failMessage">The message for the bad quality warning.</param>
        /// <param name="failMessageId">The id of the fail warning message</param>
        /// <param name="severity">The warning severity.</param>
        /// <param name="type">The warning type.</param>
        /// <param name="warnForHighValues">If the value is over the limits a warning is set.</param>
        /// <param name="ignoreWarning">If true the warning is only put into the quality and not into the quality details.</param>
        /// <param name="saveWarningMessage">if true the warning message is saved in the points quality warnings.</param>
        /// <param name="bestNotAllowedQuality">The currently worst failing quality</param>
        /// <returns>the quality of the point derived from the value.</returns>
        protected static Quality AddWarningAtPosition(AnalysisQuality analysisQuality, double value, ValuePair<double, double> limits, string checkMessage, int checkMessageId, string failMessage, int failMessageId, WarningSeverity severity, WarningType type, bool warnForHighValues, bool ignoreWarning, bool saveWarningMessage, ref Quality bestNotAllowedQuality)
        {
            // UNDEFINED is passed as the overriding quality, so only the value decides the result
            // (see the comparison in the full overload).
            Quality tempQuality = Quality.UNDEFINED;
            return AddWarningAtPosition(analysisQuality, value, limits, checkMessage, checkMessageId, failMessage, failMessageId, severity, type, warnForHighValues, ignoreWarning, saveWarningMessage, ref bestNotAllowedQuality, tempQuality);

        }

        /// <summary>
        /// Adds a warning to a given analysis quality based on the given limits. The analysis quality of the point is returned.
        /// </summary>
        /// <param name="analysisQuality">The analysis quality to which the warning should be added.</param>
        /// <param name="value">The quality value for adding to the histogram.</param>
        /// <param name="limits">The limits for the different quality.</param>
        /// <param name="checkMessage">The message for the low quality warning.</param>
        /// <param name="checkMessageId">The if of the check warning message.</param>
        /// <param name="failMessage">The message for the bad quality warning.</param>
        /// <param name="failMessageId">The id of the fail warning message</param>
        /// <param name="severity">The warning severity.</param>
        /// <param name="type">The warning type.</param>
        /// <param name="warnForHighValues">If the value is over the limits a warning is set.</param>
        /// <param name="ignoreWarning">If true the warning is only put into the quality and not into the quality details.</param>
        /// <param name="saveWarningMessage">if true the warning message is saved in the points quality warnings.</param>
        /// <param name="bestNotAllowedQuality">The currently worst failing quality</param>
        /// <param name="overridingQuality">If this quality is higher than what is achived by the value thsi quality is used instead.</param>
        /// <returns>the quality of the point derived from the value.</returns>
        protected static Quality AddWarningAtPosition(AnalysisQuality analysisQuality, double value, ValuePair<double, double> limits, string checkMessage, int checkMessageId, string failMessage, int failMessageId, WarningSeverity severity, WarningType type, bool warnForHighValues, bool ignoreWarning, bool saveWarningMessage, ref Quality bestNotAllowedQuality, Quality overridingQuality)
        {
            Quality tempQuality = Quality.UNDEFINED;
            tempQuality = CalculateQualityAnalysis.GetQuality(value, limits.Value1, limits.Value2, warnForHighValues);
            // The result is the larger of the value-derived quality and the overriding quality,
            // compared by their enum values. Passing UNDEFINED leaves the value-derived quality in
            // effect only if UNDEFINED has the lowest enum value.
            tempQuality = ((int)tempQuality < (int)overridingQuality) ? overridingQuality : tempQuality;
            // A warning is recorded only while nothing at WARNING or BAD has been recorded through
            // this bestNotAllowedQuality, so a later check cannot add a duplicate or milder entry.
            if ((tempQuality == Quality.WARNING) && ((bestNotAllowedQuality != Quality.WARNING) && (bestNotAllowedQuality != Quality.BAD)))
            {
                // Ignored warnings never change the quality or bestNotAllowedQuality. They are
                // stored as messages only when saveWarningMessage is set.
                if (ignoreWarning)
                {
                    if (saveWarningMessage)
                    {
                        analysisQuality.AddWarning(new Warning(checkMessage, checkMessageId, type, severity));
                    }
                }
                else
                {
                    analysisQuality.AddQuality(tempQuality);
                    analysisQuality.AddWarning(new Warning(checkMessage, checkMessageId, type, severity));
                    bestNotAllowedQuality = Quality.WARNING;
                }
            }
            else if ((tempQuality == Quality.BAD) && (bestNotAllowedQuality != Quality.BAD))
            {
                if (ignoreWarning)
                {
                    if (saveWarningMessage)
                    {
                        analysisQuality.AddWarning(new Warning(failMessage, failMessageId, type, severity));
                    }
                }
                else
                {
                    analysisQuality.AddQuality(tempQuality);
                    analysisQuality.AddWarning(new Warning(failMessage, failMessageId, type, severity));
                    bestNotAllowedQuality = Quality.BAD;
                }

            }

            return tempQuality;
        }

        /// <summary>
        /// Adds a dispensation wanring to a polymorphims.
        /// </summary>
        /// <param name="polyOfTheRegion">The polymorphisms to which the dispensation warning should be added.</param>
        /// <param name="checkDispensions">The positions of the cycles in the check warning (a span of cycles is only added if the start and end cycles are in the span and the 3 dispensations are the same)</param>
        /// <param name="failDispensions">The positions of the cycles in the fail warning (a span of cycles is only added if the start and end cycles are in the span and the 3 dispensations are the same)</param>
        /// <param name="checkMessage">The check message.</param>
        /// <param name="checkMessageId">The id of the check warning message.</param>
        /// <param name="failMessage">The fail message.</param>
        /// <param name="failMessageId">The id of the fail warning message.</param>
        /// <param name="severity">The warning severity.</param>
        /// <param name="type">The warning type.</param>
        /// <param name="ignoreWarning">If true the warning is not shown but saved.</param>
        /// <param name="saveWarningMessage">If true an ignored warning is saved.</param>
        /// <returns>The analysis quality of the warning at this position.</returns>
        protected static Quality AddDispensionWarningAtPosition(Polymorphism polyOfTheRegion, StringBuilder checkDispensions, StringBuilder failDispensions,
            string checkMessage, int checkMessageId, string failMessage, int failMessageId, WarningSeverity severity, WarningType type, bool ignoreWarning, bool saveWarningMessage)
        {
            // This runs with a fresh local tracker, so each dispensation warning is judged on its
            // own.
            Quality tempQuality = Quality.GOOD;
            return AddDispensionWarningAtPosition(polyOfTheRegion, checkDispensions, failDispensions, checkMessage, checkMessageId, failMessage, failMessageId, severity, type, ignoreWarning, saveWarningMessage, ref tempQuality);
        }

        /// <summary>
        /// Adds a dispensation wanring to a polymorphims.
        /// </summary>
        /// <param name="polyOfTheRegion">The polymorphisms to which the dispensation warning should be added.</param>
        /// <param name="checkDispensions">The positions of the cycles in the check warning (a span of cycles is only added if the start and end cycles are in the span and the 3 dispensations are the same)</param>
        /// <param name="failDispensions">The positions of the cycles in the fail warning (a span of cycles is only added if the start and end cycles are in the span and the 3 dispensations are the same)</param>
        /// <param name="checkMessage">The check message.</param>
        /// <param name="checkMessageId">The id of the check warning message.</param>
        /// <param name="failMessage">The fail message.</param>
        /// <param name="failMessageId">The id of the fail warning message.</param>
        /// <param name="severity">The warning severity.</param>
        /// <param name="type">The warning type.</param>
        /// <param name="ignoreWarning">If true the warning does not affect the quality.</param>
        /// <param name="saveWarningMessage">If true an ignored warning is saved.</param>
        /// <param name="bestNotAllowedQuality">The currently worst failing quality</param>
        /// <returns>The analysis quality of the warning at this position.</returns>
        protected static Quality AddDispensionWarningAtPosition(Polymorphism polyOfTheRegion, StringBuilder checkDispensions, StringBuilder failDispensions,
            string checkMessage, int checkMessageId, string failMessage, int failMessageId, WarningSeverity severity, WarningType type, bool ignoreWarning, bool saveWarningMessage, ref Quality bestNotAllowedQuality)
        {
            Quality tempQuality = Quality.GOOD;
            if (polyOfTheRegion.AnalysisResult != null)
            {
                // A non-empty fail list takes priority over the check list. Only one of the two
                // warnings is added per call.
                if ((failDispensions.Length > 0) && (bestNotAllowedQuality != Quality.BAD))
                {
                    if (ignoreWarning)
                    {
                        if (saveWarningMessage)
                        {
                            polyOfTheRegion.AnalysisResult.Quality.AddWarning(new Warning(failMessage + WarningMessageServices.FAIL_WARNING_INIT_STRING + failDispensions + WarningMessageServices.FAIL_WARNING_INIT_STRING, failMessageId, type, severity));
                        }
                    }
                    else
                    {
                        tempQuality = Quality.BAD;
                        polyOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.BAD);
                        polyOfTheRegion.AnalysisResult.Quality.AddWarning(new Warning(failMessage + WarningMessageServices.FAIL_WARNING_INIT_STRING + failDispensions + WarningMessageServices.FAIL_WARNING_END_STRING, failMessageId, type, severity));
                        bestNotAllowedQuality = Quality.WARNING;
                    }
                }
                else if ((checkDispensions.Length > 0) && (bestNotAllowedQuality != Quality.WARNING) && (bestNotAllowedQuality != Quality.BAD))
                {
                    if (ignoreWarning)
                    {
                        if (saveWarningMessage)
                        {
                            polyOfTheRegion.AnalysisResult.Quality.AddWarning(new Warning(checkMessage + WarningMessageServices.CHECK_WARNING_INIT_STRING + checkDispensions + WarningMessageServices.CHECK_WARNING_END_STRING, checkMessageId, type, severity));
                        }
                    }
                    else
                    {
                        tempQuality = Quality.WARNING;
                        polyOfTheRegion.AnalysisResult.Quality.AddQuality(Quality.WARNING);
                        polyOfTheRegion.AnalysisResult.Quality.AddWarning(new Warning(checkMessage + WarningMessageServices.CHECK_WARNING_INIT_STRING + checkDispensions + WarningMessageServices.CHECK_WARNING_END_STRING, checkMessageId, type, severity));
                        bestNotAllowedQuality = Quality.BAD;
                    }
                }
            }
            return tempQuality;
        }

        #endregion
        #endregion
        #endregion Protected methods
    }
}
