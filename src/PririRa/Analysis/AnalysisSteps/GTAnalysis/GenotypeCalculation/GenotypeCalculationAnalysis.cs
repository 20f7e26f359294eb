/*
 * Picks, for one region of a pyrogram, the pair of theoretical alleles whose combined peak pattern
 * best fits the measured signal, and turns that pair into genotype strings with quality figures.
 * GetAllGenotypes pairs every theoretical alternative with itself and with every later one.
 * FindBestMatchingGenotypes scores each pair with EvaluateGenotypeAgainstMeasuredValues, sorts the
 * pairs with ScoresAndGenotypesComparer, and rechecks the top two on the positions where they
 * differ. GenerateGenotype and the GetSortedGenotypes overloads build the text keys that name each
 * pair, and GetSecondBestGenotype compares those keys. Constant-sum regions scale the measured
 * signal by one common factor per genotype, while variable-sum regions use each alternative's own
 * per-position factors. FindBestMatchingGenotypes also appends the winning pattern to the region's
 * RegionResults, so each call changes the region it is given.
 */
namespace PririRa.Analysis.AnalysisSteps.GTAnalysis.GenotypeCalculation
{
    using System;
    using System.Collections.Generic;
    using System.Text;

    using PririRa.Analysis.Structures;
    using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
    using PririRa.Utils;
    using PririRa.Exceptions;
    using PririRa.GlobalResources.AnalysisGT;
    using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
    using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;

    /// <summary>
    /// Genotype calculation.
    /// </summary>
    public partial class GenotypeCalculationAnalysis : PolymorphismCalculationAnalysis
    {
        #region public methods

        /// <summary>
        /// Calculates the genotype values from the inDelPositions and the basic peak values.
        /// </summary>
        /// <param name="inData">Genotype calculation infos</param>
        /// <param name="parameters">General parameters</param>
        /// <returns>Theoretical Histograms</returns>
        /// <exception cref="AnalysisException">If no result was optimal</exception>
        public static GenotypeCalculationResult Calculate(GenotypeCalculationInData inData, GenotypeCalculationParameters parameters)
        {
            // inData is checked before any of its members are read; parameters is passed on
            // without a check.
            if (inData == null)
            {
                throw new ArgumentNullException("inData");
            }

            // Takes the histogram, the signal and signal-to-noise histograms, the real peaks and
            // the peak level out of inData and hands them to CalculateGenotypes; the histogram it
            // returns is the only content of the result.
            TheoreticalHistogram thHist = CalculateGenotypes(inData.TheoreticalHistogram, inData.SignalValues, 
                inData.SignalToNoiseValues, inData.RealPeaks, inData.RealPeakLevel, parameters);

            return new GenotypeCalculationResult(thHist);
        }

        /// <summary>
        /// Calculates the genotype value of the InDel.
        /// </summary>
        /// <param name="polyRegion">Constant Sum Region.</param>
        /// <param name="signalValues">Measured signal values</param>
        /// <param name="signalToNoiseValues">Calculated noise values.</param>
        /// <param name="parameters">General parameters</param>
        /// <returns>List of possible genotype result.</returns>
        public static List<GTAnalysisResult> CalculateGenotypesOnSingleRegion(
            ConstantSumRegion polyRegion, 
            Histogram signalValues, 
            Histogram signalToNoiseValues, 
            GenotypeCalculationParameters parameters)
        {
            // Filled through the out parameter. The return value is the region's scale factor:
            // either the measured-to-expected sum ratio or the factor derived from the best
            // genotype.
            List<GenotypeResult> genotypeResults;
            double scaleFactor = CalculateConstantSumGenotypeOnSingleRegion(polyRegion, signalValues, signalToNoiseValues, parameters, out genotypeResults);

            List<GTAnalysisResult> gtAnalysisResult = new List<GTAnalysisResult>();

            // Every genotype string from the best match gets its own result, and all of them carry
            // the same region-wide scale factor.
            foreach(GenotypeResult genotypeResult in genotypeResults)
            {
                gtAnalysisResult.Add(new GTAnalysisResult(genotypeResult, scaleFactor));
            }
            
            return gtAnalysisResult;
        }

        /// <summary>
        /// Calculates the genotype value of the InDel.
        /// </summary>
        /// <param name="polyRegion">VariableSumRegion</param>
        /// <param name="signalValues">Measured signal values</param>
        /// <param name="signalToNoiseValues">Calculated noise values.</param>
        /// <param name="parameters">General parameters</param>
        /// <returns>List of possible genotype result.</returns>
        public static List<GTAnalysisResult> CalculateGenotypeOnSingleRegion(
            VariableSumRegion polyRegion, 
            Histogram signalValues, 
            Histogram signalToNoiseValues, 
            GenotypeCalculationParameters parameters)
        {
            List<GenotypeResult> genotypeResults = CalculateInDelGenotypeOnSingleRegion(polyRegion, signalValues, signalToNoiseValues, parameters);

            List<GTAnalysisResult> gtAnalysisResult = new List<GTAnalysisResult>();

            foreach(GenotypeResult genotypeResult in genotypeResults)
            {
                // No scale factor comes back from the variable-sum path, so each result is tagged
                // with -1, the same marker FindBestMatchingGenotypes uses for a factor that was
                // not calculated.
                gtAnalysisResult.Add(new GTAnalysisResult(genotypeResult, -1d));
            }

            return gtAnalysisResult;
        }

