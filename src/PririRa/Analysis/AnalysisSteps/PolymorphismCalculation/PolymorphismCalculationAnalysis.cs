/*
 * Holds static helpers for polymorphism calculation steps; none of them keep state, and all work
 * only on their arguments. The helpers check whether measured peaks give enough data for a region.
 * They rescale cloned theoretical alternatives into compensated intensities and find the dispensed
 * bases whose nucleotide sums differ across alternatives. They also compare two alternatives peak
 * by peak and decide whether an out-of-phase region is analyzable. IsAnalyzable relies on
 * GetSignalToNoiseAdjustedSignalValues for the sum of signal that passes the signal-to-noise
 * limit.
 */
using System;
using System.Collections.Generic;

using PririRa.GlobalResources;
using PririRa.Utils;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Exceptions;

namespace PririRa.Analysis.AnalysisSteps.PolymorphismCalculation
{
    public class PolymorphismCalculationAnalysis : BaseAnalysisStep
    {
        #region Constructors
        public PolymorphismCalculationAnalysis()
        {
        } // PolymorphismCalculationAnalysis()
        #endregion

        #region Convenience Functions
        /// <summary>
        /// Returns false on any null argument or when TemplateScaleFactor divided by realPeakLevel
        /// is below AnalyzableTemplateSNLimit. Otherwise it looks at the first
        /// NrOfInsufficientDataDispensations dispensations and counts those with a positive ideal
        /// intensity, and how many of them have a real peak of zero. It passes while the empty ones
        /// do not exceed the accepted number.
        /// </summary>
        protected static bool HasSufficientDataToPerformAnalysis(TheoreticalHistogram theoreticalHistogram, int[] realPeaks, double realPeakLevel, PolymorphismCalculationParameters parameters)
        {
            if(theoreticalHistogram == null || realPeaks == null || parameters == null)
                return false;

            // A level of zero skips the ratio test entirely rather than dividing by it.
            if(realPeakLevel != 0)
            {
                double nTemplateScaleFactor = (theoreticalHistogram.TemplateScaleFactor / realPeakLevel);
                if(nTemplateScaleFactor < parameters.AnalyzableTemplateSNLimit)
                    return false;
            }

            int nTheoHistLength = theoreticalHistogram.Length;
            // Clamping to realPeaks.Length keeps realPeaks[nDisp] in range.
            int nLength = Math.Min(parameters.NrOfInsufficientDataDispensations, realPeaks.Length); // just in case you hit this code by accident with a non-sufficient template
            int nNrOfEmptyRealPeaks = 0;
            int nNrOfPeaks = 0;
            for (int nDisp = 0; nDisp < nLength; ++nDisp)
            {
                // Dispensations past the end of the theoretical histogram are skipped, so a short
                // histogram simply contributes fewer peaks.
                if (nDisp >= nTheoHistLength)
                    continue;

                // Only dispensations expected to give signal count, so an empty real peak where
                // none is expected is not held against the data.
                if (theoreticalHistogram[nDisp].GetIdealIntensity() <= 0)
                    continue;

                ++nNrOfPeaks;
                if (realPeaks[nDisp] == 0)
                    ++nNrOfEmptyRealPeaks;
            } // for-all realPeaks AND peaks in theoretical histogram

            // For example, 10 expected peaks at 0.25 gives Ceiling(2.5) = 3 allowed empties. With
            // no expected peaks both counts are 0 and the check passes.
            int nAcceptedNrOfEmptyRealPeaks = (int)Math.Ceiling(parameters.InsufficientDataWarningPercentage * nNrOfPeaks);

            
            return nNrOfEmptyRealPeaks <= nAcceptedNrOfEmptyRealPeaks;
        } // method: bool HasSufficientDataToPerformAnalysis(TheoreticalHistogram theoreticalHistogram, int[] realPeaks, double realPeakLevel, PolymorphismCalculationParameters parameters)

        /// <summary>
        /// Does some convenience stuff. 
        /// 1. Checks if given polyOfTheRegion == null. If so -> return
        /// 2. sets polyOfTheRegion.AnalysisResult = result;
        /// </summary>
        /// <param name="polyOfTheRegion">the polymorphism you want to modify. may be null.</param>
        /// <param name="result">the result instance.</param>
        protected static void SetResult(Polymorphism polyOfTheRegion, PolymorphismAnalysisResult result)
        {
            if(polyOfTheRegion == null)
                return;

            polyOfTheRegion.AnalysisResult = result;
        } // SetResult(Polymorphism polyOfTheRegion, PolymorphismAnalysisResult result

