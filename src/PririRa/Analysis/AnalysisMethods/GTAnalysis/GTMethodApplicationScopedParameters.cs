/*
 * Gives one lazily created, shared instance of the GT method settings; Value hides the base
 * class's Value, so GT callers get an instance of this class held in its own static field.
 */
using System.Configuration;

namespace PririRa.Analysis.AnalysisMethods.GTAnalysis
{
    /// <summary>
    /// The GT method settings: the same PeakStatistics setting, off by default, as the AQ method's.
    /// </summary>
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    [SettingsGroupName("GTMethodApplicationScopedParameters")]
    public class GTMethodApplicationScopedParameters : PririRa.Analysis.AnalysisMethods.AQAnalysis.AQMethodApplicationScopedParameters
    {
        private static GTMethodApplicationScopedParameters instance;

        private static object syncRoot = new object();

        public static new GTMethodApplicationScopedParameters Value
        {
            get
            {
                // The lock makes concurrent first reads create only one instance.
                lock (syncRoot)
                {
                    if (instance == null)
                    {
                        instance = new GTMethodApplicationScopedParameters();
                    }
                }
                return instance;
            }
        }
    }
}