        #endregion public methods

        #region protected methods

        /// <summary>
        /// Calculates the genotype value of the ConstantSumSNVs.
        /// </summary>
        /// <param name="polyRegion">Region containing Polymorphisms</param>
        /// <param name="signalValues">measured signal values</param>
        /// <param name="signalToNoiseValues">Calculated noise values</param>
        /// <param name="parameters">General parameters</param>
        /// <param name="genotypeResult">Calculated genotype for the selected polymorphism</param>
        /// <returns>List of genotype results for a given sequence.</returns>
        protected static double CalculateConstantSumGenotypeOnSingleRegion(
            ConstantSumRegion polyRegion,
            Histogram signalValues,
            Histogram signalToNoiseValues,
            PolymorphismCalculationParameters parameters,
            out List<GenotypeResult> genotypeResult)
        {
            // The pattern and distance terms of the fit score count equally; these fixed weights
            // go to every EvaluateGenotypeAgainstMeasuredValues call for the region.
            double patternweight = 0.5;
            double distanceWeight = 0.5;

            // Expected peak sum of the region, used as the divisor of the first scale factor
            // estimate.
            double realPeakSum = polyRegion.GetPeakSum();

            double polySum;
            // Only polySum is used from this call here; it is the measured sum the genotypes are
            // compared with.
            GetSignalToNoiseAdjustedSignalValues(signalValues, signalToNoiseValues, parameters, out polySum);

            // Measured sum over expected sum; for example, polySum 240 with a region peak sum of
            // 120 gives 2.
            double polyScaleFactor = polySum / realPeakSum;

            // An exact zero, such as a measured sum of 0 against a non-zero peak sum, stops the
            // analysis before any genotype is scored.
            if (polyScaleFactor == 0)
            {
                throw new AnalysisException(AnalysisExceptionsGT.ScaleFactorZero);
            }

            double dummy;
            // polySum goes in as the measured sum used for each genotype's common scale factor.
            // dummy comes back as -1 when no best genotype was found, and otherwise as the
            // measured sum over the best genotype's peak sum.
            genotypeResult = FindBestMatchingGenotypes(
                signalValues, 
                polyRegion, 
                polySum, 
                patternweight, 
                distanceWeight,
                polyRegion.TheoreticalAlternatives,
                out dummy);

            // A factor from the best genotype replaces the region estimate, which stays only when
            // the -1 marker comes back. For example, polySum 240 and a best genotype peak sum of
            // 100 give 2.4 in place of 2.
            polyScaleFactor = dummy < 0 ? polyScaleFactor : dummy;

            return polyScaleFactor;
        }

        /// <summary>
        /// Calculates the genotype value of the InDel.
        /// </summary>
        /// <param name="inDelRegion">InDel Region</param>
        /// <param name="signalValues">measured signal values</param>
        /// <param name="signalToNoiseValues">Calculated noise values</param>
        /// <param name="parameters">General parameters</param>
        /// <returns>List of genotype results for a given InDel.</returns>
        protected static List<GenotypeResult> CalculateInDelGenotypeOnSingleRegion(
            VariableSumRegion inDelRegion,
            Histogram signalValues,
            Histogram signalToNoiseValues,
            PolymorphismCalculationParameters parameters)
        {
            // Same equal weighting of the pattern and distance terms as in the constant-sum path.
            double patternweight = 0.5;
            double distanceWeight = 0.5;

            double realPeakSum = inDelRegion.GetPeakSum();

            double polySum;
            // polySum is handed to FindBestMatchingGenotypes as the measured sum. For a
            // variable-sum region it only feeds the factor stored in calculatedScaleFactor, not
            // the scoring.
            GetSignalToNoiseAdjustedSignalValues(signalValues, signalToNoiseValues, parameters, out polySum);

            TheoreticalAlternative[] theoreticalAlternatives = inDelRegion.TheoreticalAlternatives;
            GetCompensatedAndScaledTheoreticalAlternatives(theoreticalAlternatives);

            double calculatedScaleFactor;
            // Scores here use each alternative's own per-position scale factors, because the
            // region is not a ConstantSumRegion. calculatedScaleFactor is not passed on to the
            // caller.
            List<GenotypeResult> genotypeResult = FindBestMatchingGenotypes(
                signalValues, 
                inDelRegion, 
                polySum, 
                patternweight, 
                distanceWeight,
                inDelRegion.TheoreticalAlternatives,
                out calculatedScaleFactor);

            return genotypeResult;
        }

