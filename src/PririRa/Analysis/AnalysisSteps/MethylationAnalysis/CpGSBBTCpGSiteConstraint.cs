/*
 * Flags SNP subsequences that could break a CpG link in an SBBT view. A SNP is flagged when its
 * IUPAC code is in a warning set and a neighbouring base completes the pair: a following G in
 * forward direction, or a preceding C in reverse. Validate walks the sequence's subsequences and
 * passes only SNPs to the checker for the direction fixed at construction. The checkers append one
 * area per flagged SNP to a shared list. Any entry makes validation fail with a direction-specific
 * warning.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// Constraint which controles for positions without extensions in sbbt view and that they 
    /// have no C in reverse or G in forward neighborhood
    /// </summary>
    [Serializable]
    public class CpGSBBTCpGSiteConstraint: IConstraint<Analysis.Structures.Sequence>
    {
        /// <summary>
        /// Fixed at construction and selects which checker runs. A value that is neither Forward
        /// nor Reverse runs no checker, so validation always passes.
        /// </summary>
        private SequenceDirection _eDirection;
        /// <summary>
        /// IUPAC codes checked in forward direction, taken from Constants.R. Matched with
        /// string.Contains against the SNP's IUPAC representation.
        /// </summary>
        private string _ForwardWarningSites;
        /// <summary>
        /// IUPAC codes checked in reverse direction, taken from Constants.Y.
        /// </summary>
        private string _ReverseWarningSites;
        #region Constructors
        /// <summary>
        /// Initializes a new CpGSBBTCpGSiteConstraint
        /// </summary>
        public CpGSBBTCpGSiteConstraint(SequenceDirection eDirection) : base()
        {
            _ForwardWarningSites = Constants.R;
            _ReverseWarningSites = Constants.Y;
            _eDirection = eDirection;
        }
        #endregion

        #region IConstraint<Sequence> Members
        /// <summary>
        /// Validates if the sequence satisfies the constraint.
        /// If constraint fails, result contains all positions where the constraint failed.
        /// </summary>
        public bool Validate(Analysis.Structures.Sequence sequence, out ConstraintResult result)
        {
            List<SequenceArea> ar = new List<SequenceArea>();

            foreach (SubSequence subSeq in sequence.SubSequences)
            {
                // Conserved and other non-SNP subsequences are never inspected.
                if (subSeq is SNP)
                {
                    if (_eDirection == SequenceDirection.Forward)
                    {
                        CheckForwardSBBTForSNPErrors(ar, subSeq);
                    }
                    if (_eDirection == SequenceDirection.Reverse)
                    {
                        CheckReverseSBBTForSNPErrors(ar, subSeq);
                    }
                }
            }

            // The error carries every flagged area, so callers can mark all offending SNPs at
            // once.
            if (ar.Count > 0)
            {
                if(_eDirection == SequenceDirection.Reverse)
                    result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.CpG_InvalidCpGLinks_Reverse, null), ar);
                else
                    result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.CpG_InvalidCpGLinks_Forward, null), ar);
                return false;
            }
            // On success the out result is null, not an empty result object.
            result = null;
            return true;
        }

        void CheckForwardSBBTForSNPErrors(List<SequenceArea> errorPositions, SubSequence subSeq)
        {
            // Looks only at the first base of the following subsequence. A SNP with no following
            // subsequence is never flagged.
            if (_ForwardWarningSites.Contains(subSeq.IupacRepresentation) &&
                    subSeq.Next != null && subSeq.Next[0] == 'G')
            {
                errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
        }

        void CheckReverseSBBTForSNPErrors(List<SequenceArea> errorPositions, SubSequence subSeq)
        {
            // Mirror of the forward check: looks at the last base of the preceding subsequence. A
            // SNP at the very start is never flagged.
            if (_ReverseWarningSites.Contains(subSeq.IupacRepresentation) &&
                    subSeq.Previous != null && subSeq.Previous[subSeq.Previous.Length-1] == 'C')
            {
                errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
        }
        #endregion
    }
}
