namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality
{
    /// <summary>
    /// Implementation of calculate quality result
    /// </summary>
    public class CalculateQualityResult : IAnalysisStepResult
    {
        /// <summary>
        /// This result carries no data.
        /// </summary>
        public CalculateQualityResult()
        {
        }
    }
}
