using System;
using System.Text;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Helpers
{
    /// <summary>
    /// Finds the sequence before bisulfite treatment of an assay design: the stretch of the full
    /// template that the parsed (analyzed) sequence covers, read forward or, when only its
    /// reverse complement occurs in the template, reversed.
    /// </summary>
    public class SbbtDeterminationHelper
    {
        public string SequenceToAnalyze { get; set; }

        public string FullSbbt { get; set; }

        public string ParsedSequence { get; set; }

        public bool SbbtIsReverse { get; private set; }

        /// <summary>
        /// Empty when the template or the parsed sequence is missing or the one does not hold the
        /// other in either direction.
        /// </summary>
        public string DetermineSbbt()
        {
            SbbtIsReverse = false;
            if (String.IsNullOrEmpty(FullSbbt) || String.IsNullOrEmpty(ParsedSequence))
            {
                return String.Empty;
            }
            string template = FullSbbt.ToUpperInvariant();
            string parsed = ParsedSequence.ToUpperInvariant();
            int index = template.IndexOf(parsed, StringComparison.Ordinal);
            if (index < 0)
            {
                parsed = ReverseComplement(parsed);
                index = template.IndexOf(parsed, StringComparison.Ordinal);
                SbbtIsReverse = index >= 0;
            }
            return index < 0 ? String.Empty : FullSbbt.Substring(index, parsed.Length);
        }

        private static string ReverseComplement(string sequence)
        {
            StringBuilder sb = new StringBuilder(sequence.Length);
            for (int i = sequence.Length - 1; i >= 0; i--)
            {
                switch (sequence[i])
                {
                    case 'A': sb.Append('T'); break;
                    case 'T': sb.Append('A'); break;
                    case 'C': sb.Append('G'); break;
                    case 'G': sb.Append('C'); break;
                    default: sb.Append(sequence[i]); break;
                }
            }
            return sb.ToString();
        }
    }
}
