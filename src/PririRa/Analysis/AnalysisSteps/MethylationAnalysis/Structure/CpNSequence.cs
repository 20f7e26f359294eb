using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    public class CpNSequence
        :
        ConvertedSequence
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CpNSequence"/> class.
        /// </summary>
        public CpNSequence()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CpNSequence"/> class.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        public CpNSequence(string sequence)
            : base(sequence)
        {
        }

        /// <summary>
        /// Sets the sequence.
        /// </summary>
        /// <param name="sequence">The sequence.</param>
        public override void SetSequence(string sequence)
        {
            // The base call must run first so the sub-sequences exist before ConvertCpNs rewrites
            // them in place.
            base.SetSequence(sequence);
            ConvertCpNs();
        }

        /// <summary>
        /// Converts CpNs.
        /// </summary>
        /// <exception cref="AnalysisException">thrown if a sequence direction can not be determined.</exception>
        private void ConvertCpNs()
        {
            var dir = GetDirection();
            // A conflicting overall direction is reset to Undefined so the per-site walk below can
            // still fix a direction from the first methylation site it meets.
            dir = dir != SequenceDirection.Conflicting ? dir : SequenceDirection.Undefined;

            // Replacing entries by index keeps the list length and order; only SNP entries whose
            // direction resolves to Forward or Reverse are swapped for CpG or CpN objects.
            for (int i = 0; i < m_subSequences.Count; i++)
            {
                SubSequence subSeq = m_subSequences[i];
                var conSeq = subSeq as ConservedSequence;

                var snp = subSeq as SNP;

                if (snp == null && conSeq == null)
                {
                    // nothing to be done here.
                    continue;
                }

                if (snp != null)
                {
                    // CpG is tested before CpN, so a site matching both is always stored as CpG.
                    if (CpG.IsCpG(dir, snp))
                    {
                        // The direction carried forward changes as sites are read, so later sites
                        // are judged against the direction set by earlier ones.
                        dir = CpN.GetDirection(dir, subSeq);

                        if (dir == SequenceDirection.Forward || dir == SequenceDirection.Reverse)
                        {
                            m_subSequences[i] = new CpG(subSeq.ToString());
                        }
                    }
                    else if (CpN.IsCpN(dir, snp))
                    {
                        dir = CpN.GetDirection(dir, subSeq);
                        if (dir == SequenceDirection.Forward || dir == SequenceDirection.Reverse)
                        {
                            m_subSequences[i] = new CpN(subSeq.ToString());
                        }
                    }
                    else
                    {
                        // no methylation associated SNP => See SNPs in both directions
                        dir = CheckSNPDirection(dir, subSeq);
                    }
                }
                else if (conSeq != null)
                {
                    dir = CheckConservedDirection(dir, conSeq);
                }

            }
        }

        /// <summary>
        /// Checks the SNP direction.
        /// </summary>
        /// <param name="direction">The direction.</param>
        /// <param name="subSeq">The sub seq.</param>
        /// <returns>The sequence direction.</returns>
        protected override SequenceDirection CheckSNPDirection(SequenceDirection direction, SubSequence subSeq)
        {
            // A C without T points to Reverse; a SNP holding both C and T, or neither, leaves the
            // direction unchanged.
            if (subSeq.Alleles.Contains("C") && !subSeq.Alleles.Contains("T"))
            {
                if (direction == SequenceDirection.Reverse || direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Reverse;
                }
                else
                {
                    // Once Conflicting, the direction stays Conflicting, because neither branch
                    // turns it back.
                    direction = SequenceDirection.Conflicting;
                }
            }

            if (subSeq.Alleles.Contains("T") && !subSeq.Alleles.Contains("C"))
            {
                if (direction == SequenceDirection.Forward || direction == SequenceDirection.Undefined)
                {
                    direction = SequenceDirection.Forward;
                }
                else
                {
                    direction = SequenceDirection.Conflicting;
                }
            }

            return direction;
        }

        /// <summary>
        /// Gets the direction of the sequence.
        /// </summary>
        /// <exception cref="AnalysisException">thrown if a sequence direction can not be determined.</exception>
        public override SequenceDirection GetDirection()
        {
            // An empty sequence, or one with no SNP or conserved region, yields Undefined.
            SequenceDirection dir = SequenceDirection.Undefined;

            foreach (SubSequence region in SubSequences)
            {
                SNP snp = region as SNP;
                if (snp != null)
                {
                    dir = CheckSNPDirection(dir, snp);
                }

                ConservedSequence conservedSeq = region as ConservedSequence;

                if (conservedSeq != null)
                {
                    dir = CheckConservedDirection(dir, conservedSeq);
                }
            }

            return dir;
        }
    }
}
