namespace PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram
{
    /// <summary>
    /// Default parameters of the create theoretical histogram step: the step reads none.
    /// </summary>
    public interface ICreateTheoreticalHistogramDefaultParameterProvider
    {
    }
}
