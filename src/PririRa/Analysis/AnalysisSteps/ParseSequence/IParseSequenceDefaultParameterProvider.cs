namespace PririRa.Analysis.AnalysisSteps.ParseSequence
{
    /// <summary>
    /// Default parameters of the parse sequence step: the step reads none.
    /// </summary>
    public interface IParseSequenceDefaultParameterProvider
    {
    }
}
