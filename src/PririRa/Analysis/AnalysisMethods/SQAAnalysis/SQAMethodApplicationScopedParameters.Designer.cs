namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    [global::System.Configuration.SettingsGroupNameAttribute("SQAMethodApplicationScopedParameters")]
    public class SQAMethodApplicationScopedParameters : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static SQAMethodApplicationScopedParameters defaultInstance;
        
        private static readonly object syncRoot = new object();

        public static SQAMethodApplicationScopedParameters Value
        {
            get
            {
                if (defaultInstance == null)
                {
                    lock (syncRoot)
                    {
                        if (defaultInstance == null)
                        {
                            defaultInstance = new SQAMethodApplicationScopedParameters();
                        }
                    }
                }
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PeakStatistics
        {
            get
            {
                return ((bool)(this["PeakStatistics"]));
            }
        }
    }
}
