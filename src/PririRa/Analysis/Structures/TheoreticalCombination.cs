/*
 * Builds a theoretical histogram as a weighted mix of other TheoreticalAlternative histograms. For
 * each position, the value added through base.Add is the sum of every alternative's value times
 * its percentage, paired with the shared dispensation character. All inputs must have equal length
 * and the same dispensation at each position, or a SequenceException is thrown. The constructors
 * check the percentages differently: the dictionary form allows a 1e-9 rounding tolerance, the
 * pair form requires an exact sum of 1.0, and the array form does no sum check.
 */
using System.Collections.Generic;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.Structures
{
    public class TheoreticalCombination : TheoreticalAlternative
    {
        /// <summary>
        /// The sum of the percentages must equal 1.0 up to rounding, otherwise this throws. Alternatives
        /// are mixed in the dictionary's value enumeration order, so that order must match the
        /// order of the percentages.
        /// </summary>
        public TheoreticalCombination(Dictionary<string, TheoreticalAlternative> theoreticalAlternatives, double[] percentages)
        {
            // Verify that the percentages sum up
            VerifySum(percentages);

            // Create theoretical combinations
            TheoreticalAlternative[] theoArray = new TheoreticalAlternative[theoreticalAlternatives.Count];
            int count = 0;
            // Copies the values into an array in enumeration order; a count mismatch with
            // percentages is caught later in CreateTheoreticalHistogram.
            foreach (TheoreticalAlternative theoAlt in theoreticalAlternatives.Values) { theoArray[count] = theoAlt; count++; }

            this.CreateTheoreticalHistogram(theoArray, percentages);

        }

        public TheoreticalCombination(TheoreticalAlternative[] theoreticalAlternatives, double[] percentages)
        {
            this.CreateTheoreticalHistogram(theoreticalAlternatives, percentages);
        }

        public TheoreticalCombination(TheoreticalAlternative theoAlt1, TheoreticalAlternative theoAlt2, double percentage1, double percentage2)
        {
            // Exact floating point comparison: a pair whose sum differs from 1.0 only by rounding
            // throws here.
            if ((percentage1 + percentage2) != 1.0)
            {
                throw new SequenceException(AnalysisExceptions.InvalidAlleleSum);
            }

            this.CreateTheoreticalHistogram(theoAlt1, theoAlt2, percentage1, percentage2);
            
        }

        private void CreateTheoreticalHistogram(TheoreticalAlternative theoAlt1, TheoreticalAlternative theoAlt2, double percentage1, double percentage2)
        {
            if (theoAlt1.Length != theoAlt2.Length)
            {
                throw new SequenceException(AnalysisExceptions.InconsistentInDataToTheoComb);
            }

            for (int count = 0; count < theoAlt1.Length; count++)
            {
                // Example: values 2 and 0 at a position with percentages 0.5 and 0.5 give 1.0.
                double correctedValue = percentage1 * theoAlt1[count] + percentage2 * theoAlt2[count];

                if (theoAlt1.GetDispensation(count) != theoAlt2.GetDispensation(count))
                {
                    throw new SequenceException(AnalysisExceptions.InconsistentDispOrderInTheoComb);
                }

                base.Add(correctedValue, theoAlt1.GetDispensation(count));
            }
        }

        private void CreateTheoreticalHistogram(TheoreticalAlternative[] theoreticalAlternatives, double[] percentages)
        {
            if (theoreticalAlternatives.Length != percentages.Length)
            {
                throw new SequenceException(AnalysisExceptions.InconsistentInDataToTheoComb);
            }

            // An empty array adds nothing and returns without an exception.
            if (theoreticalAlternatives.Length > 0)
            {
                TheoreticalAlternative theoreticalAlternative = theoreticalAlternatives[0];
                int length = theoreticalAlternative.Length;

                // Every alternative must match the first one's length before any value is added.
                for (int count = 1; count < theoreticalAlternatives.Length; count++)
                {
                    if (theoreticalAlternatives[count].Length != length)
                    {
                        throw new SequenceException(AnalysisExceptions.InconsistentInDataToTheoComb);
                    }
                }

                for (int count = 0; count < length; count++)
                {
                    // The first alternative's dispensation is the reference that every other
                    // alternative must match at this position.
                    char dispensation = theoreticalAlternative.GetDispensation(count);
                    double correctedValue = 0;

                    for (int altCount = 0; altCount < theoreticalAlternatives.Length; altCount++)
                    {
                        // With alternatives [2, 0] and [0, 2] and percentages 0.75 and 0.25,
                        // position 0 gets 1.5 and position 1 gets 0.5.
                        correctedValue = correctedValue + (percentages[altCount] * theoreticalAlternatives[altCount][count]);

                        if (theoreticalAlternatives[altCount].GetDispensation(count) != dispensation)
                        {
                            throw new SequenceException(AnalysisExceptions.InconsistentInDataToTheoComb);
                        }
                    }
                    base.Add(correctedValue, dispensation);
                }
            }
        }

        private static void VerifySum(double[] percentages)
        {
            // An empty array sums to 0 and so throws.
            double percentSum = 0;
            foreach (double percentage in percentages)
            {
                percentSum = percentSum + percentage;
            }

            // A small floating point rounding difference from 1, as with 0.1 repeated ten times,
            // is allowed.
            if (System.Math.Abs(percentSum - 1.0) > 1e-9)
            {
                throw new SequenceException(AnalysisExceptions.InvalidAlleleSum);
            }
        }
    }
}
