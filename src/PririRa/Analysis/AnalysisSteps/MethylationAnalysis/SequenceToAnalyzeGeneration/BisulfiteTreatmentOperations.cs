using System.Text;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.SequenceToAnalyzeGeneration
{
    /// <summary>
    /// Bisulfite conversion of a sequence before bisulfite treatment: on the forward strand an
    /// unmethylated C reads as T, on the reverse strand an unmethylated G reads as A.
    /// </summary>
    public static class BisulfiteTreatmentOperations
    {
        /// <summary>
        /// Converts the IUPAC codes outside variable positions: each code loses its C (forward)
        /// or G (reverse) for T or A, e.g. forward Y becomes T and S becomes K.
        /// </summary>
        public static string TransformIupacCodeInSbbt(string sbbt, SequenceDirection direction)
        {
            string from = direction == SequenceDirection.Forward ? "YSMBHV" : "RSKBDV";
            string to = direction == SequenceDirection.Forward ? "TKWKWD" : "AMWHWM";
            var result = new StringBuilder(sbbt);
            int depth = 0;
            for (int i = 0; i < result.Length; i++)
            {
                char c = result[i];
                if (c == '[') depth++;
                else if (c == ']') depth--;
                else if (depth == 0 && from.IndexOf(char.ToUpper(c)) >= 0 && direction != SequenceDirection.Unknown)
                    result[i] = to[from.IndexOf(char.ToUpper(c))];
            }
            return result.ToString();
        }

        /// <summary>
        /// Converts the bisulfite-variable bases outside variable positions ([C/T] and the like):
        /// forward every C not followed by G becomes T, reverse every G not preceded by C becomes
        /// A. CpG sites are left for the caller to mark.
        /// </summary>
        public static string TransformVariablePositionsInSBBT(string sbbt, SequenceDirection direction)
        {
            var result = new StringBuilder(sbbt);
            int depth = 0;
            for (int i = 0; i < result.Length; i++)
            {
                char c = char.ToUpper(result[i]);
                if (c == '[') depth++;
                else if (c == ']') depth--;
                else if (depth == 0 && direction == SequenceDirection.Forward && c == 'C' && (i + 1 == sbbt.Length || char.ToUpper(sbbt[i + 1]) != 'G'))
                    result[i] = 'T';
                else if (depth == 0 && direction == SequenceDirection.Reverse && c == 'G' && (i == 0 || char.ToUpper(sbbt[i - 1]) != 'C'))
                    result[i] = 'A';
            }
            return result.ToString();
        }
    }
}