        /// <summary>
        /// Each polymorphism gets its own new PolymorphismAnalysisResult, so the results are not
        /// shared. The warning is added only for a non-empty message, and null entries are skipped
        /// by SetResult.
        /// </summary>
        protected static void SetRegionQuality(List<Polymorphism> polysOfTheRegion, Quality quality, WarningSeverity severity, WarningType type, string warningMessage, int warningMessageId)
        {
        	foreach (Polymorphism poly in polysOfTheRegion)
            {
				PolymorphismAnalysisResult analysisResult = new PolymorphismAnalysisResult();
				analysisResult.Quality.Quality = quality;
            	if (!String.IsNullOrEmpty(warningMessage))
            	{
                	analysisResult.Quality.AddWarning(new Warning(warningMessage, warningMessageId, type, severity));
            	} // if !String.IsNullOrEmpty
				SetResult(poly, analysisResult);
			} // foreach poly

        } // SetRegionQuality(List<Polymorphism> polysOfTheRegion, Quality quality, WarningSeverity severity, WarningType type, string warningMessage, int warningMessageId)
		
		/// <summary>
		/// Builds a new array of Clone() results, each passed through
		/// CompensateNormalizedTheoreticalAlternative. A null input gives null.
		/// </summary>
		protected static TheoreticalAlternative[] GetCompensatedAndNormalizedTheoreticalAlternatives(TheoreticalAlternative[] theoreticalAlternatives)
		{
			if (theoreticalAlternatives == null)
				return null;

			TheoreticalAlternative[] scaledTAs = new TheoreticalAlternative[theoreticalAlternatives.Length];
			int nScaledTAIndex = 0;
			
			foreach (TheoreticalAlternative iterAlternative in theoreticalAlternatives)
			{
				TheoreticalAlternative normalizedAlternative = (TheoreticalAlternative)iterAlternative.Clone();
				CompensateNormalizedTheoreticalAlternative(normalizedAlternative);
				scaledTAs[nScaledTAIndex] = normalizedAlternative;
				++nScaledTAIndex;
			} // foreach alternative

			return scaledTAs;
		} // ::GetCompensatedAndNormalizedTheoreticalAlternatives(TheoreticalAlternative[] theoreticalAlternatives)

		/// <summary>
		/// Sets each intensity to (intensity + non-specific signal subtraction) * compression
		/// factor * (scale factor at this dispensation / scale factor at dispensation 0). For
		/// example, intensity 0.5, subtraction 0.1, compression 1.2 and scales 2 at position 0 and
		/// 1 here give 0.6 * 1.2 * 0.5 = 0.36.
		/// </summary>
		protected static void CompensateNormalizedTheoreticalAlternative(TheoreticalAlternative theoreticalAlternative)
		{
			if (theoreticalAlternative == null || theoreticalAlternative.Length <= 0)
				return;

			// Dividing by the first dispensation's scale factor makes that dispensation's factor
			// 1, so intensities stay relative to the start of the alternative.
			double compressionNormalizer = theoreticalAlternative.GetScaleFactor(0);
			for (int nDisp = 0; nDisp < theoreticalAlternative.Length; ++nDisp)
			{
				double normalizerFactor = theoreticalAlternative.GetScaleFactor(nDisp) / compressionNormalizer;
				theoreticalAlternative.SetIntensity(nDisp, ((theoreticalAlternative.GetIntensity(nDisp) + theoreticalAlternative.GetNonSpecificSignalSubstraction(nDisp)) * theoreticalAlternative.GetCompressionFactor(nDisp) * normalizerFactor));
			} // foreach scaleFactor
		} // CompensateNormalizedTheoreticalAlternative(TheoreticalAlternative theoreticalAlternative)

		/// <summary>
		/// Same cloning pattern as the normalized variant, but each clone is passed through
		/// CompensateAndScaleTheoreticalAlternative.
		/// </summary>
		protected static TheoreticalAlternative[] GetCompensatedAndScaledTheoreticalAlternatives(TheoreticalAlternative[] theoreticalAlternatives)
		{
			if (theoreticalAlternatives == null)
				return null;

			TheoreticalAlternative[] scaledTAs = new TheoreticalAlternative[theoreticalAlternatives.Length];
			int nScaledTAIndex = 0;
			
			foreach (TheoreticalAlternative iterAlternative in theoreticalAlternatives)
			{
				TheoreticalAlternative scaledAlternative = (TheoreticalAlternative)iterAlternative.Clone();
				CompensateAndScaleTheoreticalAlternative(scaledAlternative);
				scaledTAs[nScaledTAIndex] = scaledAlternative;
				++nScaledTAIndex;
			} // foreach alternative

			return scaledTAs;
		} // ::GetCompensatedAndScaledTheoreticalAlternatives(TheoreticalAlternative[] theoreticalAlternatives)

