/*
 * Checks that a methylation assay sequence reads consistently along one strand direction. It walks
 * the subsequences in order and carries a direction value through the three helpers. The first
 * C-like or G-like position fixes that direction. Any later position of the opposite kind, and
 * every InDel, is recorded as an error area. Any recorded error makes the check fail with a
 * constraint-violation warning that lists the areas; otherwise the result is null and the check
 * passes.
 */
using System.Linq;
using System.Collections.Generic;

using PririRa.Analysis;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// CpG sequence constraint.
    /// </summary>
    [System.Serializable]
    public class CpGSequenceConstraint : IConstraint<Sequence>
    {
        #region Operations
        #region Members of IConstraint

        /// <summary>
        /// Validates the constraint.
        /// </summary>
        /// <param name="sequence">Assay Sequence to check.</param>
        /// <param name="result">Result of constraint check.</param>
        /// <returns>True if check succeed</returns>
        public bool Validate(Sequence sequence, out ConstraintResult result)
        {
            // Each entry is either a whole subsequence (start and length) or a single conserved
            // base (length 1).
            List<SequenceArea> errorPositions = new List<SequenceArea>();

            // 0 means no direction yet; -1 is set by C, by a Y allele or by a C/Y CpG; 1 is set by
            // G, by an R allele or by any other CpG. Once set, the direction never changes: a
            // conflicting position is recorded as an error instead of flipping it.
            int direction = 0;
            int idx = 0;
            foreach (SubSequence subSeq in sequence.SubSequences)
            {
                if (subSeq is ConservedSequence)
                {
                    // Restarts at the subsequence's own start so that errors carry absolute
                    // positions. Example: conserved "ACG" starting at 10 with direction 0. A does
                    // nothing, C at 11 sets -1, and G at 12 adds the area (12, 1).
                    idx = subSeq.GetStartPosition();
                    foreach (char token in subSeq)
                    {
                        direction = CheckConservedSequenceForErrors(errorPositions, direction, idx, token);
                        idx++;
                    }
                }

                if (subSeq is SNP)
                {
                    // Only SNP subsequences reach this point. Those that are also CpG follow the
                    // CpG rule instead of the Y/R allele rule.
                    if (subSeq is CpG)
                        direction = CheckCpGForErrors(errorPositions, direction, subSeq);
                    else
                        direction = CheckSNPForErrors(errorPositions, direction, subSeq);
                }

                if (subSeq is InDel)
                {
                    // An InDel is an error whatever the direction, and its whole length is marked.
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
                }
            }

            // A single error area fails the whole sequence.
            if (errorPositions.Count > 0)
            {
                result = new ConstraintError(
                          WarningMessageServices.GetMessageCombinedWithSolution(
                              WarningMessageServices.AnalysisWarningMeth.SequenceConstraintViolation, null), errorPositions);
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }

        /// <summary>
        /// Checks for errors.
        /// </summary>
        /// <param name="errorPositions">List of error positions.</param>
        /// <param name="direction">Current direction.</param>
        /// <param name="subSeq">The sequence.</param>
        private static int CheckSNPForErrors(List<SequenceArea> errorPositions, int direction, SubSequence subSeq)
        {
            // Y is checked before R. A SNP holding both alleles on an undecided sequence therefore
            // sets -1 first, and then the R check records that same SNP as an error.
            if (subSeq.Alleles.Contains("Y"))
            {
                if (direction <= 0)
                    direction = -1;
                else
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
            if (subSeq.Alleles.Contains("R"))
            {
                if (direction >= 0)
                    direction = 1;
                else
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
            return direction;
        }

        /// <summary>
        /// Checks for errors.
        /// </summary>
        /// <param name="errorPositions">List of error positions.</param>
        /// <param name="direction">Current direction.</param>
        /// <param name="subSeq">The sequence.</param>
        private static int CheckCpGForErrors(List<SequenceArea> errorPositions, int direction, SubSequence subSeq)
        {
            // Unlike the SNP rule, a CpG always has an effect. If its alleles contain both "C" and
            // "Y" it is C-like; every other CpG is treated as G-like.
            bool isCpG = subSeq.Alleles.Contains("C") && subSeq.Alleles.Contains("Y");
            if (isCpG)
            {
                if (direction <= 0)
                    direction = -1;
                else
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
            else
            {
                if (direction >= 0)
                    direction = 1;
                else
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
            }
            return direction;
        }

        /// <summary>
        /// Check conserved sequence for errors.
        /// </summary>
        /// <param name="errorPositions">List of error positions.</param>
        /// <param name="direction">Current direction.</param>
        /// <param name="idx">Position of the character.</param>
        /// <param name="token">Character.</param>
        private static int CheckConservedSequenceForErrors(List<SequenceArea> errorPositions, int direction, int idx, char token)
        {
            // Only 'C' and 'G' are compared. Every other character leaves the direction unchanged
            // and records nothing.
            if (token == 'C')
            {
                if (direction <= 0)
                    direction = -1;
                else
                    errorPositions.Add(new SequenceArea(idx, 1));
            }
            if (token == 'G')
            {
                if (direction >= 0)
                    direction = 1;
                else
                    errorPositions.Add(new SequenceArea(idx, 1));
            }
            return direction;
        }
        #endregion
        #endregion
    }
}
