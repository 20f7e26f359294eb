/*
 * Requires every CpN position of a CpG sequence to carry exactly two alleles. For a CpGSequence,
 * Validate looks at SNP subsequences that CpN.IsCpN accepts for the sequence's direction, or that
 * are CpN objects. Each one whose allele count is not two is reported by its start and length.
 * Sequences that are not CpGSequence always pass.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.GlobalResources;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /* PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CpGAllelesConstraint */
    [Serializable]
    public class CpGAllelesConstraint : IConstraint<Sequence>
    {
        public CpGAllelesConstraint()
        {
        }

        /// <summary>
        /// Validates a <see cref="Sequence"/>.
        /// </summary>
        public Boolean Validate(Sequence sequence, out ConstraintResult result)
        {
            List<SequenceArea> errorPositions = new List<SequenceArea>();

            CpGSequence cpgSequence = sequence as CpGSequence;
            if (cpgSequence != null)
            {
                SequenceDirection direction = cpgSequence.GetDirection();

                foreach (SubSequence subSeq in sequence.SubSequences)
                {
                    if (subSeq is SNP)
                    {
                        if (CpN.IsCpN(direction, subSeq as SNP) || (subSeq is CpN))
                        {
                            // A CpN SNP with one allele, or with three or more, fails; only
                            // exactly two passes.
                            if (subSeq.Alleles.Count != 2)
                            {
                                errorPositions.Add(new SequenceArea(subSeq.GetStartPosition(), subSeq.Length));
                            }
                        }
                    }
                }
            }

            if (errorPositions.Count > 0)
            {
                result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.AnyCpNSNPContainsNoAlleles), errorPositions);
                return false;
            }
            else
            {
                result = null;
                return true;
            }
        }
    }
}
