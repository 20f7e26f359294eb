/*
 * Declares three read-only defaults, a double, an int and a char, that implementing classes
 * supply.
 */
namespace PririRa.Analysis.AnalysisSteps.AdjustPeaks
{
    public interface IAdjustPeaksDefaultParameterProvider
    {
        double AdjustPeakFactor { get; }

        int AdjustPeakCompensationLevel { get; }

        char AdjustPeakNucleotide { get; }
    }
}
