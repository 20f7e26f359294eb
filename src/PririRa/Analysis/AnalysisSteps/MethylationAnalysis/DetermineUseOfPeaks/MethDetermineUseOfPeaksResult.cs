using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Result of the Meth determine use of peaks step: the scale and quality peaks plus the
    /// bisulfite treatment controls and the theoretical histogram with those controls.
    /// </summary>
    public class MethDetermineUseOfPeaksResult : DetermineUseOfPeaksResult
    {
        public MethDetermineUseOfPeaksResult(bool[] scalePeaks, bool[] qualityPeaks, bool[] allPeaksWithinAndBetweenQWins,
            bool[] bisulfiteTreatmentControls, TheoreticalHistogram theoreticalHistogram)
            : base(scalePeaks, qualityPeaks, allPeaksWithinAndBetweenQWins)
        {
            BisulfiteTreatmentControls = bisulfiteTreatmentControls;
            TheoreticalHistogram = theoreticalHistogram;
        }

        public bool[] BisulfiteTreatmentControls { get; set; }

        public TheoreticalHistogram TheoreticalHistogram { get; set; }
    }
}
