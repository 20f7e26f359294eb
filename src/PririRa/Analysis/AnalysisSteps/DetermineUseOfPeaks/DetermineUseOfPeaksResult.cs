using PririRa.Analysis.AnalysisSteps;

namespace PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    /// <summary>
    /// Contains the result of the 'determine use of peaks' analysis step.
    /// </summary>
    /// <since>2010-09-01</since>
    public class DetermineUseOfPeaksResult : IAnalysisStepResult
    {

        /// <summary>
        /// Sets up an instance of this class.
        /// </summary>
        /// <param name="scalePeaks">Flag array indicating if actual signal dropoff among scale peaks are over the maximal permitted values.</param>
        /// <param name="qualityPeaks">Flag array indicating if actual signal dropoff among quality peaks are over the maximal permitted values.</param>
        /// <param name="allPeaksWithinAndBetweenQWins">Flag array indicating if actual signal dropoff among peaks either within the quality win or between different wins are over the maximal permitted values.</param>
        /// <since>2010-09-01</since>
        public DetermineUseOfPeaksResult(bool[] scalePeaks, bool[] qualityPeaks, bool[] allPeaksWithinAndBetweenQWins)
        {
            // The arrays are stored as passed, not copied, so a caller that keeps and edits an
            // array also changes this result.
            this.scalePeaks = scalePeaks;
            this.qualityPeaks = qualityPeaks;
            // Nothing here checks that the three flag arrays are non-null or of equal length;
            // consumers that index them together depend on the producing step for that.
            this.allPeaksWithinAndBetweenQWins = allPeaksWithinAndBetweenQWins;
        }

        /// <summary>
        /// Contains the flag array indicating scale peak usability.
        /// </summary>
        /// <since>2010-09-01</since>
        public bool[] ScalePeaks
        {
            get { return scalePeaks; }
            set { scalePeaks = value; }
        }

        /// <summary>
        /// Contains the flag array indicating quality peak usability.
        /// </summary>
        /// <since>2010-09-01</since>
        public bool[] QualityPeaks
        {
            get { return qualityPeaks; }
            set { qualityPeaks = value; }
        }

        /// <summary>
        /// Contains the flag array indicating normal peak usability.
        /// </summary>
        /// <since>2010-09-01</since>
        public bool[] AllPeaksWithinAndBetweenQWins
        {
            // The name reflects that these flags cover peaks both inside a quality window and
            // between windows, not only normal peaks.
            get { return allPeaksWithinAndBetweenQWins; }
            set { allPeaksWithinAndBetweenQWins = value; }
        }

        private bool[] scalePeaks;
        private bool[] qualityPeaks;
        private bool[] allPeaksWithinAndBetweenQWins;
    }
}
