namespace PririRa.BusinessLayer.Analysis
{
    /// <summary>
    /// Marks the classes that analyze wells (BaseAnalysis and the analysis of each assay type).
    /// </summary>
    public interface IAnalysis
    {
    }

    /// <summary>
    /// An analysis kind the application offers for new assay setups.
    /// </summary>
    public interface IApplicationAnalysis
    {
    }
}
