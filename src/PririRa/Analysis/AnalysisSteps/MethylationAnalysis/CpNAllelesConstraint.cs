/*
 * Checks that, in a CpN sequence, every SNP position counting as a CpN for the sequence's
 * direction has exactly two alleles. It gathers the area of each SNP position that fails into one
 * error with the wrong-alleles message. Sequences of any other type pass with a null result.
 */
namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
    using PririRa.Analysis.Structures;
    using PririRa.GlobalResources;
    using PririRa.Utils;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class CpNAllelesConstraint : IConstraint<Sequence>
    {
        public bool Validate(Sequence sequence, out ConstraintResult result)
        {
            List<SequenceArea> errorPositions = new List<SequenceArea>();
            
            if (sequence is CpNSequence)
            {
                SequenceDirection dir = ((CpNSequence)sequence).GetDirection();
                foreach (SubSequence subSeq in sequence.SubSequences)
                {
                    if (subSeq is SNP)
                    {
                        // A SNP qualifies either by being a CpN object or by CpN.IsCpN for the
                        // sequence's direction. Such a position with one allele or with three adds
                        // its start and length as an error area.
                        if (CpN.IsCpN(dir, subSeq as SNP) || subSeq is CpN)
                        {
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
                result = new ConstraintError(WarningMessageServices.GetMessageCombinedWithSolution(WarningMessageServices.AnalysisWarningMeth.CpNWrongAlleles), errorPositions);
                return false;
            }
            result = null;
            return true;
        }
    }
}
