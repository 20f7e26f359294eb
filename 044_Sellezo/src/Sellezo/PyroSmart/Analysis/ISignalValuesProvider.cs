using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Interface that unifies PyrogramQPanalyze and PyrogramQuickPeaks
    /// </summary>
    public interface ISignalValuesProvider
    {
        /// <summary>
        /// Returns the signal values histogram 
        /// </summary>
        Histogram SignalValues
        {
            // This gives the signal values as a histogram, shared by every peak-properties
            // provider.
            get;
        }
    }
}
