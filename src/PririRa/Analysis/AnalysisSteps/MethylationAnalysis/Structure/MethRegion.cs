using System;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    /// <summary>
    /// An out of phase region whose polymorphisms are all CpN sites.
    /// </summary>
    [Serializable]
    public class MethRegion : SNPRegion
    {
        /// <summary>
        /// Takes over the sequence, dispensation order and data of the given region.
        /// </summary>
        public MethRegion(SequenceRegion region)
            : base(region.Sequence, region.DispensationOrder)
        {
            region.TransferDataToCopy(this);
        }

        /// <summary>
        /// The direction of the first CpN site of the region, as the other version's CpG region
        /// reads it: a treated C/T site is forward, a G/A site reverse; Unknown otherwise.
        /// </summary>
        public SequenceDirection GetDirection()
        {
            foreach (SubSequence subSeq in Sequence.SubSequences)
            {
                if (subSeq is CpN)
                {
                    if (subSeq.Alleles.Contains("G") && subSeq.Alleles.Contains("A"))
                        return SequenceDirection.Reverse;
                    return subSeq.Alleles.Contains("C") && subSeq.Alleles.Contains("T") ? SequenceDirection.Forward : SequenceDirection.Unknown;
                }
            }
            return SequenceDirection.Unknown;
        }

        public override object Clone()
        {
            return new MethRegion(this);
        }
    }
}
