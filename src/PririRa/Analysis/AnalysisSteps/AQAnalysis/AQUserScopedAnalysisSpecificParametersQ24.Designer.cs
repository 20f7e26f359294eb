namespace PririRa.Analysis.AnalysisSteps.AQAnalysis {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("AQUserScopedAnalysisSpecificParametersQ24")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    public class AQUserScopedAnalysisSpecificParametersQ24 : global::System.Configuration.ApplicationSettingsBase {
        
        private static AQUserScopedAnalysisSpecificParametersQ24 defaultInstance;

        private static object syncRoot = new object();
        
        public static AQUserScopedAnalysisSpecificParametersQ24 Value {
            get {
                if ((defaultInstance == null)) {
                    lock (syncRoot) {
                        if ((defaultInstance == null)) {
                            defaultInstance = new AQUserScopedAnalysisSpecificParametersQ24();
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
        [global::System.Configuration.DefaultSettingValueAttribute("<double>20.0</double>")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10.0</double>")]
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