        /// <summary>
        /// Sets result for polymorphisms in the polyRegion.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="polysOfTheRegion">The infos.</param>
        private static void SetResults(List<GTAnalysisResult> results, List<Polymorphism> polysOfTheRegion)
        {
            // Pairs polymorphisms and results by index and stops at the shorter list, so surplus
            // entries on either side get no result.
            for (int i = 0; i < Math.Min(polysOfTheRegion.Count, results.Count); i++)
            {
                SetResult(polysOfTheRegion[i], results[i]);
            }
        }

        /// <summary>
        /// Gets the best matching genotypes out of the given region's ambiguous genotypes.
        /// </summary>
        /// <param name="signalValues">The measured signal values.</param>
        /// <param name="polyRegion">The polymorphism region.</param>
        /// <param name="realPeakSum">the measured peak sum.</param>
        /// <param name="patternWeight">The pattern weight.</param>
        /// <param name="distanceWeight">The distance weight.</param>
        /// <param name="calculatedScaleFactor">The calculated common scale factor for the peaks. (-1 if not calculated.)</param>
        /// <returns>
        /// The best matching genotype with it's measured quality and the top two second best allelombinations. 
        /// </returns>
        protected static List<GenotypeResult> FindBestMatchingGenotypes(
            Histogram signalValues,
            OutOfPhaseRegion polyRegion,
            double realPeakSum,
            double patternWeight, 
            double distanceWeight,
            TheoreticalAlternative[] theoreticalAlternatives,
            out double calculatedScaleFactor)
        {
            // Stays -1 unless a best genotype is found, which tells callers that no common factor
            // was derived.
            calculatedScaleFactor = -1;
            double localScaleFactor;

            int chromatogramLength = signalValues.Length;
            // One flag per chromatogram position. Positions flagged true are skipped in scoring,
            // and the list is indexed for every position of signalValues.
            List<bool> constantPeaksInRegion = polyRegion.GetConstantPeaksInRegion();

            // Default pairs with a null key and a null value. They stay that way when there are no
            // genotypes, or when no distinct second best exists.
            KeyValuePair<string, TheoreticalAlternative> bestGenotype = new KeyValuePair<string, TheoreticalAlternative>();
            KeyValuePair<string, TheoreticalAlternative> secondBestGenotype = new KeyValuePair<string, TheoreticalAlternative>();
            double recheckedQDiff = 0;
            // A lower score means a better fit, so both scores start at the largest double. With
            // no second best, GetQDiff then receives double.MaxValue.
            double bestScore = double.MaxValue;
            double secondBestScore = double.MaxValue;

            Dictionary<string, List<string>> ambiguousPatternDict =
                new Dictionary<string, List<string>>();
            // Built from the alternatives as given. This call also records which allele pairs
            // share one peak pattern; that record is used later to report ambiguous combinations
            // for the best match.
            Dictionary<string, TheoreticalAlternative> allGenotypes = GetAllGenotypes(ref ambiguousPatternDict, polyRegion, theoreticalAlternatives);

            TheoreticalAlternative[] compensatedTheoreticalAlternatives = null;
            compensatedTheoreticalAlternatives = GetCompensatedAndNormalizedTheoreticalAlternatives(theoreticalAlternatives);

            Dictionary<string, List<string>> unusedDictHere = null;
            // The pairs that actually get scored come from the compensated, normalized
            // alternatives. Passing a null dictionary keeps this pass from recording ambiguities a
            // second time.
            Dictionary<string, TheoreticalAlternative> allGenotypesIdeal = GetAllGenotypes(ref unusedDictHere, polyRegion, compensatedTheoreticalAlternatives);

            // For each variable position, holds the highest intensity among the first-pass pairs,
            // never below 1; constant positions stay 0 and are never read. For example,
            // intensities 0.4 and 3 give 3, and a lone 0.4 gives 1. These maxima divide the
            // deviations, so positions with tall peaks do not dominate the score.
            double[] maxIdealPeakHeights = new double[chromatogramLength];
            for (int chromPos = 0; chromPos < chromatogramLength; chromPos++)
            {
                foreach (KeyValuePair<string, TheoreticalAlternative> idealGenotype in allGenotypes)
                {
                    if (!constantPeaksInRegion[chromPos])
                    {
                        maxIdealPeakHeights[chromPos] = 
                            Math.Max(maxIdealPeakHeights[chromPos], 
                                     Math.Max(idealGenotype.Value[chromPos], 1));
                    }
                }
            }

            List<ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>> tempGenotypes =
                new List<ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>>();

            foreach (KeyValuePair<string, TheoreticalAlternative> idealizedGenotype in allGenotypesIdeal)
            {
                // A constant-sum region uses one factor per genotype: measured sum over that
                // genotype's peak sum, so 240 over 120 gives 2. NaN tells the evaluation to use
                // the alternative's per-position factors instead.
                localScaleFactor = polyRegion is ConstantSumRegion ?
                    realPeakSum / idealizedGenotype.Value.GetPeakSum() : double.NaN;
                
                double curFit = EvaluateGenotypeAgainstMeasuredValues(
                    idealizedGenotype.Value, 
                    signalValues, 
                    constantPeaksInRegion, 
                    maxIdealPeakHeights, 
                    patternWeight, 
                    distanceWeight,
                    localScaleFactor);

                tempGenotypes.Add(new ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>(curFit, idealizedGenotype));
            }

            // Ascending by score, so the best fit comes first.
            tempGenotypes.Sort(new ScoresAndGenotypesComparer());

            // With no genotypes at all, both scores stay at double.MaxValue and both genotypes
            // keep their defaults.
            if(tempGenotypes.Count > 0)
            {
                bestScore = tempGenotypes[0].Value1;
                bestGenotype = tempGenotypes[0].Value2;

                // Skips candidates that name the same genotype once allele connections are
                // dropped, so the runner-up is a different call and not a phased variant of the
                // best.
                ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> secondBest = GetSecondBestGenotype(tempGenotypes);

                if (secondBest != null)
                {
                    secondBestScore = secondBest.Value1;
                    secondBestGenotype = secondBest.Value2;
                }
            }
           
            // Ratio of the second-best score to the best score; a larger value means a clearer
            // winner.
            double qDiffBestToSecondBest = GetQDiff(bestScore, secondBestScore);

            // Per-position flags for where the best and second-best patterns agree; they are
            // compared with the region's flags below.
            List<bool> constantPeaksBestVsSecondBestGenotype =
                GetConstantPeaks(bestGenotype.Value, secondBestGenotype.Value);

            // Set when a position that varies across the region is flagged constant for these two
            // candidates. In that case the first-round scores included positions that cannot tell
            // the two apart.
            bool constantPeaksIdentical = false;
            if (constantPeaksInRegion.Count == constantPeaksBestVsSecondBestGenotype.Count)
            {
                for (int i = 0; i < constantPeaksInRegion.Count; i++)
                {
                    if (!constantPeaksInRegion[i] && constantPeaksBestVsSecondBestGenotype[i])
                    {
                        constantPeaksIdentical = true;
                    }
                    else if (constantPeaksInRegion[i] && !constantPeaksBestVsSecondBestGenotype[i])
                    {
                        // A position that is constant for the whole region cannot vary between two
                        // of its candidates; finding such a position aborts the analysis.
                        throw new AnalysisException(AnalysisExceptionsGT.NewVarPeaksInSecondRound);
                    }
                }
            }

            // Rescores both candidates only on positions not flagged constant between them, using
            // the same scaling rule as the first round. This overwrites bestScore, so the reported
            // score comes from the narrower comparison.
            if(constantPeaksIdentical)
            {
                localScaleFactor = polyRegion is ConstantSumRegion ?
                    realPeakSum / bestGenotype.Value.GetPeakSum() : double.NaN;
                
                bestScore = EvaluateGenotypeAgainstMeasuredValues(
                    bestGenotype.Value,
                    signalValues,
                    constantPeaksBestVsSecondBestGenotype,
                    maxIdealPeakHeights,
                    patternWeight,
                    distanceWeight,
                    localScaleFactor);

                localScaleFactor = polyRegion is ConstantSumRegion ?
                    realPeakSum / secondBestGenotype.Value.GetPeakSum() : double.NaN;
                
                secondBestScore = EvaluateGenotypeAgainstMeasuredValues(
                    secondBestGenotype.Value,
                    signalValues,
                    constantPeaksBestVsSecondBestGenotype,
                    maxIdealPeakHeights,
                    patternWeight,
                    distanceWeight,
                    localScaleFactor);

                // Second ratio, from the narrower comparison; it stays 0 when no recheck happened.
                recheckedQDiff = GetQDiff(bestScore, secondBestScore);
            }

            string theoreticalData = bestGenotype.Key;
            // The reported quality is the clearer of the two separations; for example, ratios 1.5
            // and 4 give 4.
            double qMax = Math.Max(qDiffBestToSecondBest, recheckedQDiff);

            List<string> ambigousGenotypeCombinations = null;
            if (bestGenotype.Value != null)
            {
                // A clone is changed so the scored pattern itself stays untouched. Each intensity
                // of the clone is multiplied by the region's scale factor at that position.
                TheoreticalAlternative unscaledGenotype 
                    = (TheoreticalAlternative)bestGenotype.Value.Clone();

                // Scale best fit genotype for stored display
                for (int chromPos = 0; chromPos < unscaledGenotype.Length; chromPos++)
                {
                    unscaledGenotype.SetIntensity(
                        chromPos,
                        unscaledGenotype.GetIntensity(chromPos)*polyRegion[chromPos].GetScaleFactor());
                }

                string bestGenotypeKey = bestGenotype.Value.ToString();

                // Ambiguity is looked up by the pattern string, the same kind of key
                // GetAllGenotypes used when it found allele pairs with identical patterns. The
                // list stays null when no entry exists.
                if (ambiguousPatternDict.ContainsKey(bestGenotypeKey))
                {
                    ambigousGenotypeCombinations = ambiguousPatternDict[bestGenotypeKey];
                }

                // Adds to the region's own results, so repeated calls on one region add one entry
                // each.
                polyRegion.RegionResults.Add(new VariablePositionRegionResult(bestGenotype.Value, unscaledGenotype));

                // Measured sum over the best genotype's peak sum.
                // CalculateConstantSumGenotypeOnSingleRegion prefers this value to its first
                // estimate.
                calculatedScaleFactor = realPeakSum / bestGenotype.Value.GetPeakSum();
            }

            List<GenotypeResult> genotypeResults = new List<GenotypeResult>();

            // The best key may hold several genotypes joined by the genotypes separator. Each
            // becomes its own result, and all of them share the ambiguity list, the quality and
            // the score.
            List<string> allBestGenotypes = GetGenotypeList(theoreticalData);
            foreach (string bestGenotypString in allBestGenotypes)
            {
                genotypeResults.Add(new GenotypeResult(ambigousGenotypeCombinations, bestGenotypString, qMax, bestScore));
            }

            return genotypeResults;
        }

        
        /// <summary>
        /// Evaluates the genotype against measured values.
        /// </summary>
        protected static double EvaluateGenotypeAgainstMeasuredValues(
            TheoreticalAlternative theoreticalAlternative,
            Histogram signalValues,
            List<bool> constantPeaksInRegion,
            double[] maxIdealPeakHeights,
            double patternWeight,
            double distanceWeight,
            double localScaleFactor)
        {
            int chromatogramLength = signalValues.Length;

            int numVariablePositions = 0;

            double deviationPatternSum = 0;

            List<double> deviationInEstimatedPhaseList = new List<double>();
            List<double> divisorForWeightingList = new List<double>();

            // Only positions not flagged constant contribute. Each such position stores its
            // deviation and its weighting divisor at the same list index.
            for (int i = 0; i < chromatogramLength; i++)
            {
                // NaN selects the alternative's own factor for this position; any other value is
                // used for every position.
                double curScaleFactor = double.IsNaN(localScaleFactor) ? 
                    theoreticalAlternative.GetScaleFactor(i) : localScaleFactor;
                
                if (!constantPeaksInRegion[i])
                {
                    divisorForWeightingList.Add(Math.Max(maxIdealPeakHeights[i], 1));

                    // Theoretical intensity minus the measured signal brought to the theoretical
                    // scale. A positive value means the model expects more than was measured.
                    double deviationInEstimatedPhase = theoreticalAlternative[i]
                        - (signalValues[i] / curScaleFactor);

                    deviationInEstimatedPhaseList.Add(deviationInEstimatedPhase);

                    deviationPatternSum += deviationInEstimatedPhase;
                    numVariablePositions++;
                }
            }

            // With no variable positions this is 0/0, which gives NaN, but both terms below are
            // then skipped and the score is 0.
            double meanDeviationPattern = deviationPatternSum / numVariablePositions;

            double deviationPhase = 0;
            // Distance term: the mean squared deviation, with each deviation scaled by its
            // divisor; it punishes any offset between model and measurement.
            if (distanceWeight > 0 && numVariablePositions > 0)
            {
                for (int varPosIndex = 0; varPosIndex < numVariablePositions; varPosIndex++)
                {
                    deviationPhase += Math.Pow(
                        deviationInEstimatedPhaseList[varPosIndex] / divisorForWeightingList[varPosIndex], 2);
                }

                deviationPhase = deviationPhase / numVariablePositions;
            }

            double deviationPattern = 0;
            // Pattern term: like the distance term, but taken around the mean deviation, so a
            // uniform offset across positions costs nothing. It needs at least two positions.
            if (patternWeight > 0 && numVariablePositions > 1)
            {
                for (int varPosIndex = 0; varPosIndex < numVariablePositions; varPosIndex++)
                {
                    deviationPattern += Math.Pow(
                        (deviationInEstimatedPhaseList[varPosIndex] - meanDeviationPattern) / divisorForWeightingList[varPosIndex], 2);
                }

                deviationPattern = deviationPattern / numVariablePositions;
            }

            // Example: theoretical 2 and 1, measured 3 and 1, factor 1 and divisors 2 and 1 give
            // deviations -1 and 0, with mean -0.5. The distance term is ((-0.5)^2 + 0^2)/2 = 0.125
            // and the pattern term is ((-0.25)^2 + 0.5^2)/2 = 0.15625, so the score is 0.5*0.15625
            // + 0.5*0.125 = 0.140625.
            double fitEvaluationValue = (deviationPattern * patternWeight)
                                        + (deviationPhase * distanceWeight);

            return fitEvaluationValue;
        }

