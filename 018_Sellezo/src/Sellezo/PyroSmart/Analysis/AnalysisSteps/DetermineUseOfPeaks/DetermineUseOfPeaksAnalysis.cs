/*
 * Marks which peaks of a theoretical histogram serve as scale peaks and which belong to quality
 * windows. Calculate rejects null arguments, then GetScalePeaks runs every dispensation through
 * IsScalePeak, and GetAllQualityPeaks walks the out-of-phase regions. The three flag arrays are
 * returned together in the result; the quality arrays are indexed by global dispensation position
 * and the scale array by histogram index.
 */
using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    public class DetermineUseOfPeaksAnalysis : BaseAnalysisStep
    {
        public DetermineUseOfPeaksAnalysis()
        {
        }

        public static DetermineUseOfPeaksResult Calculate(DetermineUseOfPeaksInData inData, DetermineUseOfPeaksParameters parameters)
        {
            if (inData == null) throw new ArgumentNullException("inData");
            if (parameters == null) throw new ArgumentNullException("parameters");
            bool[] scalePeaks = GetScalePeaks(inData.TheoreticalHistogram, inData.RealPeaks, parameters);
            bool[] qualityPeaks;
            bool[] allPeaksWithinAndBetweenQWins;
            GetAllQualityPeaks(inData.TheoreticalHistogram, parameters, out qualityPeaks, out allPeaksWithinAndBetweenQWins);
            return new DetermineUseOfPeaksResult(scalePeaks, qualityPeaks, allPeaksWithinAndBetweenQWins);
        }

        /// <summary>
        /// Both arrays start all false, with one entry per dispensation. For each out-of-phase
        /// region, the dispensations chosen by GetQualityWindowPeaks set both arrays, and every
        /// dispensation of the region also sets the second array. The second array is therefore a
        /// superset of the first.
        /// </summary>
        protected static void GetAllQualityPeaks(TheoreticalHistogram theoreticalHistogram, DetermineUseOfPeaksParameters parameters,
                                                 out bool[] allQualityPeaks, out bool[] allPeaksWithinAndBetweenQWins)
        {
            allQualityPeaks = new bool[theoreticalHistogram.Length];
            allPeaksWithinAndBetweenQWins = new bool[theoreticalHistogram.Length];
            foreach (SequenceRegion region in theoreticalHistogram.Regions)
            {
                OutOfPhaseRegion outofPhase = region as OutOfPhaseRegion;
                if (outofPhase != null)
                {
                    List<SequenceDispensation> q = outofPhase.GetQualityWindowPeaks(parameters.UserDefinedQualityPeaks,
                       parameters.NrOfIncludedDispensationsAfterVariableRegion, parameters.MinimumNumberOfPeaksInWindow);
                    foreach (SequenceDispensation disp in q)
                    {
                        allQualityPeaks[disp.GlobalPosition] = true;
                        allPeaksWithinAndBetweenQWins[disp.GlobalPosition] = true;
                    }
                    // all peaks within the window
                    foreach (SequenceDispensation disp in outofPhase)
                    {
                        allPeaksWithinAndBetweenQWins[disp.GlobalPosition] = true;
                    }
                }
            }
        }
      
        /// <summary>
        /// A null histogram gives an empty array. Missing overrides fall back to permissive values:
        /// if the user-defined flags are null or shorter than i, position i counts as
        /// user-approved, and a missing realPeaks entry counts as 1.
        /// </summary>
        protected static bool[] GetScalePeaks(TheoreticalHistogram theoreticalHistogram, int[] realPeaks, DetermineUseOfPeaksParameters parameters)
        {
            bool[] result = new bool[0];
            if (theoreticalHistogram != null)
            {
                int nrOfElements = theoreticalHistogram.Length;
                List<bool> values = new List<bool>();
                for (int i = 0; i < nrOfElements; i++)
                {
                    SequenceDispensation disp = theoreticalHistogram[i];
                    bool userDefinedScalePeak = (parameters.UserDefinedScalePeaks != null && i < parameters.UserDefinedScalePeaks.Length) ? parameters.UserDefinedScalePeaks[i] : true;
                    int realPeak = (realPeaks != null && i < realPeaks.Length) ? realPeaks[i] : 1;
                    values.Add(IsScalePeak(disp, userDefinedScalePeak, realPeak, parameters));
                }
                result = new bool[values.Count];
                values.CopyTo(result);
            }
            return result;
        }
      
        /// <summary>
        /// A dispensation is a scale peak only if four things hold: its Region is not an
        /// OutOfPhaseRegion, GetIdealIntensity(0) is above zero and at most MaxPeakHeight, the user
        /// flag is true, and realPeak is exactly 1. With MaxPeakHeight 3, ideal heights of 0 or 4
        /// are rejected, while heights such as 1 or 3 pass. A null dispensation or null parameters
        /// give false.
        /// </summary>
        protected static bool IsScalePeak(SequenceDispensation disp, bool userDefinedScalePeak, int realPeak, DetermineUseOfPeaksParameters parameters)
        {
            if (disp != null && parameters != null)
            {
                if (disp.Region is OutOfPhaseRegion)
                {
                    return false;
                }
                else if ((disp.GetIdealIntensity(0) > 0 && disp.GetIdealIntensity(0) <= parameters.MaxPeakHeight) &&
                                userDefinedScalePeak == true && realPeak == 1)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
