/*
 * Read-only holder for three flag arrays: scale peaks, quality peaks, and all peaks within or
 * between quality windows. The arrays are kept as the references passed in, so later changes by
 * whoever built them show through the getters.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks
{
    public class DetermineUseOfPeaksResult : IAnalysisStepResult
    {
        private bool[] m_scalePeaks;
        private bool[] m_qualityPeaks;
        private bool[] m_allPeaksWithinAndBetweenQWins;

        public DetermineUseOfPeaksResult(bool[] scalePeaks, bool[] qualityPeaks, bool[] allPeaksWithinAndBetweenQWins)
        {
            m_scalePeaks = scalePeaks;
            m_qualityPeaks = qualityPeaks;
            m_allPeaksWithinAndBetweenQWins = allPeaksWithinAndBetweenQWins;
        }

        public bool[] ScalePeaks
        {
            get { return m_scalePeaks; }
        }

        public bool[] QualityPeaks
        {
            get { return m_qualityPeaks; }
        }

        public bool[] AllPeaksWithinAndBetweenQWins
        {
            get { return m_allPeaksWithinAndBetweenQWins; }
        }

    }
}
