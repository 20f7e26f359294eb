#region Using Directives

using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.GlobalResources.AnalysisAQ;

#endregion

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// This analysis class calculates the allele frequencies for a given signal values and a given sequence.
    /// </summary>
    public partial class FrequencyCalculationAnalysis : PririRa.Analysis.AnalysisSteps.PolymorphismCalculation.PolymorphismCalculationAnalysis
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FrequencyCalculationAnalysis"/> class.
        /// </summary>
        public FrequencyCalculationAnalysis()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method calculates a allele frequency from a theoretical pattern and
        /// the measured signal values.
        /// </summary>
        /// <param name="inData">The necessary input data.</param>
        /// <param name="parameters">The paraemters.</param>
        /// <returns>The calculated alleles.</returns>
        public static FrequencyCalculationResult Calculate(
            FrequencyCalculationInData inData,
            FrequencyCalculationParameters parameters)
        {
            // A null input fails here, before any native routine is initialized.
            if (inData == null)
            {
                throw new ArgumentNullException("inData");
            }

            // The peak data is passed through unchanged; all fitting happens in the base class
            // calculation.
            var frequencyResult = CalculateFrequencies(
                inData.TheoreticalHistogram,
                inData.SignalValues,
                inData.SignalToNoiseValues,
                inData.RealPeaks,
                inData.RealPeakLevel,
                parameters);

            return new FrequencyCalculationResult(frequencyResult);
        }

        /// <summary>
        /// Calculates the rank of a matrix using a matlab algorithm.
        /// </summary>
        /// <param name="theoreticalAlternatives">The theoretical alternatives of the polymorphism region.</param>
        /// <returns>The rank.</returns>
        public static int CallMatlabRankCalculator(double[,] theoreticalAlternatives)
        {
            // Initialize and Terminate bracket every call, so each rank calculation loads and
            // releases the native routine once; the finally block guarantees Terminate even on
            // failure.
            NativeMethods.MatlabCalculateMatrixRankInitialize();

            // Handles start at zero so the finally block can release whichever of them were
            // created before an exception.
            IntPtr inMatrix = IntPtr.Zero;
            IntPtr rank = IntPtr.Zero;
            double dblRank;
            try
            {
                inMatrix = MatlabWrapper.CMatlabWrapper.DoubleMatrixToMxMatrix(theoreticalAlternatives);
                rank = NativeMethods.mlfCalculateMatrixRank(inMatrix);
                dblRank = MatlabWrapper.CMatlabWrapper.MxScalarToDouble(rank);
                // The rank arrives as a double scalar and is truncated to an int, so a value such
                // as 3.0 becomes 3.
                return (int)dblRank;
            }
            catch (Exception ex)
            {
                // Every failure, including a marshalling error, is wrapped in the same frequency
                // calculation exception.
                throw new PyroSmartException(AnalysisExceptionsAQ.MatlabExceptionInCalcFrequency, ex);
            }
            finally
            {
                // Destroy runs for both handles, even when one is still zero because an earlier
                // step threw.
                MatlabWrapper.CMatlabWrapper.Destroy(inMatrix);
                MatlabWrapper.CMatlabWrapper.Destroy(rank);
                NativeMethods.MatlabCalculateMatrixRankTerminate();
            }
        }

        /// <summary>
        /// Calculates the frequencies using a matlab algorithm.
        /// </summary>
        /// <param name="theoreticalAlternatives">The theoretical alternatives of the polymorphism region.</param>
        /// <param name="measuredValues">The measured region histogram.</param>
        /// <param name="deviation">The deviation.</param>
        /// <returns>The frequencies.</returns>
        public static double[] CallMatlabAlleleFrequencyCalculator(double[,] theoreticalAlternatives, double[] measuredValues, out double deviation)
        {
            // The routine is initialized before the length check, so Terminate in the finally
            // block always has a matching Initialize, even for empty input.
            NativeMethods.MatlabCalculateAlleleFrequencesInitialize();

            IntPtr inMatrix = IntPtr.Zero;
            IntPtr inMeasVector = IntPtr.Zero;
            IntPtr status = IntPtr.Zero;
            IntPtr outResult = IntPtr.Zero;
            IntPtr outDeviation = IntPtr.Zero;

            try
            {
                // With no measured values nothing is marshalled and the caller gets a null array
                // and a deviation of -1.
                if (measuredValues.Length > 0)
                {
                    inMatrix = MatlabWrapper.CMatlabWrapper.DoubleMatrixToMxMatrix(theoreticalAlternatives);
                    inMeasVector = MatlabWrapper.CMatlabWrapper.DoubleArrayToMxVector(measuredValues);
                    status = NativeMethods.mlfCalculateAlleleFrequences(ref outResult, ref outDeviation, inMatrix, inMeasVector);
                    double dblStatus = MatlabWrapper.CMatlabWrapper.MxScalarToDouble(status);
                    // A nonzero status from the native routine means the fit failed; it is raised
                    // inside the try and so ends up wrapped in the outer exception.
                    if (dblStatus != 0.0)
                    {
                        throw new PyroSmartAnalysisException(AnalysisExceptionsAQ.MatlabExceptionInCalcFrequency);
                    }

                    // The frequencies are copied into managed arrays before the finally block
                    // destroys the native outputs.
                    double[] frequencies = MatlabWrapper.CMatlabWrapper.MxVectorToDoubleArray(outResult);
                    deviation = MatlabWrapper.CMatlabWrapper.MxScalarToDouble(outDeviation);
                    return frequencies;
                }

                // -1 marks "no deviation computed"; callers passing this null array on must not
                // index it.
                deviation = -1;
                return null;
            }
            catch (Exception ex)
            {
                throw new PyroSmartException(AnalysisExceptionsAQ.MatlabExceptionInCalcFrequency, ex);
            }
            finally
            {
                MatlabWrapper.CMatlabWrapper.Destroy(inMatrix);
                MatlabWrapper.CMatlabWrapper.Destroy(inMeasVector);
                MatlabWrapper.CMatlabWrapper.Destroy(status);
                // Output handles are filled by the native call through ref, so they are released
                // here together with the inputs.
                MatlabWrapper.CMatlabWrapper.Destroy(outResult);
                MatlabWrapper.CMatlabWrapper.Destroy(outDeviation);
                NativeMethods.MatlabCalculateAlleleFrequencesTerminate();
            }
        }

        /// <summary>
        /// Calculates the frequencies using a matlb algorithm.
        /// The constant sum may vary from position to position when scale factors are used.
        /// </summary>
        /// <param name="theoreticalAlternatives">The theoretical alternatives of the inDel/SNP region.</param>
        /// <param name="measuredValues">The measured region histogram.</param>
        /// <param name="scaleFactors">The scale factors for the region.</param>
        /// <param name="deviation">The deviation of the measured region histogram to the calculated.</param>
        /// <returns>The frequencies for the region.</returns>
        public static double[] CallMatlabInDelFrequencyCalculator(double[,] theoreticalAlternatives, double[] measuredValues, double[] scaleFactors, out double deviation)
        {
            // Same lifecycle as the allele routine, with one more input vector for the
            // per-position scale factors.
            NativeMethods.MatlabCalculateInDelFrequencesInitialize();

            IntPtr inMatrix = IntPtr.Zero;
            IntPtr inMeasVector = IntPtr.Zero;
            IntPtr inFactVector = IntPtr.Zero;
            IntPtr status = IntPtr.Zero;
            IntPtr outResult = IntPtr.Zero;
            IntPtr outDeviation = IntPtr.Zero;

            try
            {
                // Empty measured values give a null result and a deviation of -1 instead of a
                // native call.
                if (measuredValues.Length > 0)
                {
                    inMatrix = MatlabWrapper.CMatlabWrapper.DoubleMatrixToMxMatrix(theoreticalAlternatives);
                    inMeasVector = MatlabWrapper.CMatlabWrapper.DoubleArrayToMxVector(measuredValues);
                    // The scale factors are sent as their own vector, so the expected sum may
                    // differ per position instead of being one constant.
                    inFactVector = MatlabWrapper.CMatlabWrapper.DoubleArrayToMxVector(scaleFactors);
                    status = NativeMethods.mlfCalculateInDelFrequences(ref outResult, ref outDeviation, inMatrix, inMeasVector, inFactVector);
                    double dblStatus = MatlabWrapper.CMatlabWrapper.MxScalarToDouble(status);

                    // A nonzero status is treated as a failed fit.
                    if (dblStatus != 0.0)
                    {
                        throw new PyroSmartAnalysisException(AnalysisExceptionsAQ.MatlabExceptionInCalcFrequency);
                    }

                    double[] frequencies = MatlabWrapper.CMatlabWrapper.MxVectorToDoubleArray(outResult);
                    deviation = MatlabWrapper.CMatlabWrapper.MxScalarToDouble(outDeviation);
                    return frequencies;
                }

                deviation = -1;
                return null;
            }
            catch (Exception ex)
            {
                throw new PyroSmartException(AnalysisExceptionsAQ.MatlabExceptionInCalcFrequency, ex);
            }
            finally
            {
                MatlabWrapper.CMatlabWrapper.Destroy(inMatrix);
                MatlabWrapper.CMatlabWrapper.Destroy(inMeasVector);
                MatlabWrapper.CMatlabWrapper.Destroy(inFactVector);
                MatlabWrapper.CMatlabWrapper.Destroy(status);
                MatlabWrapper.CMatlabWrapper.Destroy(outResult);
                MatlabWrapper.CMatlabWrapper.Destroy(outDeviation);
                NativeMethods.MatlabCalculateInDelFrequencesTerminate();
            }
        }
        #endregion

        #region Frequency calculation on single regions

        /// <summary>
        /// Calculates the allele/variable-position-symbol-frequency for a single region.
        /// </summary>
        /// <param name="inDelRegion">The variable-position-symbol region which should be analyzed.</param>
        /// <param name="signalValues">The signal values of the region previously determined from the histogram.</param>
        /// <param name="signalToNoiseValues">The signal to noise ratio values of the region previously determined from the histogram.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <returns>The results of the analysis.</returns>
        public static AQAnalysisResult CalculateFrequenciesOnSingleRegion(VariableSumRegion inDelRegion, Histogram signalValues, Histogram signalToNoiseValues, FrequencyCalculationParameters parameters)
        {
            var frequencyResult = CalculateInDelAlleleFrequencies(inDelRegion, signalValues, signalToNoiseValues, parameters);
            // In/del regions produce no pattern deviation result here, so -1 stands in the second
            // slot.
            return new AQAnalysisResult(frequencyResult, -1);
        }

        /// <summary>
        /// Calculates the relative sequence-variation-frequency for a single polymorphism region.
        /// </summary>
        /// <param name="polyRegion">The polymorphism region which should be analyzed.</param>
        /// <param name="signalValues">The signal values of the polymorphism region previously determined from the histogram.</param>
        /// <param name="signalToNoiseValues">The signal to noise ratio values of the polymorphism region previously determined from the histogram.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <returns>The results of the analysis.</returns>
        public static AQAnalysisResult CalculateFrequenciesOnSingleRegion(ConstantSumRegion polyRegion, Histogram signalValues, Histogram signalToNoiseValues, FrequencyCalculationParameters parameters)
        {
            FrequencyResult frequencyResult;
            // The returned value is the scale factor, although it is stored under the name
            // patternDeviation.
            var patternDeviation = CalculateConstantSumAlleleFrequencies(polyRegion, signalValues, signalToNoiseValues, parameters, out frequencyResult);

            return new AQAnalysisResult(frequencyResult, patternDeviation);
        }

        #endregion
        #region Calculation methods

        /// <summary>
        /// Calculates the euqivalent of the relative sequence-variation-frequency in case of in/del regions.
        /// </summary>
        /// <param name="inDelRegion">The in/del region which should be analyzed.</param>
        /// <param name="signalValues">The measured values of the region.</param>
        /// <param name="signalToNoiseValues">The signal to noise ratios of the peaks.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <returns>The calculated allele frequencies.</returns>
        protected static FrequencyResult CalculateInDelAlleleFrequencies(VariableSumRegion inDelRegion, Histogram signalValues, Histogram signalToNoiseValues, FrequencyCalculationParameters parameters)
        {
            double realPeakSum;
            // realPeakSum is filled by the helper but not used afterwards on this path.
            var signalToNoiseAdjustedSignalValues = GetSignalToNoiseAdjustedSignalValues(signalValues, signalToNoiseValues, parameters, out realPeakSum);
            var theoreticalAlternatives = inDelRegion.TheoreticalAlternatives;
            var compensatedTheoreticalAlternatives = GetCompensatedAndScaledTheoreticalAlternatives(theoreticalAlternatives);
            var result = new FrequencyResult();

            // With no alternatives the result stays empty and no native routine is called.
            if (compensatedTheoreticalAlternatives.Length > 0)
            {
                TheoreticalCombination resultCombination = null;
                double[] alleleFrequencies = null;
                double patternDeviation = 0;

                // alleleFrequencies is always null at this point, so the native in/del calculation
                // always runs.
                if (alleleFrequencies == null)
                {
                    SetUpAndCalculateInDelFrequencies(inDelRegion, signalToNoiseAdjustedSignalValues, compensatedTheoreticalAlternatives, ref resultCombination, ref alleleFrequencies, ref patternDeviation);
                }

                if (resultCombination != null)
                {
                    inDelRegion.RegionResults.Add(new VariablePositionRegionResult(resultCombination, resultCombination));
                }


                // Results are keyed by the uncompensated alternatives; only their variable
                // positions are used.
                TransferResult(theoreticalAlternatives, result, patternDeviation, alleleFrequencies);
            }

            return result;
        }

        /// <summary>
        /// Transfers the result from the Matlab wrapper result.
        /// </summary>
        /// <param name="theoreticalAlternatives">The not compensated theoretical alternatives.</param>
        /// <param name="alleleFrequencyResult">The resulting allele frequency result.</param>
        /// <param name="patternDeviation">The deviation of the theoretical pattern to the measured pattern.</param>
        /// <param name="alleleFrequencies">The allele frequencies.</param>
        protected static void TransferResult(TheoreticalAlternative[] theoreticalAlternatives, FrequencyResult alleleFrequencyResult, double patternDeviation, double[] alleleFrequencies)
        {
            // Frequencies are added only when there is one per alternative; otherwise only the
            // deviation is set. A null array here throws.
            if (alleleFrequencies.Length == theoreticalAlternatives.Length)
            {
                int i = 0;
                foreach (var alternative in theoreticalAlternatives)
                {
                    // Rounding to four places happens before the decimal conversion, so 0.123456
                    // is stored as 0.1235.
                    alleleFrequencies[i] = Math.Round(alleleFrequencies[i], 4);
                    alleleFrequencyResult.Add(alternative.VariablePositions, (decimal)alleleFrequencies[i]);
                    i++;
                }
            }

            alleleFrequencyResult.PatternDeviation = patternDeviation;
        }

        /// <summary>
        /// Calculates the euqivalent of the relative sequence-variation-frequency in case of polymorphism regions.
        /// </summary>
        /// <param name="polyRegion">The polymorphism region which should be analyzed.</param>
        /// <param name="signalValues">The measured values of the region.</param>
        /// <param name="signalToNoiseValues">The signal to noise ratios of the peaks.</param>
        /// <param name="parameters">The analysis parameters.</param>
        /// <param name="alleleFrequencyResult">The resulting allele frequency result.</param>
        /// <returns>The scale factor.</returns>
        protected static double CalculateConstantSumAlleleFrequencies(ConstantSumRegion polyRegion, Histogram signalValues, Histogram signalToNoiseValues, FrequencyCalculationParameters parameters, out FrequencyResult alleleFrequencyResult)
        {
            // Peak sum of the region as defined by its own peaks, used as the denominator of the
            // first scale factor.
            double realPeakSum = polyRegion.GetPeakSum();
            double constantSum;
            var signalToNoiseAdjustedSignalValues = GetSignalToNoiseAdjustedSignalValues(signalValues, signalToNoiseValues, parameters, out constantSum);

            // Example: an adjusted sum of 50 against a region peak sum of 25 gives a scale factor
            // of 2.
            double scaleFactor = constantSum / realPeakSum;
            // A zero scale factor would make later divisions by it meaningless, so the analysis
            // stops here.
            if (scaleFactor == 0)
            {
                throw new AnalysisException(AnalysisExceptionsAQ.ScaleFactorZero);
            }

            var theoreticalAlternatives = polyRegion.TheoreticalAlternatives;
            var compensatedTheoreticalAlternatives = GetCompensatedAndNormalizedTheoreticalAlternatives(theoreticalAlternatives);

            alleleFrequencyResult = new FrequencyResult();

            if (compensatedTheoreticalAlternatives.Length > 0)
            {
                TheoreticalCombination resultCombination = null;
                double[] alleleFrequencies = null;
                double patternDeviation = 0;

                // The homopolymer shortcut is tried first; it returns null when the region does
                // not fit its pattern.
                if (parameters.UseAlternativeHomopolymerFrequencyCalculation)
                {
                    try
                    {
                        alleleFrequencies = AlternativeHomopolymerCalculation(signalToNoiseAdjustedSignalValues, compensatedTheoreticalAlternatives, polyRegion, parameters);
                        if (alleleFrequencies != null)
                        {
                            resultCombination = new TheoreticalCombination(compensatedTheoreticalAlternatives, alleleFrequencies);
                            // The scale factor is recomputed against the fitted combination,
                            // replacing the one derived from the region peak sum.
                            scaleFactor = constantSum / resultCombination.GetPeakSum();
                            patternDeviation = CalculateDeviation(resultCombination, signalToNoiseAdjustedSignalValues, scaleFactor);
                        }
                    }
                    catch
                    {
                        // Any failure of the shortcut falls back to the native fit instead of
                        // aborting the analysis.
                        alleleFrequencies = null;
                    }
                }

                // Reached when the shortcut is disabled, not applicable or failed.
                if (alleleFrequencies == null)
                {
                    SetUpAndCalculateAlleleFrequencies(polyRegion, constantSum, signalToNoiseAdjustedSignalValues, compensatedTheoreticalAlternatives, ref scaleFactor, ref resultCombination, ref alleleFrequencies, ref patternDeviation);
                }

                if (alleleFrequencies != null && compensatedTheoreticalAlternatives != null)
                {
                    // Calculate scaled alternatives
                    var scaledAlternative = (TheoreticalAlternative)resultCombination.Clone();
                    if (scaledAlternative != null)
                    {
                        for (int i = 0; i < scaledAlternative.Length; i++)
                        {
                            // Each position of the fitted pattern is multiplied by that position's
                            // own scale factor to produce the displayed pattern.
                            scaledAlternative.SetIntensity(i, scaledAlternative.GetIntensity(i) * polyRegion[i].GetScaleFactor());
                        }
                        polyRegion.RegionResults.Add(new VariablePositionRegionResult(resultCombination, scaledAlternative));
                    }
                }
                TransferResult(theoreticalAlternatives, alleleFrequencyResult, patternDeviation, alleleFrequencies);
            }

            // The returned scale factor is the last one computed, from the shortcut or from the
            // native fit.
            return scaleFactor;
        }

        /// <summary>
        /// Sets up and calculates allele frequencies.
        /// </summary>
        /// <param name="polyRegion">The polymorphism region which should be analyzed.</param>
        /// <param name="realPeakSum">The sum of the intensities of the unadjusted signal values contained in the region.</param>
        /// <param name="signalToNoiseAdjustedSignalValues">The signal values previously adjusted to the signal to noise ratios.</param>
        /// <param name="compensatedTheoreticalAlternatives">The theoretical alternatives compensated with the inhomogeneity of the sequence.</param>
        /// <param name="scaleFactor">The scale factor used to normalize the theoretical alternatives. </param>
        /// <param name="resultCombination">The theoretical combination which was specifically calculated to fit the measured data.</param>
        /// <param name="alleleFrequencies">The alelle frequencies which were calculated.</param>
        /// <param name="patternDeviation">The deviation of the calculated alleles to the measured values.</param>
        protected static void SetUpAndCalculateAlleleFrequencies(OutOfPhaseRegion polyRegion, double realPeakSum, Histogram signalToNoiseAdjustedSignalValues, TheoreticalAlternative[] compensatedTheoreticalAlternatives, ref double scaleFactor, ref TheoreticalCombination resultCombination, ref double[] alleleFrequencies, ref double patternDeviation)
        {
            int alternativeCount = compensatedTheoreticalAlternatives.Length;
            int positionCount = polyRegion.Length;

            // Rows are alternatives and columns are positions; each alternative must have at least
            // positionCount intensities.
            var theoreticalAlternativesMatrix = new double[alternativeCount, positionCount];
            int j = 0;
            foreach (var alternative in compensatedTheoreticalAlternatives)
            {
                for (int i = 0; i < positionCount; i++)
                {
                    theoreticalAlternativesMatrix[j, i] = alternative[i];
                }

                j++;
            }

            // The measured values are copied into a plain array because the native wrapper
            // converts arrays, not histograms.
            var inSignalValuesVector = new double[signalToNoiseAdjustedSignalValues.Length];
            for (int i = 0; i < signalToNoiseAdjustedSignalValues.Length; i++)
            {
                inSignalValuesVector[i] = signalToNoiseAdjustedSignalValues[i];
            }

            alleleFrequencies = CallMatlabAlleleFrequencyCalculator(theoreticalAlternativesMatrix, inSignalValuesVector, out patternDeviation);

            resultCombination = new TheoreticalCombination(compensatedTheoreticalAlternatives, alleleFrequencies);
            // Example: a region sum of 60 and a fitted peak sum of 30 give a scale factor of 2. A
            // null frequency array from empty input reaches the combination constructor unchecked.
            scaleFactor = realPeakSum / resultCombination.GetPeakSum();

        }

        /// <summary>
        /// Checks if a polymorphism region is analyzable by calculating the rank of
        /// the theoretical alternatives matrix.
        /// </summary>
        /// <param name="polyRegion">The polymorphism region which should be analyzed.</param>
        /// <returns>Returns true if the region is analyzable; otherwise false.</returns>
        public static bool CheckIfRegionIsAnalyzable(OutOfPhaseRegion polyRegion)
        {
            if (polyRegion != null)
            {
                var theoreticalAlternatives = polyRegion.TheoreticalAlternatives;
                int alternativeCount = theoreticalAlternatives.Length;
                int positionCount = polyRegion.Length;

                // Built from the uncompensated alternatives, unlike the frequency fits.
                var theoreticalAlternativesMatrix = new double[alternativeCount, positionCount];
                int j = 0;
                foreach (var alternative in theoreticalAlternatives)
                {
                    for (int i = 0; i < positionCount; i++)
                    {
                        theoreticalAlternativesMatrix[j, i] = alternative[i];
                    }

                    j++;
                }

                int rank = CallMatlabRankCalculator(theoreticalAlternativesMatrix);

                // The region counts as analyzable only when every alternative is linearly
                // independent of the others, so the fit has one solution.
                return rank == alternativeCount;
            }

            return false;
        }

        /// <summary>
        /// Sets up and calculates in/del frequencies.
        /// </summary>
        /// <param name="polyRegion">The polymorphism region which should be analyzed.</param>
        /// <param name="signalToNoiseAdjustedSignalValues">The signal values previously adjusted to the signal to noise ratios.</param>
        /// <param name="compensatedTheoreticalAlternatives">The theoretical alternatives compensated with the inhomogeneity of the sequence.</param>
        /// <param name="patternDeviation">The deviation of the calculated alleles to the measured values.</param>
        /// <param name="resultCombination">The theoretical combination which was specifically calculated to fit the measured data.</param>
        /// <param name="alleleFrequencies">The alelle frequencies which were calculated.</param>
        protected static void SetUpAndCalculateInDelFrequencies(VariableSumRegion polyRegion, Histogram signalToNoiseAdjustedSignalValues, TheoreticalAlternative[] compensatedTheoreticalAlternatives, ref TheoreticalCombination resultCombination, ref double[] alleleFrequencies, ref double patternDeviation)
        {
            int alternativeCount = compensatedTheoreticalAlternatives.Length;
            int positionCount = polyRegion.Length;

            var theoreticalAlternativesMatrix = new double[alternativeCount, positionCount];
            int j = 0;
            foreach (var alternative in compensatedTheoreticalAlternatives)
            {
                for (int i = 0; i < positionCount; i++)
                {
                    theoreticalAlternativesMatrix[j, i] = alternative[i];
                }

                j++;
            }

            var inSignalValuesVector = new double[signalToNoiseAdjustedSignalValues.Length];
            for (int i = 0; i < signalToNoiseAdjustedSignalValues.Length; i++)
            {
                inSignalValuesVector[i] = signalToNoiseAdjustedSignalValues[i];
            }

            // Per-position factors replace the single constant sum used for constant-sum regions.
            double[] scaleFactors = polyRegion.GetScaleFactors();

            alleleFrequencies = CallMatlabInDelFrequencyCalculator(theoreticalAlternativesMatrix, inSignalValuesVector, scaleFactors, out patternDeviation);

            resultCombination = new TheoreticalCombination(compensatedTheoreticalAlternatives, alleleFrequencies);
        }

        /// <summary>
        /// Shortcut for a region holding one polymorphism where every variable position but one is
        /// a plain zero-or-one peak: each such position's frequency is read directly and the
        /// ambiguous position takes the remainder. Returns null when the region does not match.
        /// </summary>
        private static double[] AlternativeHomopolymerCalculation(Histogram signalToNoiseAdjustedSignalValues, TheoreticalAlternative[] compensatedTheoreticalAlternatives, ConstantSumRegion polyRegion, FrequencyCalculationParameters parameters)
        {
            double[] result = null;

            var alternatives = new Dictionary<string, TheoreticalAlternative>();
            foreach (var alternative in compensatedTheoreticalAlternatives)
            {
                // Alternatives are keyed by their variable positions; a duplicate key throws,
                // which the caller catches.
                alternatives.Add(alternative.VariablePositions, alternative);
            }

            int polyDisp = 0;
            foreach (var disp in polyRegion.Sequence.SubSequences)
            {
                if (disp is Polymorphism)
                {
                    polyDisp++;
                }
            }

            int indexCount = 0;
            foreach (SequenceDispensation disp in polyRegion)
            {
                if (!disp.IsConstantPeak())
                {
                    indexCount++;
                }
            }

            // The shortcut needs exactly one polymorphism and one alternative per variable
            // position.
            if (polyDisp != 1 || indexCount != compensatedTheoreticalAlternatives.Length)
            {
                return result;
            }

            var homopolymerPositions = new Dictionary<char, int>();
            var ambigousPositions = new List<char>();

            int index = 0;
            foreach (SequenceDispensation disp in polyRegion)
            {
                var minMaxDispIntensity = disp.GetMinMaxIdealIntensity();
                if (!disp.IsConstantPeak())
                {
                    // An ideal range of exactly 0 to 1 marks a position that carries one
                    // alternative alone.
                    if (minMaxDispIntensity.Value1 == 0f && minMaxDispIntensity.Value2 == 1f)
                    {
                        homopolymerPositions.Add(disp.Dispensation, index);
                    }
                    else if (minMaxDispIntensity.Value2 >= parameters.HomopolymerMultiplicity)
                    {
                        ambigousPositions.Add(disp.Dispensation);
                    }
                }

                index++;
            }

            double frequencySum = 0;
            // Exactly one ambiguous position may remain; all others must be single-alternative
            // positions.
            if (homopolymerPositions.Count == indexCount - 1 && ambigousPositions.Count == 1)
            {
                var frequencies = new Dictionary<string, double>();
                foreach (var position in homopolymerPositions)
                {
                    // The expected intensity is looked up using the dispensation character as the
                    // alternative key.
                    double refIntensity = ((Histogram)alternatives[position.Key.ToString()])[position.Value];
                    double scaleFactor = polyRegion[position.Value].GetScaleFactor();
                    double measIntensity = signalToNoiseAdjustedSignalValues[position.Value];

                    // Example: measured 0.6, expected 1.0 and scale factor 2 give a frequency of
                    // 0.3.
                    double frequency = (measIntensity / refIntensity) / scaleFactor;
                    frequencies.Add(position.Key.ToString(), frequency);
                    frequencySum += frequency;
                }

                // A sum outside 0 to 1 cannot leave a valid remainder, so the shortcut returns
                // null.
                if (frequencySum <= 1d && frequencySum >= 0d)
                {
                    frequencies.Add(ambigousPositions[0].ToString(), 1d - frequencySum);

                    result = new double[frequencies.Count];
                    int i = 0;
                    foreach (var alternative in compensatedTheoreticalAlternatives)
                    {
                        // The result is ordered like the alternatives, which the later transfer
                        // relies on.
                        double frequency = frequencies[alternative.VariablePositions];
                        result[i] = frequency;
                        i++;
                    }
                }
            }

            return result;
        }

        private static double CalculateDeviation(TheoreticalCombination theoreticalCombination, Histogram signalValues, double scaleFactor)
        {
            double measuredValue;
            double maxValue;
            double patternDeviation;

            // Both patterns must cover the same positions, otherwise the per-position comparison
            // is undefined.
            if (theoreticalCombination.Length != signalValues.Length)
            {
                throw new SequenceException(AnalysisExceptionsAQ.DifferentLengths);
            }

            patternDeviation = 0;

            for (int i = 0; i < theoreticalCombination.Length; i++)
            {
                measuredValue = signalValues[i] / scaleFactor;
                // Differences are relative only for values above 1; smaller values use the
                // absolute difference, which avoids dividing by near zero.
                maxValue = Math.Max(measuredValue, 1);

                patternDeviation = patternDeviation + Math.Pow((theoreticalCombination[i] - measuredValue) / maxValue, 2);
            }

            // Root mean square over positions; for example squared errors of 0.04 and 0.00 over
            // two positions give 0.1414.
            return Math.Sqrt(patternDeviation / theoreticalCombination.Length);
        }
        #endregion
    }
}
