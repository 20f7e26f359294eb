/*
 * Represents a CpG site as a CpN that is marked for analysis on construction. Its static tests
 * decide whether a SNP forms a CpG. The SNP's alleles must contain both the Y and R constants, and
 * either a following conserved sequence starts with G (direction not Reverse) or a preceding
 * conserved sequence ends with C (direction not Forward).
 */
using System;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    [Serializable]
    public class CpG : CpN
    {
        public CpG(string sequence) : base(sequence)
        {
            m_analyze = true;
        }

        public static bool IsCpN(PririRa.Analysis.Structures.SNP snp)
        {
            // Passes the enum's default value as the direction. Which neighbour tests run
            // therefore depends on that default member.
            return CpG.IsCpG(default(SequenceDirection), snp);
        }

        public static bool IsCpG(SequenceDirection direction, PririRa.Analysis.Structures.SNP snp)
        {
            // The forward-side test requires a non-empty conserved subsequence after the SNP. A
            // SNP followed by another SNP never qualifies here.
            if (snp != null &&
                snp.Next != null && snp.Next.Length > 0 && snp.Next is ConservedSequence
                && snp.Alleles.Contains(Constants.Y)
                && snp.Alleles.Contains(Constants.R)
                && snp.Next[0] == 'G' && direction != SequenceDirection.Reverse)
            {
                return true;
            }

            // The reverse-side test is only reached when the forward test fails. A SNP can qualify
            // through either neighbour when the direction allows both.
            if (snp != null && snp.Previous != null && snp.Previous.Length > 0
                && snp.Previous is ConservedSequence
                && snp.Alleles.Contains(Constants.R)
                && snp.Alleles.Contains(Constants.Y)
                && snp.Previous[snp.Previous.Length - 1] == 'C' && direction != SequenceDirection.Forward)
            {
                return true;
            }

            return false;
        }
    
        public override object Clone()
        {
            // The clone is rebuilt from Representation, then the analysis result, active allele
            // index, representation mode and analyze flag are copied. Fields not listed here are
            // left at constructor values.
            CpG ncd = new CpG(Representation);
            ncd.m_analysisResult = m_analysisResult;
            ncd.m_activeAlleleIdx = m_activeAlleleIdx;
            ncd.m_representationMode = m_representationMode;
            ncd.m_analyze = m_analyze;
            return ncd;
        }
    }
}
