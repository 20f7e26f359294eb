/*
 * Models a single nucleotide polymorphism written as slash-separated alleles or as IUPAC codes.
 * Before constructing, CreateSNP checks by regex that the text holds exactly one polymorphism in
 * exactly one notation. The constructor parses the text through GetSNPAlleles into a sorted
 * slashed form, its IUPAC code and an allele list, then picks an active allele. Parse results of
 * short texts sit in a static cache shared by all instances. Depending on the representation mode,
 * ToString, the indexer and Length show either the full text or only the active allele.
 */
using System.Text.RegularExpressions;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;

using PririRa.Analysis;
using PririRa.Utils;
using PririRa.GlobalResources.Analysis;
using PririRa.Exceptions;

namespace PririRa.Analysis.Structures {
    /// <summary>
    /// Single Nucleotide Polymorphisms consist of more than one allele.
    /// </summary>
    [Serializable]
    public class SNP : Polymorphism, ICloneable {
        /// <summary>
        /// Cached parse result of one input text: both notations plus the allele list.
        /// </summary>
        private struct SNPCacheItem
        {
            public string IupacRepresentation;
            public System.Collections.Specialized.StringCollection Alleles;
            public string SlashedRepresentation;
        }

        /// <summary>
        /// Keyed by the raw input text, created on the first parse and shared by every SNP
        /// instance.
        /// </summary>
        private static System.Collections.Generic.SortedDictionary<string, SNPCacheItem> _snpCache; 
        public SNP(string sequence) : base(sequence) {     
            // SetActiveAllele is called only after m_alleles has been filled from the parse.
            m_analyze = true;
            m_alleles = ParseSequence(sequence);
            SetActiveAllele();
        }

        public override string ToString() {
            if (this.m_representationMode == RepresentationMode.FULL) {
                return base.ToString();
            }
            else {
                // Outside FULL mode only the active allele's text is shown.
                return Alleles[ActiveAlleleIdx].ToString();
            }
        }

        public static SNP CreateSNP(string sequence) {
            // Create one polymorphisms for one or both regex's 
            // (because one allele can be in Iupac alphabet, the other one
            // in Slashed alphabet).
            int iupacCount = new Regex(IupacRegEx).Matches(sequence).Count;
            int slashedCount = new Regex(SlashedRegEx).Matches(sequence).Count;
            // The catch turns every failure inside into a SequenceException with the
            // CouldNotCreateSnp message. That includes the exception thrown below and parse errors
            // from the constructor.
            try {
                // Accepts exactly one match in exactly one notation; no match, several matches, or
                // matches in both notations are rejected.
                if ((iupacCount == 1 && slashedCount == 0) || (iupacCount == 0 && slashedCount == 1)) {
                    return new SNP(sequence);
                }
                else {                    
                    throw new SequenceException(AnalysisExceptions.CouldNotCreateSnp);
                }
            }
            catch {
                // some regexp error
                throw new SequenceException(AnalysisExceptions.CouldNotCreateSnp);
            }
        }

        private StringCollection ParseSequence(string seq) {
            // Only texts of up to 3 characters are cached.
            int maxSeqLen = 3;
            string slashedRepr;

            if (_snpCache == null) {
                _snpCache = new SortedDictionary<string, SNPCacheItem>();
            }
            
            slashedRepr = string.Empty;

            // A hit restores both notations and returns the cached StringCollection itself, so
            // SNPs parsed from the same short text share one allele list instance.
            if (seq.Length <= maxSeqLen && _snpCache.ContainsKey(seq)) {
                SNPCacheItem cachedItem = _snpCache[seq];
                m_iupacRepresentation = cachedItem.IupacRepresentation;
                m_slashedRepresentation = cachedItem.SlashedRepresentation;
                return cachedItem.Alleles;
            }
            slashedRepr = GetSNPAlleles(seq);
            // The IUPAC form is derived from the normalized slashed form, not from the raw input.
            m_iupacRepresentation = IUPACCodes.ToIUPAC(slashedRepr).ToString();

            m_slashedRepresentation = slashedRepr;
            if (seq.Length <= maxSeqLen) {
                SNPCacheItem item = new SNPCacheItem();
                item.SlashedRepresentation = this.m_slashedRepresentation;
                item.IupacRepresentation = this.m_iupacRepresentation;
                item.Alleles = new StringCollection();
                item.Alleles.AddRange(slashedRepr.Split('/'));
                _snpCache.Add(seq, item);
                return item.Alleles;
            }
            // Longer texts get a fresh allele list on each parse.
            StringCollection snpAlleles = new StringCollection();
            snpAlleles.AddRange(slashedRepr.Split('/'));
            return snpAlleles;
        }

