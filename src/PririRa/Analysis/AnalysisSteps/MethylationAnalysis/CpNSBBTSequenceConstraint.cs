/*
 * Flags SNP sub-sequences whose IUPAC representation clashes with the direction set at
 * construction, and reports all of them as one constraint error. Validate walks the sequence's
 * sub-sequences and hands each SNP to the forward or reverse check. Those checks append the SNP's
 * start and length to a shared list. A non-empty list becomes a ConstraintError whose message
 * depends on the direction.
 */
using System;
using System.Collections.Generic;
using PririRa.Utils;
using PririRa.Analysis.Structures;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    [Serializable]
    public class CpNSBBTSequenceConstraint : IConstraint<Sequence>
    {
        /// <summary>
        /// Fixed at construction. A direction that is neither Forward nor Reverse runs no check, so
        /// Validate then returns true with a null result.
        /// </summary>
        private SequenceDirection _eDirection;
        private String _ForwardWarningSites;
        private String _ReverseWarningSites;

        /// <summary>
        /// Constructor
        /// </summary>
        public CpNSBBTSequenceConstraint(SequenceDirection eDirection)
        {
            // The checks test whether the SNP's representation is a substring of these strings. So
            // "A", "R" or "AR" match "AR", but "G" does not.
            _ForwardWarningSites = "AR";
            _ReverseWarningSites = "TY";
            _eDirection = eDirection;
        }

        /// <summary>
        /// Checks sequence 
        /// </summary>
        public bool Validate(Sequence sequence, out ConstraintResult result)
        {
            List<SequenceArea> errorPositions = new List<SequenceArea>();

            foreach (SubSequence current in sequence.SubSequences)
            {
                if (current is SNP)
                {
                    if (_eDirection == SequenceDirection.Forward)
                    {
                        CheckForwardSBBTForSNPErrors(errorPositions, current);
                    }
                    if (_eDirection == SequenceDirection.Reverse)
                    {
                        CheckReverseSBBTForSNPErrors(errorPositions, current);
                    }
                }
            }

            // All flagged SNPs share one error, which carries one area per SNP in sub-sequence
            // order.
            if (errorPositions.Count > 0)
            {
                if (_eDirection == SequenceDirection.Reverse)
                {
                    result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.METH_ReverseSBBTSequenceContainsForwardMethylation, null), errorPositions);
                }
                else
                {
                    result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.METH_ForwardSBBTSequenceContainsReverseMethylation, null), errorPositions);
                }

                return false;
            }

            // result is null on success, so callers must test the return value before reading it.
            result = null;
            return true;
        }

        /// <summary>
        /// Check A or G
        /// </summary>
        private void CheckForwardSBBTForSNPErrors(List<SequenceArea> errorPositions, SubSequence subSeq)
        {
            if (_ForwardWarningSites.Contains(subSeq.IupacRepresentation))
            {
                errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
        }

        /// <summary>
        /// Check T or C
        /// </summary>
        private void CheckReverseSBBTForSNPErrors(List<SequenceArea> errorPositions, SubSequence subSeq)
        {
            if (_ReverseWarningSites.Contains(subSeq.IupacRepresentation))
            {
                errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
        }
    }
}
