/*
 * Flags SNPs in a bisulfite-treated sequence whose IUPAC representation appears in a
 * direction-specific warning-site list. The direction is fixed at construction, and it selects
 * both the list that is checked and the warning message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /* PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGSBBTSequenceConstraint */
    [Serializable]
    public class CpGSBBTSequenceConstraint : IConstraint<Sequence>
    {
        /// <summary>
        /// Only Forward or Reverse leads to any checks; any other value lets every sequence pass.
        /// </summary>
        private SequenceDirection _eDirection;

        /// <summary>
        /// Loaded from the string table in the constructor and never changed afterwards.
        /// </summary>
        private String _ForwardWarningSites;

        private String _ReverseWarningSites;

        public CpGSBBTSequenceConstraint(SequenceDirection eDirection)
        {
            _ForwardWarningSites = Guard.StringTable.GetString(2912);
            _ReverseWarningSites = Guard.StringTable.GetString(2924);
            _eDirection = eDirection;
        }
        public Boolean Validate(Sequence sequence, out ConstraintResult result)
        {
            List<SequenceArea> errorPositions = new List<SequenceArea>();
            foreach (SubSequence subSeq in sequence.SubSequences)
            {
                // Only SNP subsequences are examined; other subsequences cannot cause an error.
                if ((subSeq as SNP) != null)
                {
                    if (_eDirection == SequenceDirection.Forward)
                    {
                        CheckForwardSBBTForSNPErrors(errorPositions, subSeq);
                    }
                    if (_eDirection == SequenceDirection.Reverse)
                    {
                        CheckReverseSBBTForSNPErrors(errorPositions, subSeq);
                    }
                }
            }
            if (errorPositions.Count > 0)
            {
                // A Forward direction and any other direction share the forward message, but
                // errors only occur for Forward or Reverse.
                if (_eDirection == SequenceDirection.Reverse)
                {
                    result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.OneOrMoreSNPInReverseSBBTSequenceContainsWarningSite), errorPositions);
                }
                else
                {
                    result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.OneOrMoreSNPInForwardSBBTSequenceContainsWarningSite), errorPositions);
                }
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }
        private void CheckForwardSBBTForSNPErrors(List<SequenceArea> errorPositions, SubSequence subSeq)
        {
            // This is a substring test on the list text, so a representation of several letters
            // matches only if those letters stand next to each other in the list.
            if (_ForwardWarningSites.Contains(subSeq.IupacRepresentation))
            {
                errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
        }
        private void CheckReverseSBBTForSNPErrors(List<SequenceArea> errorPositions, SubSequence subSeq)
        {
            // Same substring test as the forward check, run against the reverse list.
            if (_ReverseWarningSites.Contains(subSeq.IupacRepresentation))
            {
                errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
        }
    }
}
