using PririRa.Analysis.AnalysisMethods.AQAnalysis;
using PririRa.Analysis.AnalysisSteps;

namespace PririRa.Analysis.AnalysisMethods.PyrogramCharacterisationMethod
{
    /// <summary>
    /// The ID defaults of the pyrogram characterisation, read from the ID initial steps'
    /// settings on every access, as the Pyro4 set reads its own.
    /// </summary>
    public class PyrogramCharacterisationDefaultParametersID : IPyrogramCharacterisationDefaultParameterProvider
    {
        public int DefaultIntervalLength { get { return InitialStepsApplicationScopedParametersID.Value.DefaultIntervalLength; } }
        public int StartMoment { get { return InitialStepsApplicationScopedParametersID.Value.StartMoment; } }
        public int StopMoment { get { return InitialStepsApplicationScopedParametersID.Value.StopMoment; } }
        public int BaselineDriftInterpolationRange { get { return InitialStepsApplicationScopedParametersID.Value.BaselineDriftInterpolationRange; } }
        public int IntegrationInterval { get { return InitialStepsApplicationScopedParametersID.Value.IntegrationInterval; } }
        public double SignalToNoiseLimit { get { return InitialStepsApplicationScopedParametersID.Value.SignalToNoiseLimit; } }
        public double EndFactor { get { return InitialStepsApplicationScopedParametersID.Value.EndFactor; } }
    }
}
