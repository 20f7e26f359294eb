using System.Collections.Generic;
using PririRa.Utils;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// The quality bar under a called sequence: runs of bases of the same quality.
    /// </summary>
    public static class QualityBar
    {
        /// <summary>
        /// Splits the qualities (one per base, in order) into runs of equal quality: key = run
        /// index, Value1 = the run's quality, Value2 = its length. "A","A","B" gives
        /// {0: (A, 2), 1: (B, 1)}.
        /// </summary>
        public static Dictionary<int, ValuePair<string, int>> CalculateQualityStretches(List<string> qualities)
        {
            Dictionary<int, ValuePair<string, int>> stretches = new Dictionary<int, ValuePair<string, int>>();
            foreach (string quality in qualities)
            {
                int last = stretches.Count - 1;
                if (last >= 0 && stretches[last].Value1 == quality)
                {
                    stretches[last] = new ValuePair<string, int>(quality, stretches[last].Value2 + 1);
                }
                else
                {
                    stretches.Add(stretches.Count, new ValuePair<string, int>(quality, 1));
                }
            }
            return stretches;
        }
    }
}
