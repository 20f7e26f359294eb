using PririRa.Utils;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure
{
    /// <summary>
    /// This class identifies CpN dinucleotides.
    /// </summary>
    /// <remarks>The class is stand-alone and does
    /// not represent an own analysis step.</remarks>
    [System.Serializable]
    public class CpN : SNP, System.ICloneable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CpN(string sequence)
            : base(sequence)
        {
            // Every CpN is marked for analysis on construction, and Clone then copies the flag
            // over, so a cleared flag survives cloning.
            m_analyze = true;
        }

        /// <summary>
        /// Calculates the direction of a cytosine in a CpN dinucleotide.
        /// </summary>
        public virtual SequenceDirection GetDirection()
        {
            // The C/Y pair is checked before the R/G pair, so a SNP holding all four alleles reads
            // as Reverse, never Both.
            if (this.Alleles.Contains("C") && this.Alleles.Contains("Y"))
                return SequenceDirection.Reverse;
            else if (this.Alleles.Contains("R") && this.Alleles.Contains("G"))
                return SequenceDirection.Forward;
            else
                return SequenceDirection.Undefined;
        }

        /// <summary>
        /// Determines whether the given SNP is a cytosine in a CpN dinucleotide.
        /// </summary>
        public static bool IsCpN(SNP snp)
        {
            return IsCpN(SequenceDirection.Undefined, snp);
        }

        /// <summary>
        /// Determines whether the given SNP is a cytosine in a CpN dinucleotide.        
        /// </summary>
        /// <param name="direction">Direction which has already been determined.</param>
        /// <param name="snp">SNP to check.</param>
        public static bool IsCpN(SequenceDirection direction, SNP snp)
        {
            // A null SNP is not a CpN and gives false instead of throwing.
            if (snp != null)
            {
                if (snp.Alleles.Contains("C") && snp.Alleles.Contains("Y"))
                {
                    // A C/Y site counts only when the known direction is not Forward, and an R/G
                    // site only when it is not Reverse. With Undefined, either pair matches.
                    if (direction != SequenceDirection.Forward)
                        return true;
                }
                // This is a separate if, not an else, so a SNP with both pairs can still match
                // through R/G when the direction excludes the C/Y match.
                if (snp.Alleles.Contains("R") && snp.Alleles.Contains("G"))
                {
                    if (direction != SequenceDirection.Reverse)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the direction.
        /// </summary>
        /// <param name="direction">Direction which has already been determined.</param>
        /// <param name="subSeq">Sub sequence in question.</param>
        public static SequenceDirection GetDirection(SequenceDirection direction, SubSequence subSeq)
        {
            // Directions accumulate: Undefined takes the first pair found, and meeting the
            // opposite pair later gives Both. Both and the matching direction stay unchanged.
            if (subSeq.Alleles.Contains("C") && subSeq.Alleles.Contains("Y"))
            {
                if (direction == SequenceDirection.Undefined)
                    direction = SequenceDirection.Reverse;
                else if (direction == SequenceDirection.Forward)
                    direction = SequenceDirection.Both;
            }
            else if (subSeq.Alleles.Contains("R") && subSeq.Alleles.Contains("G"))
            {
                if (direction == SequenceDirection.Undefined)
                    direction = SequenceDirection.Forward;
                else if (direction == SequenceDirection.Reverse)
                    direction = SequenceDirection.Both;
            }
            // A sub sequence with neither pair returns the incoming direction as it is.
            return direction;
        }

        /// <summary>
        /// Gets or sets the analysis result.
        /// </summary>
        public PolymorphismAnalysisResult AnalysisResult
        {
            get
            {
                return m_analysisResult;
            }
            set
            {
                m_analysisResult = value;
            }
        }

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Copy of this instance.</returns>
        public override object Clone()
        {
            // The representation is re-parsed through the constructor, and the analysis result is
            // shared by reference rather than copied.
            CpN ar = new CpN(this.Representation);
            ar.m_analysisResult = m_analysisResult;
            ar.m_activeAlleleIdx = m_activeAlleleIdx;
            ar.m_representationMode = m_representationMode;
            ar.m_analyze = m_analyze;
            return ar;
        }

        #endregion
    }
}