        /// <summary>
        /// Gets all genotypes in the polyregion that can be theoretically derived from
        /// it's InDel positions by all possible combinations.
        /// </summary>
        protected static Dictionary<string, TheoreticalAlternative> GetAllGenotypes(
                                   ref Dictionary<string, List<string>> genotypeAmbiguousPatternDict, 
                                   OutOfPhaseRegion polyRegion,
                                   TheoreticalAlternative[] compensatedTheoreticalAlternatives)
        {
            // Keyed by genotype text that keeps allele connections. It holds only the first pair
            // found for each distinct peak pattern.
            Dictionary<string, TheoreticalAlternative> allGenotypes = new Dictionary<string, TheoreticalAlternative>();

            // Maps each peak pattern string to the allele pair text that first produced it, so
            // pairs that cannot be told apart can be spotted.
            Dictionary<string, string> patternAmbiguityCheckDictionaryDict =
                new Dictionary<string, string>();

            int sequenceLength = 0;

            List<TheoreticalAlternative> sequences = new List<TheoreticalAlternative>();
            List<string> incompleteVariablePeakPositions = new List<string>();
            List<Sequence> sequenceNames = new List<Sequence>();

            // Collects each alternative's sequence and allele sequence at matching indexes, so the
            // pairs below can be built by index.
            foreach (TheoreticalAlternative sequence in compensatedTheoreticalAlternatives)
            {
                incompleteVariablePeakPositions.Add(sequence.VariablePositions);
                sequenceNames.Add(sequence.AlleleSequence);
                sequences.Add(sequence);
                
                sequenceLength = sequence.VariablePositions.Length > sequenceLength ?
                    sequence.VariablePositions.Length : sequenceLength;
            }

            int numVariablePositions = sequences.Count;

            // Takes every unordered pair, including each sequence with itself: n alternatives give
            // n(n+1)/2 pairs, so 3 alternatives give 6.
            for (int sequenceI = 0; sequenceI < numVariablePositions; sequenceI++)
            {
                for (int sequenceJ = sequenceI; sequenceJ < numVariablePositions; sequenceJ++)
                {
                    bool combinationFlag = true;

                    // build theoretical histogram:
                    TheoreticalAlternative theoreticalGenotype = new TheoreticalCombination(       
                        sequences[sequenceI], sequences[sequenceJ], 0.5, 0.5);

                    // The combination, built with equal weights 0.5 and 0.5, takes its scale
                    // factors from the first sequence, over that sequence's length.
                    for (int i = 0; i < sequences[sequenceI].Length; i++)
                    {
                        theoreticalGenotype.SetScaleFactor(i, sequences[sequenceI].GetScaleFactor(i));
                    }

                    // Allele pair text without connection info; this is the form compared when the
                    // same pattern shows up again.
                    string allelome = GenerateGenotype(
                        sequenceNames[sequenceI], 
                        sequenceNames[sequenceJ], false);

                    string theoreticalString = theoreticalGenotype.ToString();
                    // A repeated pattern means two allele pairs predict the same peaks. The later
                    // pair is left out of allGenotypes, so only the first one is scored.
                    if (patternAmbiguityCheckDictionaryDict.ContainsKey(theoreticalString))
                    {
                        // Recorded only when a dictionary was supplied and the allele text
                        // differs. The list starts with the new pair followed by the first one,
                        // and later matches are appended.
                        if (genotypeAmbiguousPatternDict != null 
                     && patternAmbiguityCheckDictionaryDict[theoreticalString] != allelome)
                        {
                            // New theoretical genotype does not fit old one 
                            // -> add new allele pair to existing ambiguous allele pair list
                            if (!genotypeAmbiguousPatternDict.ContainsKey(theoreticalString))
                            {
                                genotypeAmbiguousPatternDict.Add(theoreticalString, new List<string>());
                                genotypeAmbiguousPatternDict[theoreticalString].Add(allelome);
                                genotypeAmbiguousPatternDict[theoreticalString].Add(patternAmbiguityCheckDictionaryDict[theoreticalString]);
                            }
                            else
                            {
                                genotypeAmbiguousPatternDict[theoreticalString].Add(allelome);
                            }
                        }

                        combinationFlag = false;
                    }
                    else
                    {
                        patternAmbiguityCheckDictionaryDict.Add(theoreticalString, allelome);
                    }
                    
                    if (combinationFlag)
                    {
                        string genotype = GenerateGenotype(
                            sequenceNames[sequenceI], 
                            sequenceNames[sequenceJ], true);

                        // Dictionary.Add throws if two kept pairs produce the same genotype text.
                        allGenotypes.Add(genotype, theoreticalGenotype);
                    }
                }
            }
            return allGenotypes;
        }

