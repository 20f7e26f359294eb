/*
 * Parses a sequence string made of parenthesised runs of bases joined by slashes, such as
 * "(AT)/(G)", into an allele list, and then calls SetActiveAllele. ToString, the indexer and
 * Length all branch on the representation mode. In FULL mode they work on the base class string,
 * and otherwise on the active allele alone. Clone builds a new instance from Representation, which
 * re-parses the alleles, and then copies the remaining state. A new haplotype starts with Analyze
 * set to false.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

using PririRa.Utils;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// Representation of an haplotype, e.g. ACT(c/t) would result in a sequence "ACTC/ACTT".
    /// </summary>
    [Serializable]
    public class Haplotype : Polymorphism, ICloneable
    {
        #region Public Methods

        /// <summary>
        /// Constructor setting all member variables accordingly.
        /// </summary>
        /// <param name="sequence"></param>
        public Haplotype(String sequence)
            :base(sequence)
        {
            // Haplotypes start excluded from analysis, while InDel sets this flag to true.
            m_analyze = false;

            // Parse out alleles...
            m_alleles = ParseSequence(sequence);

            // This call comes after m_alleles is assigned, so it sees the parsed list.
            SetActiveAllele();
        }

        public override string ToString() 
        {
            if (m_representationMode == RepresentationMode.FULL)
            {
                return base.ToString();
            }
            else
            {
                // Outside FULL mode, only the active allele is shown, for example "ACTC" or
                // "ACTT".
                return this.Alleles[ActiveAlleleIdx].ToString();
            }
        }

        static StringCollection ParseSequence(string seq)
        {
            Regex r = new Regex(Haplotype.RegEx);
            MatchCollection mc = r.Matches(seq);

            StringCollection sc = new StringCollection();

            foreach (Match m in mc)
            {
                // The name "h1_h2" appears twice in the pattern, so every run in a match lands in
                // this one capture collection, in order. "(AT)/(G)" yields "AT" and then "G".
                // Empty parentheses add an empty allele, and a string with no match leaves the
                // list empty.
                CaptureCollection cc = m.Groups["h1_h2"].Captures;
                foreach (Object o in cc)
                {
                    sc.Add(o.ToString());
                }
            }

            return sc;
        }

        public override char this[int idx]
        {
            get
            {
                if (m_representationMode == RepresentationMode.FULL)
                {
                    // ToString is rebuilt on every indexer call, so reading many characters in
                    // FULL mode repeats that work.
                    return ToString()[idx];
                }
                else
                {
                    return this.Alleles[ActiveAlleleIdx][idx];
                }
            }
        }


        public override int Length
        {
            get
            {
                if (m_representationMode == RepresentationMode.FULL)
                {
                    return this.ToString().Length;
                }
                else
                {
                    // The field is read directly here, while ToString and the indexer go through
                    // the ActiveAlleleIdx property.
                    return this.Alleles[m_activeAlleleIdx].ToString().Length;
                }
            }
        }

        #region Regular Expression

        /// <summary>
        /// The regex needed to identify and split haplotype strings.
        /// </summary>
        static public string RegEx
        {
            get
            {
                // Two or more parenthesised runs of bases joined by "/", such as "(AT)/(G)",
                // captured as "haplotypeReference"; each run is one "h1_h2" capture.
                return @"(?<haplotypeReference>([(](?<h1_h2>[" + PririRa.Utils.IUPACCodes.NucleotideCodes + @"]*)[)]/)+[(](?<h1_h2>[" + PririRa.Utils.IUPACCodes.NucleotideCodes + @"]*)[)])";
            }
        }

        #endregion Regular Expression


        #endregion Public Methods

        #region ICloneable Members

        public override object Clone()
        {
            // Building the clone from Representation re-parses the alleles instead of copying
            // them. The analysis result assigned next is the same object, shared with the
            // original.
            Haplotype clone = new Haplotype(this.Representation);

            clone.m_analysisResult = m_analysisResult;
            clone.m_activeAlleleIdx = m_activeAlleleIdx;
            clone.m_representationMode = m_representationMode;
            clone.m_analyze = this.m_analyze;

            return clone;
        }

        #endregion
    }
}
