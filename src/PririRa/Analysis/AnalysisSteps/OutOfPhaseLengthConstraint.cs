using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;


namespace PririRa.Analysis.AnalysisSteps {
    /// <summary>
    /// A constraint that checks whether the number of out-of-phase dispensations in the sequenced region exceeds a maximum allowed number.
    /// </summary>
    [Serializable]
    public class OutOfPhaseLengthConstraint : IConstraint<TheoreticalHistogram> {

        private int m_maxNrOfOutOfPhaseDispensations;

        /// <summary>
        /// Creates a check that a helper sequence contains no more than the allowed number of out-of-phase dispensations.
        /// </summary>
        /// <param name="maxNrOfOutOfPhaseDispensations">The maximum number of out-of-phase dispensations that a helper sequence can contain.</param>
        public OutOfPhaseLengthConstraint(int maxNrOfOutOfPhaseDispensations) {

            // This assignment is always overwritten by the next line, so the stored limit is
            // exactly the constructor argument.
            m_maxNrOfOutOfPhaseDispensations = int.MaxValue;

            m_maxNrOfOutOfPhaseDispensations = maxNrOfOutOfPhaseDispensations;

        }

        #region IConstraint<TheoreticalHistogram Members

        /// <summary>
        /// Validates the check defined by this constraint.
        /// </summary>
        /// <param name="theoreticalHistogram">The data to be validated.</param>
        /// <param name="result">A warning if the constraint was not validated.</param>
        /// <returns>False if the sequence contains an out-of-phase region that is too long.</returns>
        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result) {

            // Collects one area per offending region so a single warning can point at every
            // too-long stretch at once.
            List<SequenceArea> sequenceAreas = new List<SequenceArea>();

            // Check for lengthy out-of-phase regions between the variable positions
            foreach (SequenceRegion sequenceRegion in theoreticalHistogram.Regions) {
                if (sequenceRegion is ConstantSumRegion) {
                    // Only constant-sum regions are counted; a region exactly as long as the limit
                    // passes, one dispensation more fails.
                    if (sequenceRegion.Length > m_maxNrOfOutOfPhaseDispensations) {
                        sequenceAreas.Add(new SequenceArea(sequenceRegion.GetDispensationStartPosition(), sequenceRegion.Length));
                    }
                }
            }

            if (sequenceAreas.Count > 0) {
                result = new ConstraintWarning(
                    WarningMessageServices.GetMessageCombinedWithSolution(
                    WarningMessageServices.AnalysisWarning.Analysis_OutOfPhaseTooLong, null), sequenceAreas);
                return false;
            }            

            // The out parameter must be assigned on every path, so success reports null rather
            // than a warning.
            result = null;
            return true;

        }

        #endregion

    }

}