        /// <summary>
        /// Checks each character and expands IUPAC codes into their slashed alleles. It then drops
        /// the original order and slashes and returns the distinct uppercase bases A, C, G and T it
        /// found, joined by slashes in that order. For example, "T/C" returns "C/T".
        /// </summary>
        public static string GetSNPAlleles(string seq) {
            string s = String.Empty;
            int idx = 0;

            try {
                foreach (char c in seq) {
                    // we have got a polymorphism (iupac code)
                    if (IUPACodes.IndexOf(c) != -1 && c != '/') {                       
                        string polySnp = IUPACCodes.ToSlashed(c);
                        StringCollection alleles = new StringCollection();
                        alleles.AddRange(polySnp.Split('/'));
                                                                    
                        foreach (string polyAllele in alleles) {
                            if (s.IndexOf(polyAllele) > -1) {
                                throw new InvalidSequenceException(new SequenceError (
                                            AnalysisExceptions.RepeatedPolyInSequence
                                        + GlobalResources.Shared.SharedStrings.In
                                        + c + GlobalResources.Shared.SharedStrings.CharacterExchangedWith
                                        + polySnp, new SequenceArea(idx, 1)));                                    
                            }
                        }
                        s += polySnp;
                    }
                    // we have got a polymorphism (slashed code) which differs from
                    // the (acgt) sequence character, or we have a slash
                    else if (SubSequence.NucleotideCodes.IndexOf(c) != -1 || c == '/') {      
                        // test for repeated polys
                        if (c != '/' && s.IndexOf(c) > -1) {
                            // A base already collected is rejected, e.g. "C/C" fails at index 2.
                            throw new InvalidSequenceException(new SequenceError(AnalysisExceptions.RepeatedPolyInSequence
                                + GlobalResources.Shared.SharedStrings.InAre +  c, new SequenceArea(idx, 1)));
                        }
                        // test for repeated slashes
                        if (c == '/' && s.IndexOf(c) == idx - 1) {                            
                            // Compares the first slash already collected with idx - 1. "C//T"
                            // fails at index 2, and a slash at index 0 fails too, because both
                            // sides are -1.
                            throw new InvalidSequenceException(AnalysisExceptions.RepeatedSlashInSequence) {};
                        }

                        // build our new string
                        s += c;
                    }
                    else {
                        // Any character that is neither an IUPAC code, a nucleotide code nor a
                        // slash is rejected with its index.
                        throw new InvalidSequenceException(new SequenceError(
                            AnalysisExceptions.CouldNotCreateSnp +
                           GlobalResources.Shared.SharedStrings.ObjectDescriptionDash + seq + GlobalResources.Shared.SharedStrings.ObjectDescriptionDushStop,
                            new SequenceArea(idx, 1)));
                    }
                    idx++;
                }

                // Splitting on a base yields one more part than it has occurrences, so
                // GetUpperBound(0) counts that uppercase base.
                int aCount = s.Split(new Char[] { 'A' }).GetUpperBound(0);
                int cCount = s.Split(new Char[] { 'C' }).GetUpperBound(0);
                int gCount = s.Split(new Char[] { 'G' }).GetUpperBound(0);
                int tCount = s.Split(new Char[] { 'T' }).GetUpperBound(0);

                // Rebuilds s in fixed A, C, G, T order; every other collected character is
                // dropped.
                s = "";
                if (aCount > 0) {
                    s = "A";
                }
                if (cCount > 0) {
                    if (s.Length > 0) {
                        s += "/C";
                    }
                    else {
                        s = "C";
                    }
                }
                if (gCount > 0) {
                    if (s.Length > 0) {
                        s += "/G";
                    }
                    else {
                        s = "G";
                    }
                }
                if (tCount > 0) {
                    if (s.Length > 0) {
                        s += "/T";
                    }
                    else {
                        s = "T";
                    }
                }
            }
            catch {
                // All failures above, including the specific InvalidSequenceExceptions, leave as
                // one CouldNotCreateSnp error marked at idx, the index reached in seq.
                throw new InvalidSequenceException(new SequenceError(
                    AnalysisExceptions.CouldNotCreateSnp +
                    GlobalResources.Shared.SharedStrings.ObjectDescriptionDash + seq + GlobalResources.Shared.SharedStrings.ObjectDescriptionDushStop,
                    new SequenceArea(idx, 1)));
            }

            return s;
        }

        public override char this[int idx] {
            get {
                // In FULL mode idx indexes the full text; otherwise idx is ignored and the first
                // character of the active allele is returned.
                if (m_representationMode == RepresentationMode.FULL) {
                    return this.ToString()[idx];
                }
                return Alleles[ActiveAlleleIdx][0];
            }
        }
        public override int Length {
            get {
                // Mirrors the indexer: the full text length, or the length of the active allele.
                if (m_representationMode == RepresentationMode.FULL) {
                    return base.ToString().Length;
                }
                else { // m_RepresentationMode == RepresentationModeEnum.AlleleOnly
                    return Alleles[m_activeAlleleIdx].ToString().Length;
                }
            }
        }
      
        public static string IupacRegEx {
            get { return "(" + IUPACCodes.IupacCodes + ")"; }
        }
        public static string SlashedRegEx {
            // Matches one or more groups of nucleotide-code characters around a slash, so a
            // contiguous slashed stretch counts as one match.
            get { return "((([" + IUPACCodes.NucleotideCodes + "]*/" +
                        "[" + IUPACCodes.NucleotideCodes + "]*)+))"; }
        }
        /// <summary>
        /// One SNP, captured as "snpReference": single bases or codes joined by slashes ("C/T",
        /// "R/T"), or one IUPAC code ("Y").
        /// </summary>
        public static string RegEx {
            get { return "(?<snpReference>([" + IUPACCodes.NucleotideCodes + IUPACCodes.IupacCodes + "]/)+" +
                        "[" + IUPACCodes.NucleotideCodes + IUPACCodes.IupacCodes + "]|" +
                        "[" + IUPACCodes.IupacCodes + "])"; }
        }
        public static string IUPACodes { 
            get { return IUPACCodes.IupacCodes; }
        }
        public static string AllowedCodes {
            get { return IUPACCodes.IupacCodes + "/"; }
        }

        public override object Clone() {
            // Reparses Representation, possibly from the cache, and then overwrites the state the
            // constructor set. Analysis flag, result, active allele and mode therefore follow the
            // original.
            SNP clone = new SNP(Representation);
            clone.m_analysisResult = m_analysisResult; 
            clone.m_activeAlleleIdx = m_activeAlleleIdx; 
            clone.m_representationMode = m_representationMode;
            clone.m_analyze = m_analyze;
            return clone;
        }
    }
}
