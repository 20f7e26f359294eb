/*
 * Checks a theoretical histogram against a limit on variable dispensations: for each
 * VariableSumRegion it counts the dispensations that are not constant peaks, and any region whose
 * count exceeds the limit is reported. Validate returns true with a null result when no region
 * exceeds it, otherwise false with one warning listing every offending area.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps {
    [Serializable()]
    public class InDelOutOfPhaseLengthConstraint : IConstraint<TheoreticalHistogram> {
        /// <summary>
        /// Defaults to Int32.MaxValue but the constructor overwrites it; a count must be strictly
        /// greater than this to violate.
        /// </summary>
        int m_maxNrOfVariableDispensations = Int32.MaxValue;

        public InDelOutOfPhaseLengthConstraint(int maxNrOfVariableDispensations) {
            m_maxNrOfVariableDispensations = maxNrOfVariableDispensations;
        }

        #region IConstraint Members

        public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result) {
            List<SequenceArea> violAreas = new List<SequenceArea>();
            // check number of not-constant positions not exceed the max. value
            foreach (SequenceRegion region in theoreticalHistogram.Regions) {
                if (region is VariableSumRegion) {
                    // count number of dispensation which are not constant
                    int nrOfNotConstants = 0;
                    foreach (SequenceDispensation disp in region) {
                        if (!disp.IsConstantPeak()) {
                            nrOfNotConstants++;
                        }
                    }

                    // create warning for those regions
                    if (nrOfNotConstants > m_maxNrOfVariableDispensations) {
                        // Example: with a limit of 3, a region with 4 non-constant dispensations
                        // is reported as an area starting at its first dispensation position and
                        // spanning region.Length.
                        violAreas.Add(new SequenceArea(region.GetDispensationStartPosition(), region.Length));
                    }
                }
            }

            // Create warning result
            if (violAreas.Count > 0) {
                // All violating areas share one warning built from the
                // TooMuchNucleotideHomopolymers text.
                result = new ConstraintWarning(
                    WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarning.TooMuchNucleotideHomopolymers, null),
                    violAreas
                    );
                return false;
            }

            result = null;
            return true;
        }

        #endregion
    }
}
