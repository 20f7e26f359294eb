#pragma warning disable 1591

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("MethUserScopedAnalysisSpecificParametersPyro4")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class MethUserScopedAnalysisSpecificParametersPyro4 : global::System.Configuration.ApplicationSettingsBase {
        
        private static MethUserScopedAnalysisSpecificParametersPyro4 _value;
        public static MethUserScopedAnalysisSpecificParametersPyro4 Value
        {
            get {
                if ((_value == null))
                {
                    lock (_syncObject)
                    {
                        if ((_value == null))
                            _value = new MethUserScopedAnalysisSpecificParametersPyro4();
                    }
                }

                return _value;
            }
        }

        private static object _syncObject = new object();
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.9</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double APeakReductionFactor {
            get {
                return ((double)(this["APeakReductionFactor"]));
            }
            set {
                this["APeakReductionFactor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>20.0</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double RluCutoffCheckLimit {
            get {
                return ((double)(this["RluCutoffCheckLimit"]));
            }
            set {
                this["RluCutoffCheckLimit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10.0</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double RluCutoffFailLimit {
            get {
                return ((double)(this["RluCutoffFailLimit"]));
            }
            set {
                this["RluCutoffFailLimit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.05</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double BisulfiteConversionControlCheckLimit {
            get {
                return ((double)(this["BisulfiteConversionControlCheckLimit"]));
            }
            set {
                this["BisulfiteConversionControlCheckLimit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.07</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double BisulfiteConversionControlFailLimit {
            get {
                return ((double)(this["BisulfiteConversionControlFailLimit"]));
            }
            set {
                this["BisulfiteConversionControlFailLimit"] = value;
            }
        }
    }
}

#pragma warning restore 1591
