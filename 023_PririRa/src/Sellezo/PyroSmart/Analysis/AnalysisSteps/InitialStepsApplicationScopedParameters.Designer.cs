#pragma warning disable 1591

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("InitialStepsApplicationScopedParameters")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class InitialStepsApplicationScopedParameters : global::System.Configuration.ApplicationSettingsBase {
        
        private static InitialStepsApplicationScopedParameters _value;
        private static object _syncObject = new object();

		
        public static InitialStepsApplicationScopedParameters Value {
            get {
                // Double-checked for better performance than using a lock statement.
                if (_value == null) {
                    lock (_syncObject) {
                        if (_value == null) {
                            _value = new InitialStepsApplicationScopedParameters();
                        }
                    }
                }
                return _value;
            }
        }

		
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.1</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double EndFactor
        {
            get {
                return ((double)(this["EndFactor"]));
            }
        }
        
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int IntegrationInterval {
            get {
                return ((int)(this["IntegrationInterval"]));
            }
        }
        
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.5</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SignalToNoiseLimit {
            get {
                return ((double)(this["SignalToNoiseLimit"]));
            }
        }
        
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int DefaultIntervalLength {
            get {
                return ((int)(this["DefaultIntervalLength"]));
            }
        }
        
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int StartMoment {
            get {
                return ((int)(this["StartMoment"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int StopMoment {
            get {
                return ((int)(this["StopMoment"]));
            }
        }
        
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int BaselineDriftInterpolationRange {
            get {
                return ((int)(this["BaselineDriftInterpolationRange"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public string AdjustPeakNucleotide {
            get {
                return ((string)(this["AdjustPeakNucleotide"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.86</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double AdjustPeakFactor {
            get {
                return ((double)(this["AdjustPeakFactor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int AdjustPeakCompensationLevel {
            get {
                return ((int)(this["AdjustPeakCompensationLevel"]));
            }
        }
    }
}

#pragma warning restore 1591
