/*
 * Reduces per-site qualities to one total quality for a variable-position result, unless an
 * overall quality was already set, which then decides alone. Subclasses supply the site list
 * through GetSiteQualites. The instance overload passes that list, with the stored overall
 * quality, to the static overload. The static overload counts the sites by class and then compares
 * the counts with two caller-given thresholds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sellezo.PyroSmart.Analysis.Steps;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Utils.DataTransferObject;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    public abstract class VariablePositionAnalysisMethodResult : BaseAnalysisMethodResult
    {
        public VariablePositionAnalysisMethodResult() : base()
        {
        }

        /// <summary>
        /// Error and Failed both count as failed. A single Aborted site returns Aborted at once.
        /// Passed is the result when check plus failed sites do not exceed the first threshold.
        /// Above that, the result is Failed if failed sites exceed the second threshold, and Check
        /// otherwise. For example, with thresholds 1 and 0, sites Passed, Check, Failed give 2 &gt;
        /// 1 and 1 &gt; 0, so Failed. Sites Passed, Check give 1, which is not above 1, so Passed.
        /// </summary>
        public static Quality GetTotalQuality(AnalysisQuality overallQuality, List<Quality> qualities, int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
        {
            AnalysisQuality totalQuality = new AnalysisQuality();
            
            // Overall qualiy may be set in the analysis method
            if (overallQuality != null)
            {
                // A non-null overall quality short-circuits everything, so the site list is not
                // read at all.
                return overallQuality.Quality;
            }
            
            int passedCounter = 0;
            int checkCounter = 0;
            int failedCounter = 0;
            int uncheckedCounter = 0;

            foreach (Quality q in qualities)
            {
                switch (q)
                {
                    case Quality.Passed:
                        passedCounter++;
                        break;
                    case Quality.Check:
                        checkCounter++;
                        break;
                    case Quality.Error:
                    case Quality.Failed:
                        failedCounter++;
                        break;
                    case Quality.Unchecked:
                        uncheckedCounter++;
                        break;
                    case Quality.Aborted:
                        return Quality.Aborted;
                }
            }
            // Unchecked sites do not count toward any threshold; one graded site among many
            // unchecked ones is enough to take this branch.
            if (passedCounter + checkCounter + failedCounter > 0)
            {
                if ((checkCounter + failedCounter) > maximalNrCheckedOrFailedForPassedQuality)
                {
                    if (failedCounter > maximalNrFailedForCheckedQuality)
                    {
                        totalQuality.AddQuality(Quality.Failed);
                    }
                    else
                    {
                        totalQuality.AddQuality(Quality.Check);
                    }
                }
                else
                {
                    totalQuality.AddQuality(Quality.Passed);
                }
            }
            else if (uncheckedCounter == qualities.Count)
            {
                totalQuality = new AnalysisQuality(Quality.Unchecked);
            }
            else
            {
                totalQuality = new AnalysisQuality(Quality.PotentiallyCorrectResult);
            }

            return totalQuality.Quality;
        }

        public Quality GetTotalQuality(int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
        {
            // The instance overload needs no list argument: GetSiteQualites supplies it, and
            // m_overallQuality may override the result.
            List<Quality> qualities = GetSiteQualites();
            return GetTotalQuality(m_overallQuality, qualities, maximalNrCheckedOrFailedForPassedQuality, maximalNrFailedForCheckedQuality);
        }

        public abstract List<Quality> GetSiteQualites();
    }
}
