/*
 * Declares four read-only integer defaults, including a start and a stop moment, whose values come
 * entirely from the implementing class.
 */
namespace PririRa.Analysis.AnalysisSteps.MeasureBaseLine
{
    public interface IMeasureBaseLineDefaultParameterProvider
    {
        int BaselineDriftInterpolationRange { get; }

        int DefaultIntervalLength { get; }

        int StartMoment { get; }

        int StopMoment { get; }
    }
}