        /// <summary>
        /// Generate a genotype string containing all alleles.
        /// </summary>
        /// <param name="firstAllele">Allele sequence 1</param>
        /// <param name="secondAllele">Allele sequence 2</param>
        /// <param name="keepAlleleInfo">Flag, if allele connection should be returned or not.</param>
        private static string GenerateGenotype(Sequence firstAllele, Sequence secondAllele, bool keepAlleleInfo)
        {
            // Subsequences are paired by index, so both alleles need the same number of them;
            // otherwise the analysis stops.
            if (firstAllele.SubSequences.Count != secondAllele.SubSequences.Count)
            {
                throw new AnalysisException(string.Empty);
            }
            
            List<string> genotypes = new List<string>();

            string sequenceIName = firstAllele.ToString();
            string sequenceJName = secondAllele.ToString();

            for (int i = 0; i < firstAllele.SubSequences.Count; i++)
            {
                SubSequence subSequenceI = firstAllele.SubSequences[i];
                SubSequence subSequenceJ = secondAllele.SubSequences[i];

                // SNPs are written as first/second. Subsequences of any type other than SNP or
                // InDel add nothing.
                if (subSequenceI is SNP)
                {
                    string getySnpGenotype = subSequenceI.ToString() + "/" + subSequenceJ.ToString();

                    genotypes.Add(getySnpGenotype);
                }
                else if (subSequenceI is InDel)
                {
                    // Each side of an InDel is written by GetAlleleRepresentation, so an empty
                    // allele becomes a deletion string as long as the other allele. For example,
                    // AT against an empty allele gives AT on one side and a deletion of length 2
                    // on the other.
                    string getyInDelGenotype = GetAlleleRepresentation(subSequenceI.ToString(), subSequenceJ.ToString());

                    getyInDelGenotype = getyInDelGenotype + "/";

                    getyInDelGenotype = getyInDelGenotype + GetAlleleRepresentation(subSequenceJ.ToString(), subSequenceI.ToString());

                    genotypes.Add(getyInDelGenotype);
                }
            }
            
            // The flag decides whether later entries keep their link to the first heterozygous
            // entry (true) or are each sorted on their own (false).
            string sortedGenotypes = GetSortedGenotypes(genotypes, keepAlleleInfo);

            return sortedGenotypes;
        }

