/*
 * Checks that a CpN sequence fits a single strand direction and reports each position that does
 * not. The subsequences are walked in order, and one direction value is passed through three check
 * helpers, each of which returns the direction, possibly updated. The first base that implies a
 * direction fixes it for everything after it, so later bases that contradict it are flagged. Every
 * InDel is flagged outright. All flagged areas go into one error with the not-pure message, and a
 * sequence that is not a CpNSequence throws an AnalysisException.
 */
namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
    using PririRa.Analysis.Structures;
    using PririRa.Exceptions;
    using PririRa.GlobalResources;
    using PririRa.Utils;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class CpNSequenceConstraint : IConstraint<Sequence>
    {
        public bool Validate(Sequence sequence, out ConstraintResult result)
        {
            CpNSequence pureBisulfitCpNSequence = sequence as CpNSequence;
            
            if (pureBisulfitCpNSequence == null)
            {
                throw new AnalysisException("Object is not of type 'PureBisulfitCpNSequence' !");
            }
            
            List<SequenceArea> errorPositions = new List<SequenceArea>();
            SequenceDirection dir = pureBisulfitCpNSequence.GetDirection();
            // Invalid is turned into Undefined, so that such a sequence takes its direction from
            // its own bases. Any other value, Forward or Reverse included, is kept, and every base
            // is checked against it.
            SequenceDirection allowedDir = dir != SequenceDirection.Invalid ? dir : SequenceDirection.Undefined;

            int idx = 0; // Start position of the ConservedSequence
            foreach (SubSequence subSeq in pureBisulfitCpNSequence.SubSequences)
            {
                if (subSeq is ConservedSequence)
                {
                    // Positions are absolute: each character gets the subsequence's start plus its
                    // offset. A conserved part starting at 10 therefore reports its third base as
                    // position 12.
                    idx = subSeq.GetStartPosition();
                    foreach (char token in (ConservedSequence)subSeq)
                    {
                        allowedDir = CheckConservedSequenceForErrors(errorPositions, allowedDir, idx, token);
                        idx++;
                    }
                }
                if (subSeq is SNP)
                {
                    // Only SNP subsequences reach this test. CpN ones are judged by their Y/R
                    // alleles, and other SNPs by their C/T alleles.
                    if (subSeq is CpN)
                    {
                        allowedDir = CheckCpNForErrors(errorPositions, allowedDir, subSeq);
                    }
                    else
                    {
                        allowedDir = CheckSNPForErrors(errorPositions, allowedDir, subSeq);
                    }
                }
                if (subSeq is InDel)
                {
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
                }
            }
            if (errorPositions.Count > 0)
            {
                result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.BisulfitSequenceIsNotPure), errorPositions);
                return false;
            }
            result = null;
            return true;
        }

        /// <summary>
        /// A C allele fits or sets Reverse, and a T allele fits or sets Forward. Both checks run on
        /// the same SNP, so one carrying both C and T is always flagged exactly once: under
        /// Undefined the C sets Reverse and the T is then flagged.
        /// </summary>
        private static SequenceDirection CheckSNPForErrors(List<SequenceArea> errorPositions, SequenceDirection direction, SubSequence subSeq)
        {
            if (subSeq.Alleles.Contains("C"))
            {
                if (direction == SequenceDirection.Reverse || direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Reverse;
                }
                else
                {
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
                }
            }
            if (subSeq.Alleles.Contains("T"))
            {
                if (direction == SequenceDirection.Forward || direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Forward;
                }
                else
                {
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
                }
            }
            return direction;
        }

        /// <summary>
        /// A Y allele fits only Forward and an R allele only Reverse, and Undefined takes the
        /// direction of the first one seen. A CpN holding both Y and R under Undefined becomes
        /// Forward and is then flagged for its R.
        /// </summary>
        private static SequenceDirection CheckCpNForErrors(List<SequenceArea> errorPositions, SequenceDirection direction, SubSequence subSeq)
        {
            if (subSeq.Alleles.Contains("Y"))
            {
                if (direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Forward;
                }
                else if (direction != SequenceDirection.Forward)
                {
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
                }
            }
            if (subSeq.Alleles.Contains("R"))
            {
                if (direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Reverse;
                }
                else if (direction != SequenceDirection.Reverse)
                {
                    errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
                }
            }
            return direction;
        }
        
        /// <summary>
        /// A conserved C implies Reverse and a conserved G implies Forward, so a Forward sequence
        /// may hold G but no C, and a Reverse sequence C but no G. For example, under Undefined the
        /// tokens A, G, C at 5, 6, 7 set Forward at 6 and add area (7, 1). Other letters leave the
        /// direction unchanged.
        /// </summary>
        private static SequenceDirection CheckConservedSequenceForErrors(List<SequenceArea> errorPositions, SequenceDirection direction, int idx, char token)
        {

            if (token == 'C')
            {
                if (direction == SequenceDirection.Reverse || direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Reverse;
                }
                else
                {
                    errorPositions.Add(new SequenceArea(idx, 1));
                }
            }
            if (token == 'G')
            {
                if (direction == SequenceDirection.Forward || direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Forward;
                }
                else
                {
                    errorPositions.Add(new SequenceArea(idx, 1));
                }
            }
            return direction;
        }
    }
}
