/*
 * Exposes application-scoped settings for the AQ analysis method through the .NET settings system,
 * read from the application's configuration by the local file provider. A shared instance is
 * created lazily the first time Value is read. PeakStatistics is read-only and yields false when
 * the configuration holds no value for it.
 */
using System.Configuration;

namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    [SettingsGroupName("AQMethodApplicationScopedParameters")]
    [SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class AQMethodApplicationScopedParameters : ApplicationSettingsBase
    {
        private static AQMethodApplicationScopedParameters defaultInstance = ((AQMethodApplicationScopedParameters)(null));

        private static object syncRoot = new object();

        public static AQMethodApplicationScopedParameters Value
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check under
                // the lock stops two racing threads from each creating an instance.
                if ((AQMethodApplicationScopedParameters.defaultInstance == null))
                {
                    System.Threading.Monitor.Enter(AQMethodApplicationScopedParameters.syncRoot);
                    try
                    {
                        if ((AQMethodApplicationScopedParameters.defaultInstance == null))
                        {
                            AQMethodApplicationScopedParameters.defaultInstance = new AQMethodApplicationScopedParameters();
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(AQMethodApplicationScopedParameters.syncRoot);
                    }
                }
                return AQMethodApplicationScopedParameters.defaultInstance;
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("False")]
        public bool PeakStatistics
        {
            get
            {
                // The settings indexer returns an object, so it is cast to bool here.
                return ((bool)(this["PeakStatistics"]));
            }
        }
    }
}
