using System;
using System.Collections.Generic;
using Sellezo.PyroSmart.Exceptions;
using Property = Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Expected histogram of a weighted mix of alleles: each entry is the sum of weight times
    /// allele intensity, where every allele must have the same length and dispensation order.
    /// </summary>
    public class TheoreticalCombination: TheoreticalAlternative
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TheoreticalCombination(Dictionary<string, TheoreticalAlternative> theoreticalAlternatives, double[] percentages)
        {
            VerifySum(percentages);
            
            // Dictionary enumeration order decides which weight goes with which alternative;
            // percentages must be given in that same order.
            TheoreticalAlternative[] alternatives = new TheoreticalAlternative[theoreticalAlternatives.Count];

            int index = 0;
            foreach (TheoreticalAlternative theoAlt in theoreticalAlternatives.Values)
            {
                alternatives[index] = theoAlt;
                ++index;
            }
            
            this.CreateTheoreticalHistogram(alternatives, percentages);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TheoreticalCombination(TheoreticalAlternative[] theoreticalAlternatives, double[] percentages)
        {
            // This overload does not check that the weights sum to 1.
            this.CreateTheoreticalHistogram(theoreticalAlternatives, percentages);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TheoreticalCombination(TheoreticalAlternative theoAlt1, TheoreticalAlternative theoAlt2, double percentage1, double percentage2)
        {
            // Exact equality on doubles: 0.7 + 0.3 passes, but sums affected by rounding (for
            // example 0.1 + 0.2 compared to 0.3) are rejected.
            if (percentage1 + percentage2 != 1)
            {
                throw new SequenceException(Property.ExceptionMessages.InvalidAlleleSum);
            }
            this.CreateTheoreticalHistogram(theoAlt1, theoAlt2, percentage1, percentage2);
        }

        /// <summary>
        /// Method to create the theoretical histogram with two theoretical alternatives and percentages.
        /// </summary>
        /// <param name="theoAlt1">
        /// The first theoretical alternative.
        /// </param>
        /// <param name="theoAlt2">
        /// The second theoretical alternative.
        /// </param>
        /// <param name="percentage1">
        /// Percentage of the first theoretical.
        /// </param>
        /// <param name="percentage2">
        /// Percentage of the second theoretical.
        /// </param>
        private void CreateTheoreticalHistogram(TheoreticalAlternative theoAlt1, TheoreticalAlternative theoAlt2, double percentage1, double percentage2)
        {
            if (theoAlt1.Length != theoAlt2.Length)
            {
                throw new SequenceException(Property.ExceptionMessages.InconsistentInDataToTheoComb);
            }
            double intensity;
            for (int i = 0; i < theoAlt1.Length; ++i)
            {
                // Example: weights 0.7 and 0.3 on intensities 2 and 0 give 1.4.
                intensity = percentage1 * theoAlt1[i] + percentage2 * theoAlt2[i];
                if (theoAlt1.GetDispensation(i) != theoAlt2.GetDispensation(i))
                {
                    throw new SequenceException(Property.ExceptionMessages.InconsistentDispOrderInTheoComb);
                }
                base.Add(intensity, theoAlt1.GetDispensation(i));
            }
        }
        
        /// <summary>
        /// Method to create the theoretical histogram with an array of theoretical alternatives and percentages.
        /// </summary>
        /// <param name="theoreticalAlternatives">
        /// List of theoretical alternatives.
        /// </param>
        /// <param name="percentages">
        /// Percentage for each theoretical alternative in the list of theoretical alternatives.
        /// </param>
        private void CreateTheoreticalHistogram(TheoreticalAlternative[] theoreticalAlternatives, double[] percentages)
        {
            if (theoreticalAlternatives.Length != percentages.Length)
            {
                throw new SequenceException(Property.ExceptionMessages.InconsistentInDataToTheoComb);
            }
            // With no alternatives the histogram stays empty.
            if (theoreticalAlternatives.Length > 0)
            {
                TheoreticalAlternative firstAlt = theoreticalAlternatives[0];
                int theoAltLength = firstAlt.Length;
                for (int i = 1; i < theoreticalAlternatives.Length; i++)
                {   
                    if (theoreticalAlternatives[i].Length != theoAltLength)
                    {
                        throw new SequenceException(Property.ExceptionMessages.InconsistentInDataToTheoComb);
                    }
                }
                // Lengths are all checked before any entry is added; a mismatch in dispensation is
                // only found during the merge and leaves a partial histogram behind.
                for (int j = 0; j < theoAltLength; ++j)
                {
                    char dispensation = firstAlt.GetDispensation(j);
                    double intensity = 0;
                    for (int i = 0; i < theoreticalAlternatives.Length; ++i)
                    {
                        intensity += percentages[i] * theoreticalAlternatives[i][j];
                        if (theoreticalAlternatives[i].GetDispensation(j) != dispensation)
                        {
                            throw new SequenceException(Property.ExceptionMessages.InconsistentInDataToTheoComb);
                        }
                    }
                    base.Add(intensity, dispensation);
                }
            }
        }

        /// <summary>
        /// Method to verify that the total sum of all percentages is equal to one.
        /// </summary>
        private static void VerifySum(double[] percentages)
        {
            double sum = 0;
            double temp;
            foreach (double percentage in percentages)
            {
                temp = (double)percentage;
                sum += temp;
            }
            // Comparison allows a small floating-point rounding difference from 1; an empty
            // array sums to 0 and fails.
            if (Math.Abs(sum - 1) > 1e-9)
            {
                throw new SequenceException(Property.ExceptionMessages.InvalidAlleleSum);
            }
        }
    }
}
