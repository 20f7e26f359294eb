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
        /// The direction of the first CpN site of the region; Unknown without any.
        /// </summary>
        public SequenceDirection GetDirection()
        {
            foreach (SubSequence subSeq in Sequence.SubSequences)
            {
                if (subSeq is CpN)
                    return ((CpN)subSeq).GetDirection();
            }
            return SequenceDirection.Unknown;
        }

        public override object Clone()
        {
            return new MethRegion(this);
        }
    }
}
