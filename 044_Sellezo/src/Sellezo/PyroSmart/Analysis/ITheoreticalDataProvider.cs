namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Interface that unifies PyrogramQPanalyze and PyrogramQuickPeaks
    /// </summary>
    public interface ITheoreticalDataProvider
    {
        /// <summary>
        /// The sequence that the TheoreticalHistogram was generated from
        /// </summary>
        string SequenceToAnalyze
        {
            // This is the raw sequence string, before any parsing into subsequences.
            get;
        }
    }
}
