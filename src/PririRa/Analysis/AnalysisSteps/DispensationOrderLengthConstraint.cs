/*
 * Checks that a theoretical histogram has no more dispensations than a fixed maximum. A passing
 * check returns true with a null result. A failing check returns false with a warning whose
 * suggested solution area covers the dispensations beyond the limit.
 */
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;
using System;
using System.Collections.Generic;

namespace PririRa.Analysis.AnalysisSteps
{
    [Serializable]
    public class DispensationOrderLengthConstraint : IConstraint<TheoreticalHistogram>
    {
        private int m_maximalDispOrderLength;

        public DispensationOrderLengthConstraint(int maximalDispOrderLength)
        {
            m_maximalDispOrderLength = int.MaxValue;
            m_maximalDispOrderLength = maximalDispOrderLength;
		}

		#region IConstraint<TheoreticalHistogram> Members

		public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
		{
            var precisionSolutions = new List<SequenceArea>();
			// The histogram's Length is taken as the number of dispensations, so a null histogram
			// throws here.
			var nrOfDispensations = theoreticalHistogram.Length;

			// Only a strict excess fails, so a length exactly equal to the maximum passes.
			if (nrOfDispensations > m_maximalDispOrderLength)
			{
				// Example: with a limit of 100 and 112 dispensations, the area is built from 100
				// and 12, the limit and the count beyond it.
				precisionSolutions.Add(new SequenceArea(m_maximalDispOrderLength, nrOfDispensations - m_maximalDispOrderLength));
                result = new ConstraintWarning(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarning.WRN_1019_DISPORDER_EXCEEDS_LENGTH_LIMIT, "found " + nrOfDispensations + " dispensations "), precisionSolutions);
				return false;
	        }

	        // A passing check leaves no result object, so callers must treat null as success.
	        result = null;
	        return true;
        }

        #endregion
    }
}
