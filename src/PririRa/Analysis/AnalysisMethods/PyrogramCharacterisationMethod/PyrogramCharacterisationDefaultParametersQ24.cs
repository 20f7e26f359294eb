using PririRa.Analysis.AnalysisMethods.AQAnalysis;
using PririRa.Analysis.AnalysisSteps;

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    /// The Q24 defaults of the pyrogram characterisation, read from the Q24 initial steps'
    /// settings on every access, as the Pyro4 set reads its own.
    /// </summary>
    public class PyrogramCharacterisationDefaultParametersQ24 : IPyrogramCharacterisationDefaultParameterProvider
    {
        public int DefaultIntervalLength { get { return InitialStepsApplicationScopedParametersQ24.Value.DefaultIntervalLength; } }
        public int StartMoment { get { return InitialStepsApplicationScopedParametersQ24.Value.StartMoment; } }
        public int StopMoment { get { return InitialStepsApplicationScopedParametersQ24.Value.StopMoment; } }
        public int BaselineDriftInterpolationRange { get { return InitialStepsApplicationScopedParametersQ24.Value.BaselineDriftInterpolationRange; } }
        public int IntegrationInterval { get { return InitialStepsApplicationScopedParametersQ24.Value.IntegrationInterval; } }
        public double SignalToNoiseLimit { get { return InitialStepsApplicationScopedParametersQ24.Value.SignalToNoiseLimit; } }
        public double EndFactor { get { return InitialStepsApplicationScopedParametersQ24.Value.EndFactor; } }
    }
}
