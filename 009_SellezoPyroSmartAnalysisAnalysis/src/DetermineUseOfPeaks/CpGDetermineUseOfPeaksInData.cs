/*
 * Provides a CpG-analysis version of the peak-use step: the class defines no members of its own,
 * and both its constructors pass their arguments unchanged to DetermineUseOfPeaksInData, so every
 * result comes from the base class.
 */
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks
{
    /// <summary>
    /// Has no fields or overrides, so its results depend entirely on the base class and on the
    /// histogram and peak-properties provider passed in.
    /// </summary>
    public class CpGDetermineUseOfPeaksInData : DetermineUseOfPeaksInData
    {
        //--------------------------------------------------------------------------------
        //
        public CpGDetermineUseOfPeaksInData() : base()
        {
        } // CpGDetermineUseOfPeaksInData.CpGDetermineUseOfPeaksInData

        //--------------------------------------------------------------------------------
        // Constructor
        //
        public CpGDetermineUseOfPeaksInData(TheoreticalHistogram theoreticalHistogram, IPeakPropertiesProvider peakProperties)
            : base(theoreticalHistogram, peakProperties)
        {
        } // CpGDetermineUseOfPeaksInData.CpGDetermineUseOfPeaksInData

    }
}