		/// <summary>
		/// Sets each intensity to (intensity + non-specific signal subtraction) * compression
		/// factor * that dispensation's own scale factor. For example, 0.5, 0.1, 1.2 and 20 give
		/// 0.6 * 1.2 * 20 = 14.4. Null or empty alternatives are left unchanged.
		/// </summary>
		protected static void CompensateAndScaleTheoreticalAlternative(TheoreticalAlternative theoreticalAlternative)
		{
			if (theoreticalAlternative != null && theoreticalAlternative.Length > 0)
			{
				for (int nDisp = 0; nDisp < theoreticalAlternative.Length; ++nDisp)
				{
					double scaleFactor = theoreticalAlternative.GetScaleFactor(nDisp);
					theoreticalAlternative.SetIntensity(nDisp, ((theoreticalAlternative.GetIntensity(nDisp) + theoreticalAlternative.GetNonSpecificSignalSubstraction(nDisp)) * theoreticalAlternative.GetCompressionFactor(nDisp) * scaleFactor));
				} // foreach scaleFactor
			}
		} // CompensateAndScaleTheoreticalAlternative(TheoreticalAlternative theoreticalAlternative)

        /// <summary>
        /// For each distinct dispensed base, scans every alternative's NucleotideSums for that
        /// base. If the largest and smallest sums differ by more than 0.01, it maps the base to the
        /// alternative with the largest sum. For example, sums 1, 2, 1 for 'C' map 'C' to the
        /// second alternative. Each mapped alternative's VariablePositions must equal the base, or
        /// a PyroSmartException is thrown.
        /// </summary>
        protected static Dictionary<string, TheoreticalAlternative> FindVariableBasesInTheoreticalHistogram(ConstantSumRegion polyRegion)
        {
            Dictionary<string, TheoreticalAlternative> variableBases = new Dictionary<string, TheoreticalAlternative>();
            for (int nDisp = 0; nDisp < polyRegion.Length; ++nDisp)
            {
                double maxSum = double.MinValue;
                double minSum = double.MaxValue;
                char dispensationOrder = polyRegion.DispensationOrder[nDisp];
                // A base dispensed several times is evaluated only once.
                if (!variableBases.ContainsKey(dispensationOrder.ToString()))
                {
                    int iCounter = 0;
                    int iIndex = -1;
                    foreach (TheoreticalAlternative iter in polyRegion.TheoreticalAlternatives)
                    {
                        // The strict comparison keeps the first alternative when several share the
                        // largest sum.
                        if (iter.NucleotideSums[dispensationOrder] > maxSum)
                        {
                            maxSum = iter.NucleotideSums[dispensationOrder];
                            iIndex = iCounter;
                        } // if max base found so far
                        if (iter.NucleotideSums[dispensationOrder] < minSum)
                        {
                            minSum = iter.NucleotideSums[dispensationOrder];
                        } // if nMin base found so far
                        ++iCounter;
                    } // foreach ta
                    // The 0.01 tolerance treats bases with near-equal sums across alternatives as
                    // constant and leaves them out.
                    if (Math.Abs(maxSum - minSum) > 0.01 && iIndex != -1)
                    {
                        variableBases.Add(dispensationOrder.ToString(), polyRegion.TheoreticalAlternatives[iIndex]);
                    } // if constant dispensation
                } // if base not already added to variable bases
            } // foreach disp

            foreach (KeyValuePair<string, TheoreticalAlternative> pair in variableBases)
            {
                // The key is the single base as a string, so the check passes only when
                // VariablePositions is exactly that one character.
                if (pair.Key != pair.Value.VariablePositions)
                    throw new PyroSmartException(GlobalResources.Analysis.AnalysisExceptions.VariablePositionDesignationsDontMatch);
            } // make sure all the variable base positions designated by method are the same as designated through analysis.

            return variableBases;
        } // ::FindVariableBasesInTheoreticalHistogram


