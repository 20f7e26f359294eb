using System;
using System.Text;

namespace PririRa.Utils
{
    /// <summary>
    /// The IUPAC nucleotide codes: a code stands for a set of bases, written slashed as "C/T"
    /// (code Y).
    /// </summary>
    public static class IUPACCodes
    {
        /// <summary>The plain bases.</summary>
        public const string NucleotideCodes = "ACGT";

        /// <summary>The codes that stand for two or more bases.</summary>
        public const string IupacCodes = "RYSWKMBDHVN";

        /// <summary>The bases that can be placed unambiguously (no code for several bases).</summary>
        public const string Hap = NucleotideCodes;

        private static readonly string[] Bases =
        {
            "A/G", "C/T", "C/G", "A/T", "G/T", "A/C", "C/G/T", "A/G/T", "A/C/T", "A/C/G", "A/C/G/T"
        };

        public static bool IsNucleotide(string s)
        {
            return s != null && s.Length == 1 && NucleotideCodes.IndexOf(char.ToUpperInvariant(s[0])) >= 0;
        }

        /// <summary>The bases a code or base stands for, slashed ("C/T" for Y, "A" for A).</summary>
        public static string ToSlashed(char code)
        {
            char c = char.ToUpperInvariant(code);
            int idx = IupacCodes.IndexOf(c);
            return idx >= 0 ? Bases[idx] : c.ToString();
        }

        /// <summary>The sequence with every code written as its slashed bases.</summary>
        public static string ToSlashed(string sequence)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in sequence)
            {
                sb.Append(ToSlashed(c));
            }
            return sb.ToString();
        }

        /// <summary>The bases a code stands for, without slashes ("CT" for Y).</summary>
        public static string FromIUPAC(char code)
        {
            return ToSlashed(code).Replace("/", string.Empty);
        }

        /// <summary>
        /// The single code for all bases named in the text ("C/T" gives Y, "A" gives A); throws
        /// ArgumentException when the text names no base or a character that is no base or code.
        /// </summary>
        public static char ToIUPAC(string bases)
        {
            bool[] present = new bool[NucleotideCodes.Length];
            foreach (char c in bases)
            {
                if (c == '/')
                {
                    continue;
                }
                if (NucleotideCodes.IndexOf(char.ToUpperInvariant(c)) < 0 && IupacCodes.IndexOf(char.ToUpperInvariant(c)) < 0)
                {
                    throw new ArgumentException("Not a nucleotide or IUPAC code: " + c, "bases");
                }
                foreach (char b in FromIUPAC(c))
                {
                    present[NucleotideCodes.IndexOf(b)] = true;
                }
            }
            string set = string.Empty;
            for (int i = 0; i < present.Length; i++)
            {
                if (present[i])
                {
                    set += (set.Length > 0 ? "/" : string.Empty) + NucleotideCodes[i];
                }
            }
            if (set.Length == 1)
            {
                return set[0];
            }
            int idx = Array.IndexOf(Bases, set);
            if (idx < 0)
            {
                throw new ArgumentException("No bases given", "bases");
            }
            return IupacCodes[idx];
        }

        /// <summary>
        /// The first index from start where pattern occurs in sequence, a code matching every
        /// base it stands for (on either side); -1 when there is none.
        /// </summary>
        public static int IndexOf(string pattern, string sequence, int start)
        {
            for (int i = Math.Max(start, 0); i + pattern.Length <= sequence.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && Overlap(pattern[j], sequence[i + j]))
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        public static int IndexOf(string pattern, string sequence)
        {
            return IndexOf(pattern, sequence, 0);
        }

        private static bool Overlap(char a, char b)
        {
            string basesOfB = FromIUPAC(b);
            foreach (char c in FromIUPAC(a))
            {
                if (basesOfB.IndexOf(c) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
