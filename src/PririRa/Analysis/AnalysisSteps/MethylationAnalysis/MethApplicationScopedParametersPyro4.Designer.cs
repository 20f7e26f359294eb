#pragma warning disable 1591

namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("MethApplicationScopedParametersPyro4")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class MethApplicationScopedParametersPyro4 : global::System.Configuration.ApplicationSettingsBase {
        
        private static MethApplicationScopedParametersPyro4 _value;
        public static MethApplicationScopedParametersPyro4 Value
        {
            get {
                if ((_value == null))
                {
                    lock (_syncObject)
                    {
                        if ((_value == null))
                            _value = new MethApplicationScopedParametersPyro4();
                    }
                }

                return _value;
            }
        }

        private static object _syncObject = new object();
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public int RestartCatchUpLimit {
            get {
                return ((int)(this["RestartCatchUpLimit"]));
            }
            set {
                this["RestartCatchUpLimit"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int MaxReferencePeakMultiplicity {
            get {
                return ((int)(this["MaxReferencePeakMultiplicity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int MinPeakMultiplicityForDoubleDispensation {
            get {
                return ((int)(this["MinPeakMultiplicityForDoubleDispensation"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("32")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int MaxNrOfOutOfPhaseAlleles {
            get {
                return ((int)(this["MaxNrOfOutOfPhaseAlleles"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("200")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int DispensationOrderLengthWarningLimit {
            get {
                return ((int)(this["DispensationOrderLengthWarningLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int LongOutOfPhaseStretchLimit {
            get {
                return ((int)(this["LongOutOfPhaseStretchLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int NrOfUniqueDispensationInLongInDels {
            get {
                return ((int)(this["NrOfUniqueDispensationInLongInDels"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int InDelHomopolymerWarningLimit {
            get {
                return ((int)(this["InDelHomopolymerWarningLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int BisulfiteControlDispensationSpan {
            get {
                return ((int)(this["BisulfiteControlDispensationSpan"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("C")]
        public char ForwardBisulfiteControl {
            get {
                return ((char)(this["ForwardBisulfiteControl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("G")]
        public char ReverseBisulfiteControl {
            get {
                return ((char)(this["ReverseBisulfiteControl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("T")]
        public char ForwardBisulfiteControlPosition {
            get {
                return ((char)(this["ForwardBisulfiteControlPosition"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("A")]
        public char ReverseBisulfiteControlPosition {
            get {
                return ((char)(this["ReverseBisulfiteControlPosition"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int TReferencePeakMaxHeight {
            get {
                return ((int)(this["TReferencePeakMaxHeight"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http:" +
            "//www.w3.org/2001/XMLSchema\"><double>0.25</double><double>0.30</double><double>0" +
            ".45</double><double>0.55</double><double>0.65</double><double>0.74</double><doubl" +
            "e>150</double></ArrayOfDouble>")]
        public global::System.Collections.Generic.List<double> LowerPeakErrorToleranceCurves {
            get {
                return ((global::System.Collections.Generic.List<double>)(this["LowerPeakErrorToleranceCurves"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http:" +
            "//www.w3.org/2001/XMLSchema\"><double>0.25</double><double>0.30</double><double>0" +
            ".45</double><double>0.42</double><double>0.42</double><double>0.42</double><doubl" +
            "e>0.42</double></ArrayOfDouble>")]
        public global::System.Collections.Generic.List<double> HigherPeakErrorToleranceCurves {
            get {
                return ((global::System.Collections.Generic.List<double>)(this["HigherPeakErrorToleranceCurves"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>20</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MethSignalToNoiseUncertainLimit {
            get {
                return ((double)(this["MethSignalToNoiseUncertainLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MethSignalToNoiseFailLimit {
            get {
                return ((double)(this["MethSignalToNoiseFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.2</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double PatternDeviationCheckLimit {
            get {
                return ((double)(this["PatternDeviationCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.4</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double PatternDeviationFailLimit {
            get {
                return ((double)(this["PatternDeviationFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.8</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double NormalizationDeviationCheckLimit {
            get {
                return ((double)(this["NormalizationDeviationCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.65</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double NormalizationDeviationFailLimit {
            get {
                return ((double)(this["NormalizationDeviationFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.25</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MethSignalToNoiseLimit {
            get {
                return ((double)(this["MethSignalToNoiseLimit"]));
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
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.String)]
        public int HomopolymerMultiplicity {
            get {
                return ((int)(this["HomopolymerMultiplicity"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.5</double>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double InsufficientDataWarningPercentage {
            get {
                return ((double)(this["InsufficientDataWarningPercentage"]));
            }
        }
    }
}

#pragma warning restore 1591