        /// <summary>
        /// Sorts the genotype result to a reliable format.
        /// </summary>
        /// <param name="genotypes">String containing genotypes</param>
        /// <param name="keepAlleleConnection">True, if allele connections should be returned.</param>
        private static string GetSortedGenotypes(string genotypes, bool keepAlleleConnection)
        {
            // Splits on the genotypes separator first, so each entry is handled on its own.
            List<string> genotypeList = GetGenotypeList(genotypes);

            return GetSortedGenotypes(genotypeList, keepAlleleConnection);
        }

        /// <summary>
        /// Sorts the genotype result to a reliable format.
        /// </summary>
        /// <param name="genotypes">List containing genotypes</param>
        /// <param name="keepAlleleConnection">True, if allele connections should be returned.</param>
        private static string GetSortedGenotypes(List<string> genotypes, bool keepAlleleConnection)
        {
            StringBuilder sortedGenotypes = new StringBuilder();

            if (genotypes.Count > 0)
            {
                // Shared across entries: whether the first sorted heterozygous entry had its
                // alleles swapped, and whether such an entry has been seen yet.
                bool wildTypeBeforeMutant = false;
                bool separatorVisibile = false;
                for (int i = 0; i < genotypes.Count; i++)
                {
                    string sortedGenotype = genotypes[i];

                    // Entries without '/' (later entries joined by '+' or '-') have one part only.
                    string[] alleles = genotypes[i].Split('/');

                    // Homozygous entries and entries without '/' are kept as they are.
                    if (alleles.Length > 1 && alleles[0] != alleles[1])
                    {
                        // In connection mode, only the first heterozygous entry whose alleles
                        // differ in their first character is sorted; later heterozygous entries
                        // are written relative to it.
                        if (keepAlleleConnection)
                        {
                            if (!separatorVisibile)
                            {
                                // one SNP is given: A/G --> we keep this order
                                // --> no matter which is wild type (reference) 
                                // and which is mut return this information in the first SNP!
                                // For homoZygot always A/A or G/G is returned.
                                if (!(alleles[0][0] == alleles[1][0]))
                                {
                                    sortedGenotype = SortGenotype(sortedGenotype, alleles);
                                    // separator was not visible before, remember visible state.
                                    wildTypeBeforeMutant = genotypes[i] != sortedGenotype;
                                    separatorVisibile = true;

                                }
                            }
                            else  // separator was visible, keep order
                            {
                                // Later entries drop the slash. A swapped first entry gives
                                // second+first, and an unswapped one gives first-second. For
                                // example, G/A followed by C/T becomes A/G and T+C.
                                sortedGenotype = wildTypeBeforeMutant ? alleles[1] + "+" + alleles[0] : alleles[0] + "-" + alleles[1];
                            }
                        }
                        else
                        {
                            // Without connections, every heterozygous entry is sorted on its own.
                            sortedGenotype = SortGenotype(sortedGenotype, alleles);
                        }
                    }

                    if (i > 0)
                    {
                        // Entries are rejoined with the same separator they were split on.
                        sortedGenotypes.Append(ResultStringSeparators.GenotypesSeparator);
                    }

                    sortedGenotypes.Append(sortedGenotype);
                }
            }

            return sortedGenotypes.ToString();
        }