        /// <summary>
        /// Returns one flag per dispensation, true where TheoreticalAlternative.AreEqual holds for
        /// both alternatives. Alternatives of different length give an empty list rather than an
        /// error.
        /// </summary>
        protected static List<bool> GetConstantPeaks(TheoreticalAlternative alternative1, TheoreticalAlternative alternative2)
        {
            List<bool> constenatPeaks = new List<bool>();
            if (alternative1.Length == alternative2.Length)
            {
                for (int nDisp = 0; nDisp < alternative1.Length; ++nDisp)
                {
                    constenatPeaks.Add(TheoreticalAlternative.AreEqual(alternative1[nDisp], alternative2[nDisp]));
                } // foreach disp
            } // if lengths match
            return constenatPeaks;
        }

        /// <summary>
        /// Handles only OutOfPhaseRegion; other region types are never analyzable. It returns true
        /// when three conditions all hold: some real peak in the region's dispensation range equals
        /// 1, the signal passing the signal-to-noise limit sums above zero, and the region's peak
        /// sum reaches the average scale factor times PeakDetectionLimit.
        /// </summary>
        protected static bool IsAnalyzable(Histogram regionPeaks, Histogram regionSignalToNoise, int[] realPeaks, SequenceRegion region, PolymorphismCalculationParameters parameters)
        {
            if (region is OutOfPhaseRegion)
            {
				int len = region.Length;
            	int startDisp = region.GetDispensationStartPosition();
            	bool aDispenationWasDispensed = false;
				// Indexes realPeaks from the region's start dispensation, so realPeaks must reach
				// startDisp + len.
				for (int nDisp = startDisp; nDisp < startDisp + len; ++nDisp)
				{
					// Only a value of exactly 1 marks a dispensation as dispensed.
					if (realPeaks[nDisp] == 1)
						aDispenationWasDispensed = true;
				} // foreach nDisp

				double signalValuesWithSideNoiseAdjusted;
				// Only the out sum is used; the filtered histogram that is returned is discarded.
				GetSignalToNoiseAdjustedSignalValues(regionPeaks, regionSignalToNoise, parameters, out signalValuesWithSideNoiseAdjusted);
				
				bool foundEnoughSignal = false;
				if (signalValuesWithSideNoiseAdjusted > 0)
					foundEnoughSignal = true;
            	
            	bool totalPeakSumInRegionOverLimit = false;
            	// For example, an average scale factor of 20 with a limit of 0.1 requires a peak
            	// sum of at least 2.
            	double totalPeakAverageRequired = ((OutOfPhaseRegion)region).GetAverageScaleFactor() * parameters.PeakDetectionLimit;
            	if (regionPeaks.GetPeakSum() >= totalPeakAverageRequired)
            		totalPeakSumInRegionOverLimit = true;
            	
            	return aDispenationWasDispensed ? foundEnoughSignal && totalPeakSumInRegionOverLimit : false;
            }

            return false;
        }

		/// <summary>
		/// Zeroes each value whose signal-to-noise is not strictly above
		/// PolymorphismSignalToNoiseLimit, and sums what remains into realPeakSum. For example,
		/// values 3 and 5 with ratios 2 and 8 at a limit of 4 give 0 and 5, sum 5. On null input it
		/// returns signalValues with a sum of 0.
		/// </summary>
		protected static Histogram GetSignalToNoiseAdjustedSignalValues(Histogram signalValues, Histogram signalToNoiseValues, PolymorphismCalculationParameters parameters, out double realPeakSum)
        {
			realPeakSum = 0;
			if (signalValues == null || signalToNoiseValues == null || parameters == null)
				return signalValues;
			
			// The zeroing is written into a Clone() result rather than into signalValues directly.
			Histogram returnHistogram = (Histogram)signalValues.Clone();
			
			// signalToNoiseValues must be at least as long as signalValues, since both use the
			// same index.
			for (int nDisp = 0; nDisp < signalValues.Length; ++nDisp)
			{
				returnHistogram[nDisp] = signalToNoiseValues[nDisp] > parameters.PolymorphismSignalToNoiseLimit ? returnHistogram[nDisp] : 0;
				realPeakSum += returnHistogram[nDisp];
			} // foreach dispensation
			
			return returnHistogram;
        }

        #endregion
    } // class PolymorphismCalculationAnalysis
} // namespace PririRa.Analysis.AnalysisSteps.PolymorphismCalculation
