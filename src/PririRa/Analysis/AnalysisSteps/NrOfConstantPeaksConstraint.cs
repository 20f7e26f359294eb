/*
 * Checks that a theoretical histogram has enough constant peaks with a positive ideal intensity.
 * Validate counts those dispensations and compares the count with the minimum given to the
 * constructor. It returns either a ConstraintError carrying the not-enough-constant-peaks warning,
 * or a null result on success.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps
{
	[Serializable]
	public class NrOfConstantPeaksConstraint : IConstraint<TheoreticalHistogram>
	{
		#region Member Variables
		/// <summary>
		/// Minimum count set by the constructor; since the count is never negative, a value of zero
		/// or less makes Validate always pass.
		/// </summary>
		private int m_requiredNrOfConstantPeaks = 0;
		#endregion
	
		#region Shared Memberfunctions
		public bool Validate(TheoreticalHistogram theoreticalHistogram, out ConstraintResult result)
		{
			// Passed to the error as-is; nothing adds areas to it, so the error carries an empty
			// list.
			List<SequenceArea> relatedSequenceAreas = new List<SequenceArea>();
			int nNrOfConstantPeaks = 0;
			foreach (SequenceDispensation seqDisp in theoreticalHistogram)
			{
				// Both tests must hold: a constant peak whose ideal intensity is zero or less is
				// not counted.
				if (seqDisp.IsConstantPeak() && seqDisp.GetIdealIntensity() > 0)
					++nNrOfConstantPeaks;
			} // foreach dispensation

			// With a minimum of 3, a count of 2 fails and a count of 3 passes, because the test is
			// strictly less-than.
			if (nNrOfConstantPeaks < m_requiredNrOfConstantPeaks)
			{
				result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarning.NotEnoughConstantPeaksInTemplate, null), relatedSequenceAreas);
				return false;
			}
			else
			{
				// On success result is null, so callers must check the return value before using
				// result.
				result = null;
				return true;
			}
				
		}
	    #endregion
    	
    	#region Constructors
		public NrOfConstantPeaksConstraint(int requiredNrOfConstantPeaks)
		{
			m_requiredNrOfConstantPeaks = requiredNrOfConstantPeaks;
		} // NrOfConstantPeaksConstraint(int requiredNrOfConstantPeaks)
		
		#endregion
	} // class NrOfConstantPeaksConstraint
} // namespace PririRa.Analysis.AnalysisSteps
