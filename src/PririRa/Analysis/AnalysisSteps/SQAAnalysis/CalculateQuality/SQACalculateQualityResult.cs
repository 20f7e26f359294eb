/*
 * Carries the outcome of the SQA quality calculation: counts of good, uncertain and failed bases
 * and dispensations, the warnings raised, and the called sequence with its per-base quality.
 */
using System.Collections.Generic;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality
{
    public class SQACalculateQualityResult
    {
        /// <summary>
        /// Only the warning list and the quality list start non-null here; Classification and
        /// BasecalledSequence stay null until they are assigned.
        /// </summary>
        public SQACalculateQualityResult()
        {
            WarningMessages = new List<Warning>();
        }
        /// <summary>
        /// The given warning list is stored as it is, not copied, and may be null;
        /// QualityOfBaseCalledSequence still gets its inline empty list.
        /// </summary>
        public SQACalculateQualityResult(int nrGoodBases, int nrUncertainBases, int nrFailedBases, int nrOfGoodDispensations, 
                                int nrOfUncertainDispensations, int nrOfFailedDispensations, List<Warning> warningMessages)
        {
            NrGoodBases = nrGoodBases;
            NrUncertainBases = nrUncertainBases;
            NrFailedBases = nrFailedBases;
            NrOfGoodDispensations = nrOfGoodDispensations;
            NrOfUncertainDispensations = nrOfUncertainDispensations;
            NrOfFailedDispensations = nrOfFailedDispensations;
            WarningMessages = warningMessages;
        }

        public int NrGoodBases { get; set; }
        public int NrUncertainBases { get; set; }
        public int NrFailedBases { get; set; }
        public int NrOfGoodDispensations { get; set; }
        public int NrOfUncertainDispensations { get; set; }
        public int NrOfFailedDispensations { get; set; }
        public List<Warning> WarningMessages { get; set; }
        /// <summary>
        /// The base calls, their classification and one quality letter (P, C or F) per called base.
        /// </summary>
        public string BasecalledSequence { get; set; }
        public Histogram Classification { get; set; }
        public List<string> QualityOfBaseCalledSequence { get; set; } = new List<string>();
    }
}
