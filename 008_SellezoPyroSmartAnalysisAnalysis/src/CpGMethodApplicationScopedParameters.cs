/*
 * Reads application-scoped settings for the CpG method from the local configuration file and
 * exposes them through one lazily created shared instance. The only setting, PeakStatistics, reads
 * as false when the file does not set it.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    using System.Configuration;
    using System.Threading;

    [SettingsGroupName("CpGMethodApplicationScopedParameters"), SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class CpGMethodApplicationScopedParameters : ApplicationSettingsBase
    {
        private static object _syncObject = new object();
        private static CpGMethodApplicationScopedParameters _value;

        /// <summary>
        /// Read through the settings indexer and unboxed to bool; the attribute supplies "False"
        /// when no value is configured.
        /// </summary>
        [DefaultSettingValue("False"), ApplicationScopedSetting]
        public bool PeakStatistics =>
            (bool) this["PeakStatistics"];

        public static CpGMethodApplicationScopedParameters Value
        {
            get
            {
                // Double-checked lock: the outer test skips locking once the instance exists, and
                // the inner test stops two threads that both saw null from each creating one. Each
                // path that enters the monitor also exits it.
                if (_value == null)
                {
                    Monitor.Enter(_syncObject);
                    if (_value == null)
                    {
                        try
                        {
                            _value = new CpGMethodApplicationScopedParameters();
                        }
                        finally
                        {
                            Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
    }
}
