/*
 * Declares three read-only defaults, one integer and two doubles, supplied by whichever class
 * implements it.
 */
namespace PririRa.Analysis.AnalysisSteps.PeakCharacterisation
{
    public interface IPeakCharacterisationDefaultParameterProvider
    {
        int IntegrationInterval { get; }

        double EndFactor { get; }

        double SignalToNoiseLimit { get; }
    }
}