        /// <summary>
        /// Sorts the two alleles in an order, where deletions are at last position.
        /// </summary>
        /// <param name="genotype">Current genotype</param>
        /// <param name="alleleList">alleles to be sorted and returned</param>
        /// <returns>Sorted genotype result.</returns>
        private static string SortGenotype(string genotype, string[] alleleList)
        {
            // A leading '-' marks a deletion. If only the first allele has one, the pair is
            // swapped so the deletion ends up last; for example, -- and AT give AT/--.
            if (alleleList[0][0] == '-' && alleleList[1][0] != '-')
            {
                genotype = alleleList[1] + "/" + alleleList[0];
                return genotype;
            }

            if (alleleList[0][0] != '-')
            {
                if(alleleList[1][0] != '-')
                {
                    // Two non-deletion alleles go in string.Compare order, smaller first, and
                    // equal ones keep their order. If only the second allele starts with '-', or
                    // both do, the genotype is returned unchanged.
                    genotype = string.Compare(alleleList[0], alleleList[1]) < 1 ?
                        alleleList[0] + "/" + alleleList[1] : alleleList[1] + "/" + alleleList[0];
                }

                return genotype;
            }

            return genotype;
        }

        /// <summary>
        /// Builds the result string from the inDelParts and the given inDelLength by filling 
        /// up the missing values with "-".
        /// </summary>
        /// <param name="allele1">allele 1 string</param>
        /// <param name="allele2">allele 2 string</param>
        /// <returns>String containing the InDel represented in a constant format.</returns>
        private static string GetAlleleRepresentation(string allele1, string allele2)
        {
            string alleleRepresentation = string.Empty;

            // An empty allele is written as a deletion as long as the other allele, with a minimum
            // length of 1: empty against AT gives length 2, and empty against empty gives 1.
            if (allele1.Length == 0)
            {
                int number = allele2.Length == 0 ? 0 : allele2.Length;
                alleleRepresentation = alleleRepresentation + AnalysisUtils.GetDeletionString(Math.Max(1, number));
            }
            else if (allele1.Length > 0)
            {
                alleleRepresentation = alleleRepresentation + allele1;
            }

            return alleleRepresentation;
        }

