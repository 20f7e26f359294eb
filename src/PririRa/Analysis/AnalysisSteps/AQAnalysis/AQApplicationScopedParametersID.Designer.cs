namespace PririRa.Analysis.AnalysisSteps.AQAnalysis {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("AQApplicationScopedParametersID")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    public class AQApplicationScopedParametersID : global::System.Configuration.ApplicationSettingsBase {
        
        private static AQApplicationScopedParametersID _value;
        
        private static object syncObject = new object();
        public static AQApplicationScopedParametersID Value {
            get {
                if ((_value == null)) {
                    global::System.Threading.Monitor.Enter(syncObject);
                    try {
                        if ((_value == null)) {
                            _value = new AQApplicationScopedParametersID();
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(syncObject);
                    }
                }
                return _value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MaxReferencePeakMultiplicity {
            get {
                return ((int)(this["MaxReferencePeakMultiplicity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int MinPeakMultiplicityForDoubleDispensation {
            get {
                return ((int)(this["MinPeakMultiplicityForDoubleDispensation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        public int MaxNrOfOutOfPhaseAlleles {
            get {
                return ((int)(this["MaxNrOfOutOfPhaseAlleles"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        public int DispensationOrderLengthWarningLimit {
            get {
                return ((int)(this["DispensationOrderLengthWarningLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int LongOutOfPhaseStretchLimit {
            get {
                return ((int)(this["LongOutOfPhaseStretchLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int NrOfUniqueDispensationInLongInDels {
            get {
                return ((int)(this["NrOfUniqueDispensationInLongInDels"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int InDelHomopolymerWarningLimit {
            get {
                return ((int)(this["InDelHomopolymerWarningLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=" +
            "\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><do" +
            "uble>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><" +
            "double>150</double></ArrayOfDouble>")]
        public global::System.Collections.Generic.List<double> LowerPeakErrorToleranceCurves {
            get {
                return ((global::System.Collections.Generic.List<double>)(this["LowerPeakErrorToleranceCurves"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=" +
            "\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><do" +
            "uble>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><" +
            "double>0.42</double></ArrayOfDouble>")]
        public global::System.Collections.Generic.List<double> HigherPeakErrorToleranceCurves {
            get {
                return ((global::System.Collections.Generic.List<double>)(this["HigherPeakErrorToleranceCurves"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>5</double>")]
        public double SNPSignalToNoiseUncertainLimit {
            get {
                return ((double)(this["SNPSignalToNoiseUncertainLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.5</double>")]
        public double SNPSignalToNoiseFailLimit {
            get {
                return ((double)(this["SNPSignalToNoiseFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.2</double>")]
        public double PatternDeviationCheckLimit {
            get {
                return ((double)(this["PatternDeviationCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.4</double>")]
        public double PatternDeviationFailLimit {
            get {
                return ((double)(this["PatternDeviationFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.8</double>")]
        public double NormalizationDeviationCheckLimit {
            get {
                return ((double)(this["NormalizationDeviationCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.65</double>")]
        public double NormalizationDeviationFailLimit {
            get {
                return ((double)(this["NormalizationDeviationFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.5</double>")]
        public double PolymorphismSignalToNoiseLimit {
            get {
                return ((double)(this["PolymorphismSignalToNoiseLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation {
            get {
                return ((bool)(this["UseAlternativeHomopolymerFrequencyCalculation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int HomopolymerMultiplicity {
            get {
                return ((int)(this["HomopolymerMultiplicity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.5</double>")]
        public double InsufficientDataWarningPercentage {
            get {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }
    }
}
