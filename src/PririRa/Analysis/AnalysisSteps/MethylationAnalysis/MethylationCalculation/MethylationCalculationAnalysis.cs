/*
 * Works out methylation levels and allele ratios for the out-of-phase regions of a theoretical
 * histogram and writes them onto each region's polymorphisms. Calculate passes the input data to
 * CalculateMethylationLevel, which works on a clone and returns it. A complete MethRegion is
 * checked for analyzable sites, sufficient data and an analyzable signal slice before per-position
 * levels are computed and paired with its polymorphisms. A complete HaplotypeRegion turns a
 * two-allele frequency into one ratio, and any other out-of-phase region only gets a quality
 * warning. Failed checks become quality settings and warnings, while an unknown direction throws.
 */
using System;
using System.Collections.Generic;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps.AQAnalysis;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using PririRa.Analysis.AnalysisSteps.PolymorphismCalculation;
using PririRa.Exceptions;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation
{
    public class MethylationCalculationAnalysis : FrequencyCalculationAnalysis
    {
        public static MethylationCalculationResult Calculate(MethylationCalculationInData inData, MethylationCalculationParameters parameters)
        {
            TheoreticalHistogram theoreticalHistogramWithCalculatedMethylationLevel = MethylationCalculationAnalysis.CalculateMethylationLevel(inData.TheoreticalHistogram, inData.SignalValues, inData.SignalToNoiseValues, inData.RealPeaks, inData.RealPeakLevel, parameters);

            MethylationCalculationResult result = new MethylationCalculationResult(theoreticalHistogramWithCalculatedMethylationLevel);
            return result;
        }

        public static TheoreticalHistogram CalculateMethylationLevel(TheoreticalHistogram theoreticalHistogram, Histogram signalValues, Histogram signalToNoiseValues, int[] realPeaks, double realPeakLevel, MethylationCalculationParameters parameters)
        {
            // Regions are read from the clone, not from the argument, and the clone is what gets
            // returned.
            TheoreticalHistogram theoreticalHistogramWithCalculatedMethylationLevel = (TheoreticalHistogram)theoreticalHistogram.Clone();

            MethAnalysisResult emptyResult = MethAnalysisResult.Empty;
            List<Polymorphism> polysOfTheRegion = null;
            bool sufficientData;

            // Only OutOfPhaseRegion entries are handled. Every other region is passed over, and
            // its polymorphisms keep whatever values they had.
            foreach (SequenceRegion region in theoreticalHistogramWithCalculatedMethylationLevel.Regions)
            {
                if (region is OutOfPhaseRegion)
                {
                    // A fresh list per region, so results and qualities never reach another
                    // region's polymorphisms.
                    polysOfTheRegion = new List<Polymorphism>();
                    bool hasOnlyUnanalyzedPolymorphisms = false;

                    foreach (SubSequence subSeq in region.Sequence.SubSequences)
                    {
                        if (subSeq is Polymorphism)
                        {
                            polysOfTheRegion.Add((Polymorphism)subSeq);
                            // The flag turns true as soon as any polymorphism of the region has
                            // Analyze set, and then stays true.
                            hasOnlyUnanalyzedPolymorphisms = hasOnlyUnanalyzedPolymorphisms || ((Polymorphism)subSeq).Analyze;
                        }
                    }

                    // Both region branches end in continue. So a region reaches the final Useable
                    // warning only when it is neither a complete MethRegion nor a complete
                    // HaplotypeRegion, which includes incomplete ones.
                    if ((region is MethRegion) && region.IsComplete)
                    {
                        // if there is no methylation site to analyze
                        if (!hasOnlyUnanalyzedPolymorphisms)
                        {
                            PolymorphismCalculationAnalysis.SetRegionQuality(polysOfTheRegion, Quality.Unusable, WarningSeverity.None, WarningType.AnalysisWarningRun,
                                    WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_NoMethylationSite),
                                    Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_NoMethylationSite));
                            continue;
                        }

                        // The check is given the whole histogram and the real-peak data, not the
                        // region, so its arguments are the same for every region.
                        sufficientData = PolymorphismCalculationAnalysis.HasSufficientDataToPerformAnalysis(
                                                        theoreticalHistogramWithCalculatedMethylationLevel,
                                                        realPeaks, realPeakLevel, parameters);

                        if (sufficientData)
                        {
                            int lengthOfRegion = region.Length;
                            int startPositionOfRegion = region.GetDispensationStartPosition();

                            // The signal slices are taken from the region's dispensation start
                            // over its length, so the region's own positions line up with the
                            // slice.
                            Histogram signalToNoiseValuesOfRegion = signalToNoiseValues.GetRange(startPositionOfRegion, lengthOfRegion);
                            Histogram signalValuesOfRegion = signalValues.GetRange(startPositionOfRegion, lengthOfRegion);

                            bool analyzable = PolymorphismCalculationAnalysis.IsAnalyzable(signalValuesOfRegion, signalToNoiseValuesOfRegion, realPeaks, region, parameters);

                            if (analyzable)
                            {
                                // calculate methylation levels
                                List<MethAnalysisResult> results = CalculateMethylationLevelsOnSingleRegion((MethRegion)region, signalValuesOfRegion, signalToNoiseValuesOfRegion, parameters);
                                // Results are matched to polymorphisms by position in region
                                // order; SetResults handles unequal counts.
                                SetResults(results, polysOfTheRegion);
                            }
                            else
                            {
                                // The region had enough data, but its signal slice failed
                                // IsAnalyzable, which is reported as a wrong template.
                                PolymorphismCalculationAnalysis.SetRegionQuality(polysOfTheRegion, Quality.NotAnalyzed, WarningSeverity.Service, WarningType.AnalysisWarningRun,
                                       WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_WrongTemplate),
                                       Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_WrongTemplate));
                            }
                        }
                        else
                        {
                            PolymorphismCalculationAnalysis.SetRegionQuality(polysOfTheRegion, Quality.NotAnalyzed, WarningSeverity.Service, WarningType.NotAnalyzed,
                                    WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_InsufficientData),
                                    Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_InsufficientData));
                        }

                        continue;
                    }

                    if ((region is HaplotypeRegion) && region.IsComplete)
                    {
                        bool sufficientDataForHaplotyping =
                                                    PolymorphismCalculationAnalysis.HasSufficientDataToPerformAnalysis(
                                                        theoreticalHistogramWithCalculatedMethylationLevel,
                                                        realPeaks, realPeakLevel, parameters);

                        if (sufficientDataForHaplotyping)
                        {
                            int lengthOfRegion = region.Length;
                            int startPositionOfRegion = region.GetDispensationStartPosition();

                            Histogram signalToNoiseValuesOfRegion = signalToNoiseValues.GetRange(startPositionOfRegion, lengthOfRegion);
                            Histogram signalValuesOfRegion = signalValues.GetRange(startPositionOfRegion, lengthOfRegion);

                            FrequencyResult FrequencyOfAlleles = null;

                            // Frequencies here come from the variable-sum calculation, unlike the
                            // constant-sum one used for a MethRegion.
                            AQAnalysisResult polymorphismAnalysisResult = FrequencyCalculationAnalysis.CalculateFrequenciesOnSingleRegion(region as VariableSumRegion, signalValuesOfRegion, signalToNoiseValuesOfRegion, parameters);

                            // Stays decimal.MinValue when no allele key contains A or G, and that
                            // value is then stored in the result.
                            decimal met_ratio = decimal.MinValue;

                            // Only a two-allele outcome yields a result. Otherwise nothing is set
                            // on the polymorphisms and no warning is added.
                            if (polymorphismAnalysisResult != null && polymorphismAnalysisResult.FrequencyResult.Count == 2)
                            {
                                FrequencyOfAlleles = polymorphismAnalysisResult.FrequencyResult;

                                // The first key in enumeration order that holds A or G decides the
                                // ratio. A key holding both is treated as the A case.
                                foreach (KeyValuePair<string, decimal> kvp in FrequencyOfAlleles)
                                {
                                    // An allele key holding A is taken as the unmethylated one, so
                                    // the methylated share is its complement: a frequency of 0.3
                                    // gives 0.7. A key holding G is the methylated one and is taken
                                    // as it is.
                                    if (kvp.Key.Contains("A"))
                                    {
                                        met_ratio = 1.0M - kvp.Value;
                                        break;
                                    }
                                    else if (kvp.Key.Contains("G"))
                                    {
                                        met_ratio = kvp.Value;
                                        break;
                                    }
                                }

                                BCAnalysisResult analysisResult = new BCAnalysisResult(met_ratio, FrequencyOfAlleles.PatternDeviation, polymorphismAnalysisResult.ScaleFactor);
                                // Only the region's first polymorphism receives the ratio; any
                                // others are left unset.
                                PolymorphismCalculationAnalysis.SetResult(polysOfTheRegion[0], analysisResult);
                            }
                        }
                        else
                        {
                            PolymorphismCalculationAnalysis.SetRegionQuality(polysOfTheRegion, Quality.NotAnalyzed, WarningSeverity.Service, WarningType.NotAnalyzed,
                                    WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_InsufficientData),
                                    Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.METH_NotAnalyzable_InsufficientData));
                        }

                        continue;
                    }

                    // Marks every polymorphism of the region as Useable, with the note that only
                    // OI calculation is possible.
                    PolymorphismCalculationAnalysis.SetRegionQuality(polysOfTheRegion, Quality.Useable, WarningSeverity.None, WarningType.AnalysisWarningRun,
                     WarningMessageServices.GetAnalysisWarningMessage(WarningMessageServices.AnalysisWarningMeth.METH_OnlyOIcalculationIsPossible),
                     Convert.ToInt32(WarningMessageServices.AnalysisWarningMeth.METH_OnlyOIcalculationIsPossible));
                }
            }

            return theoreticalHistogramWithCalculatedMethylationLevel;
        }

        private static void SetResults(List<MethAnalysisResult> results, List<Polymorphism> polysOfTheRegion)
        {
            // Pairs by index up to the shorter list. Surplus results are dropped and surplus
            // polymorphisms keep their old values, so 3 polymorphisms and 2 results set only the
            // first two.
            for (int i = 0; i < Math.Min(polysOfTheRegion.Count, results.Count); i++)
            {
                PolymorphismCalculationAnalysis.SetResult(polysOfTheRegion[i], results[i]);
            }
        }

        private static List<MethAnalysisResult> CalculateMethylationLevelsOnSingleRegion(MethRegion methRegion, Histogram signalValues, Histogram signalToNoiseValues, MethylationCalculationParameters parameters)
        {
            List<MethAnalysisResult> results = new List<MethAnalysisResult>();

            FrequencyResult FrequencyOfAlleles = null;

            // Fills FrequencyOfAlleles with constant-sum allele frequencies and returns the scale
            // factor stored with every result.
            double scaleFactor = FrequencyCalculationAnalysis.CalculateConstantSumAlleleFrequencies(methRegion, signalValues, signalToNoiseValues, parameters, out FrequencyOfAlleles);

            SequenceDirection direction = methRegion.GetDirection();

            // The direction picks the wild-type base below, so without one no level can be counted
            // and the method throws.
            if (direction == SequenceDirection.Unknown)
            {
                throw new AnalysisException(GlobalResources.AnalysisMeth.AnalysisExceptionsMeth.DirectionUnknown);
            }

            char wildType;

            // Forward counts C as the wild-type base at each position and reverse counts G. Any
            // other character counts as mutation.
            if (direction == SequenceDirection.Forward)
                wildType = 'C';
            else
                wildType = 'G';

            // The longest allele key sets the number of positions. Shorter keys add nothing at
            // positions past their end.
            int alleleLength = 0;
            foreach (KeyValuePair<String, decimal> kvp in FrequencyOfAlleles)
            {
                alleleLength = Math.Max(alleleLength, kvp.Key.Length);
            }

            decimal[] wildTypeFreqs = new decimal[alleleLength];
            decimal[] mutationFreqs = new decimal[alleleLength];

            // Each allele's frequency is added, position by position, to the wild-type or the
            // mutation total. For forward alleles CT=0.6 and TT=0.4, wild-type becomes [0.6, 0]
            // and mutation becomes [0.4, 1.0].
            foreach (KeyValuePair<String, decimal> kvp in FrequencyOfAlleles)
            {
                int position = 0;

                foreach (Char c in kvp.Key)
                {
                    if (c == wildType)
                        wildTypeFreqs[position] += kvp.Value;
                    else
                        mutationFreqs[position] += kvp.Value;

                    position++;
                }
            }

            // Chooses between per-position levels and one pooled ratio, and records that choice on
            // the region as ResultType.
            bool analyzable = FrequencyCalculationAnalysis.CheckIfRegionIsAnalyzable(methRegion);

            methRegion.ResultType = analyzable ? ResultType.Methylation : ResultType.OnlyOiCalculated;

            if (analyzable)
            {
                // One result per position holds that position's wild-type share, which is 0.6 and
                // then 0 in the example above.
                for (int i = 0; i < alleleLength; i++)
                {
                    results.Add(new MethAnalysisResult(wildTypeFreqs[i], FrequencyOfAlleles.PatternDeviation, scaleFactor));
                }
            }
            else
            {
                decimal totalWildType = 0;
                decimal totalMutation = 0;

                for (int i = 0; i < alleleLength; i++)
                {
                    totalWildType += wildTypeFreqs[i];
                    totalMutation += mutationFreqs[i];
                }
                // Pools all positions into one ratio that every position receives. The example
                // above gives 0.6 / (0.6 + 1.4) = 0.3.
                decimal totalRatio = totalWildType/(totalWildType + totalMutation);

                for (int i = 0; i < alleleLength; i++)
                {
                    results.Add(new MethAnalysisResult(totalRatio, FrequencyOfAlleles.PatternDeviation, scaleFactor));
                }
            }

            return results;
        }
    }
}
