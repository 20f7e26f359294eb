using System;
using System.Collections.Specialized;
using System.Text.RegularExpressions;

using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Represents a genetic haplotype
    /// </summary>
    [Serializable]
    public class Haplotype : Sellezo.PyroSmart.Analysis.Structures.Polymorphism, ICloneable
    {
        /// <summary>
        /// Initializes a new instance of the Haplotype class
        /// </summary>
        /// <param name="sequence"></param>
        public Haplotype(string sequence)
            : base(sequence)
        {
            // Haplotypes are never analyzed by default, and the flag is set before the alleles are
            // parsed from the same string the base class received.
            m_analyze = false;
            // The alleles must be parsed before SetActiveAllele runs, because selecting an active
            // allele needs the parsed list.
            m_alleles = ParseSequence(sequence);
            SetActiveAllele();
        }

        /// <summary>
        /// Returns a string representing the Haplotype
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            if (m_representationMode == RepresentationMode.FULL)
            {
                return base.ToString();
            }
            else
            {
                // In allele mode only the active allele's text is shown, so two clones with
                // different active indexes print differently.
                return this.Alleles[this.ActiveAlleleIdx].ToString();
            }
        }

        /// <summary>
        /// Every "(...)" group in every match becomes one allele, in order of appearance. Input
        /// with no match gives an empty collection.
        /// </summary>
        private static StringCollection ParseSequence(string seq)
        {
            Regex HapRegEx = new Regex(RegEx);
            System.Text.RegularExpressions.MatchCollection matches = HapRegEx.Matches(seq);

            StringCollection alleles = new StringCollection();
            foreach (Match match in matches)
            {
                // A named group that repeats keeps one capture per repetition, so "(AT)/(G)"
                // yields the two alleles "AT" and "G".
                CaptureCollection captures = match.Groups["haplotype"].Captures;
                foreach (object capture in captures)
                    alleles.Add(capture.ToString());
            }
            return alleles;
        }

        /// <summary>
        /// Gets the nucleotide at the specifed index
        /// </summary>
        public override char this[int idx]
        {
            get
            {
                if (m_representationMode == RepresentationMode.FULL)
                {
                    // In base mode the index runs over the full representation string, slashes and
                    // parentheses included.
                    return this.ToString()[idx];
                }
                else
                {
                    return this.Alleles[this.ActiveAlleleIdx][idx];
                }
            }
        }

        /// <summary>
        /// Length of the Sequence (depends on representation mode). In ALLELE mode the
        /// length of the current activeallele is used.
        /// </summary>
        public override int Length
        {
            get
            {
                if (m_representationMode == RepresentationMode.FULL)
                {
                    return base.ToString().Length;
                }
                else // In allele mode only the active allele should be used.
                {
                    // In allele mode the length is the active allele's, so "(AT)/(G)" has length 2
                    // with the first allele active and 1 with the second.
                    return this.Alleles[m_activeAlleleIdx].ToString().Length;
                }
            }
        }

        /// <summary>
        /// Regular expression that catches haplotype information on the format (AT)/(G)
        /// </summary>
        public static string RegEx
        {
            get
            {
                // At least two parenthesised groups joined by "/" are required, and a group may be
                // empty, so "()/(G)" matches.
                return @"(?<haplotypes>([(](?<haplotype>[" + Sellezo.PyroSmart.Utils.IUPACCodes.NucleotideCodes + @"]*)[)]/){1,}[(](?<haplotype>[" + Sellezo.PyroSmart.Utils.IUPACCodes.NucleotideCodes + @"]*)[)])";
            }
        }

        /// <summary>
        /// Creates an identical copy of the Haplotype
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Rebuilding from Representation parses the alleles again, and only the state listed
            // below is copied over from this instance.
            Haplotype haplotype = new Haplotype(this.Representation);

            haplotype.m_analysisResult = this.m_analysisResult;
            haplotype.m_activeAlleleIdx = this.m_activeAlleleIdx;
            haplotype.m_representationMode = this.m_representationMode;
            haplotype.m_analyze = this.m_analyze;
            return haplotype;
        }
    }
}
