namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis {
    using System;


    [global::System.Configuration.SettingsGroupNameAttribute("SQAUserScopedAnalysisSpecificParametersPyro4")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class SQAUserScopedAnalysisSpecificParametersPyro4 : global::System.Configuration.ApplicationSettingsBase {
        
        private static SQAUserScopedAnalysisSpecificParametersPyro4 _value = null;

        public static SQAUserScopedAnalysisSpecificParametersPyro4 Value {
            get {
                if (_value == null) {
                    lock(_syncObject) {
                        if (_value == null) {
                            _value = new SQAUserScopedAnalysisSpecificParametersPyro4();
                        }
                    }
                }
                return _value;
            }
        }
        
        private static object _syncObject = new object();
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PlusShiftCompensation {
            get {
                return ((bool)(this["PlusShiftCompensation"]));
            }
            set {
                this["PlusShiftCompensation"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MinusShiftCompensation {
            get {
                return ((bool)(this["MinusShiftCompensation"]));
            }
            set {
                this["MinusShiftCompensation"] = value;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int QualityWindowSize {
            get {
                return ((int)(this["QualityWindowSize"]));
            }
            set {
                this["QualityWindowSize"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int CheckHomopolymerLimit {
            get {
                return ((int)(this["CheckHomopolymerLimit"]));
            }
            set {
                this["CheckHomopolymerLimit"] = value;
            }
        }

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
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4.0</double>")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.0</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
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
