/*
 * Models an insertion or deletion written in square brackets. The parsed allele list always starts
 * with an empty string, the deletion, followed by the content of each bracket group. Content that
 * the SNP pattern matches is split into several alleles, and it also sets the IUPAC and slashed
 * representations. Any other content becomes a single inserted allele. IsHomopolymer reports
 * whether a two-allele InDel inserts one base repeated at least twice. Display, indexing, Length
 * and Clone follow the same representation-mode rules as Haplotype.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Collections.Specialized;

using PririRa.Utils;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// This class represents an InDel, that is an insertion or a deletion of up to n bases.
    /// </summary>
    [Serializable]
    public class InDel : Polymorphism, ICloneable
    {
        #region Public Methods

        /// <summary>
        /// Constructor initializing the InDel with one sequence.
        /// </summary>
        /// <param name="sequence"></param>
        public InDel(String sequence)
            :base(sequence)
        {
            // InDels start included in analysis, while Haplotype starts with this flag off.
            m_analyze = true;

            // Parse out alleles...
            m_alleles = ParseSequence(sequence);

            // This runs after m_alleles is filled, so it sees the parsed list.
            SetActiveAllele();
        }

        public override string ToString() 
        {
            if(m_representationMode == RepresentationMode.FULL)
            {
                return base.ToString();
            }
            else
            {
                return this.Alleles[ActiveAlleleIdx].ToString();
            }
        }

        public bool IsHomopolymer()
        {
            bool isHomopolymer = false;
            // Only the two-allele case is tested: the empty deletion plus one inserted allele.
            if (Alleles.Count == 2)
            {
                // The first non-empty allele is taken, which is normally index 1 because
                // ParseSequence puts the empty string first. "[AAA]" gives "" and "AAA", so the
                // result is true. "[A]" gives false because its length is 1, and "[AT]" gives
                // false because the bases differ.
                string homopolymerCandidate = Alleles[0].Length > 0 ? Alleles[0] : Alleles[1];
                if (homopolymerCandidate.Length > 1)
                {
                    isHomopolymer = true;
                    char first = homopolymerCandidate[0];
                    foreach (char c in homopolymerCandidate)
                    {
                        if (c != first)
                        {
                            isHomopolymer = false;
                            break;
                        }
                    }
                }
            }

            // With three or more alleles, or with both alleles empty, the result stays false.
            return isHomopolymer;
        }

        StringCollection ParseSequence(string seq)
        {
            Regex r = new Regex(InDel.RegEx);
            MatchCollection mc = r.Matches(seq);

            StringCollection sc = new StringCollection();

            // First entry always deletion...
            sc.Add(String.Empty);

            Regex snpReg = new Regex(SNP.RegEx);
            foreach (Match m in mc)
            {
                // A match is used only when "Inserted" was captured exactly once, even though the
                // pattern names that group in three alternatives.
                if (m.Groups["Inserted"].Captures.Count == 1)
                {
                    string s = m.Groups["Inserted"].Captures[0].ToString();
                    MatchCollection snpMatches = snpReg.Matches(s);
                    if(snpMatches.Count > 0)
                    {
                        // The returned string is treated as slash-separated. If it is "C/T", the
                        // alleles become "", "C" and "T", and the slashed representation becomes
                        // "[C/T]".
                        string alleles = SNP.GetSNPAlleles(s);
                        // Each SNP-matched group overwrites both representations, so with several
                        // groups the last one is kept.
                        m_iupacRepresentation = "[" + IUPACCodes.ToIUPAC(alleles).ToString() + "]";
                        m_slashedRepresentation = "[" + alleles +"]";
                        sc.AddRange(alleles.Split('/'));
                    }
                    else
                    {
                        // Plain runs such as "AT" are added whole. An empty bracket "[]" adds a
                        // second empty allele.
                        sc.Add(s);
                    }
                }
            }

            return sc;
        }
        
        public override char  this[int idx]
        {
            get
            {
                if(m_representationMode == RepresentationMode.FULL)
                {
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
                if(m_representationMode == RepresentationMode.FULL)
                {
                    return this.ToString().Length;
                }
                else
                {
                    return this.Alleles[m_activeAlleleIdx].ToString().Length;
                }
            }
        }

        #region Regular Expression

        /// <summary>
        /// One bracket group, captured as "indelReference"; its content, captured as "Inserted", is
        /// a run of bases ("[AT]"), one IUPAC code ("[Y]") or bases joined by slashes ("[C/T]").
        /// </summary>
        static public string RegEx
        {
            get
            {
                // The alternatives are tried in order. For "[C/T]", the first alternative consumes
                // "C", fails at "/", and backtracks to the slashed alternative. A single code that
                // is not in NucleotideCodes falls through to the IUPAC alternative.
                return @"(?<indelReference>\[((?<Inserted>[" + IUPACCodes.NucleotideCodes +
                            @"]*)|(?<Inserted>[" + IUPACCodes.IupacCodes +
                            @"])|(?<Inserted>([" + IUPACCodes.NucleotideCodes + @"]/)+[" + IUPACCodes.NucleotideCodes +
                            @"]))\])";
            }
        }

        #endregion Regular Expression


        #endregion Public Methods
  
        #region ICloneable Members

        public override object Clone()
        {
            // Building the clone from Representation re-parses the alleles and recomputes the
            // IUPAC and slashed representations. The analysis result is shared with the original,
            // not copied.
            InDel clone = new InDel(this.Representation);

            clone.m_analysisResult = m_analysisResult;
            clone.m_activeAlleleIdx = m_activeAlleleIdx;
            clone.m_representationMode = m_representationMode;
            clone.m_analyze = this.m_analyze;

            return clone;
        }

        #endregion
    }
}