        /// <summary>
        /// Gets the difference between two peaks. Division by zero is circumvented.
        /// </summary>
        /// <param name="bestScore">the higher value considered</param>
        /// <param name="secondBestScore">the lower value considered</param>
        protected static double GetQDiff(double bestScore, double secondBestScore)
        {
            // For example, best 0.2 and second 0.6 give 3. A perfect best fit against a worse
            // second gives double.MaxValue, and any other case, such as both scores being 0, gives
            // 0.
            if (bestScore > 0)
            {
                return secondBestScore / bestScore;
            }
            else if (bestScore == 0 && secondBestScore > 0)
            {
                return double.MaxValue;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the second best genotype with a different fit.
        /// </summary>
        private static ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> GetSecondBestGenotype(List<ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>> sortedScoresAndGenotypes)
        {
            // Needs at least two candidates. It returns the first candidate after the best whose
            // genotype text, with allele connections dropped, differs from the best's, or null if
            // none does.
            if (sortedScoresAndGenotypes.Count > 1)
            {
                KeyValuePair<string, TheoreticalAlternative> first = sortedScoresAndGenotypes[0].Value2;
                String sortedFirst = GetSortedGenotypes(first.Key, false);
                for (int i = 1; i < sortedScoresAndGenotypes.Count; i++)
                {
                    string sortedSecond = GetSortedGenotypes(sortedScoresAndGenotypes[i].Value2.Key, false);

                    if (sortedSecond != sortedFirst)
                    {
                        return sortedScoresAndGenotypes[i];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a list of string from a given string by splitting on the GenotypeSeparator.
        /// </summary>
        /// <param name="genotypeString">The string to be splitted.</param>
        protected static List<string> GetGenotypeList(string genotypeString)
        {
            // StringSplitOptions.None keeps empty entries, so adjacent separators give empty
            // strings.
            string[] genotypes = genotypeString.Split(
                    new string[] { ResultStringSeparators.GenotypesSeparator },
                    StringSplitOptions.None);

            return new List<string>(genotypes);
        }
        #endregion  // protected methods
    }

    /// <summary>
    /// Compares the ScoresAndGenotypes and orders the combinations of their sum.
    /// </summary>
    public class ScoresAndGenotypesComparer : IComparer<
        ValuePair<double, KeyValuePair<string, TheoreticalAlternative>>>
    {
        #region public methods
        /// <summary>
        /// Compare the genotype structure.
        /// </summary>
        public int Compare(
            ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> x,
            ValuePair<double, KeyValuePair<string, TheoreticalAlternative>> y)
        {
            // Orders by ascending score, so lower fits sort first; equal scores compare as 0,
            // which leaves their order to the sort.
            if (x.Value1 < y.Value1)
            {
                return -1;
            }
            if (x.Value1 == y.Value1)
            {
                return 0;
            }

            return 1;
        }
        #endregion
    }
}
