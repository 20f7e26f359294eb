namespace PririRa.Analysis.AnalysisSteps.AQAnalysis {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("AQUserScopedAnalysisSpecificParametersID")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    public class AQUserScopedAnalysisSpecificParametersID : global::System.Configuration.ApplicationSettingsBase {
        
        private static AQUserScopedAnalysisSpecificParametersID defaultInstance;

        private static object syncRoot = new object();
        
        public static AQUserScopedAnalysisSpecificParametersID Value {
            get {
                if ((defaultInstance == null)) {
                    lock (syncRoot) {
                        if ((defaultInstance == null)) {
                            defaultInstance = new AQUserScopedAnalysisSpecificParametersID();
                        }
                    }
                }
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.9</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double APeakReductionFactor {
            get {
                return ((double)(this["APeakReductionFactor"]));
            }
            set {
                this["APeakReductionFactor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>7.0</double>")]
        public double RluCutoffCheckLimit {
            get {
                return ((double)(this["RluCutoffCheckLimit"]));
            }
            set {
                this["RluCutoffCheckLimit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>3.0</double>")]
        public double RluCutoffFailLimit {
            get {
                return ((double)(this["RluCutoffFailLimit"]));
            }
            set {
                this["RluCutoffFailLimit"] = value;
            }
        }
    }
}
