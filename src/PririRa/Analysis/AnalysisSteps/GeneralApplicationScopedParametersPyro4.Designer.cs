namespace PririRa.Analysis.AnalysisSteps
{
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    [global::System.Configuration.SettingsGroupNameAttribute("GeneralApplicationScopedParametersPyro4")]
    public class GeneralApplicationScopedParametersPyro4 : global::System.Configuration.ApplicationSettingsBase {

        static GeneralApplicationScopedParametersPyro4 _value;

        private static object _syncObject = new object();
        public static GeneralApplicationScopedParametersPyro4 Value {
            get {
                // Using double-checked lock according to http://en.wikipedia.org/wiki/Double_checked_locking
                if (_value == null) {
                    System.Threading.Monitor.Enter(_syncObject);
                    if (_value == null) {	
                        try {
                            _value = new GeneralApplicationScopedParametersPyro4();
                        } finally {
                            System.Threading.Monitor.Exit(_syncObject);
                        }
                    } else {
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double TemplateNoiseDeviationCheckLimit {
            get {
                return ((double)(this["TemplateNoiseDeviationCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4.0</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double TemplateNoiseDeviationFailLimit {
            get {
                return ((double)(this["TemplateNoiseDeviationFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.2</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QNormCheckLimit {
            get {
                return ((double)(this["QNormCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.3</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QNormFailLimit {
            get {
                return ((double)(this["QNormFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.075</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QDropOffCheckLimit {
            get {
                return ((double)(this["QDropOffCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QDropOffFailLimit {
            get {
                return ((double)(this["QDropOffFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SubstratePeakCheckLimit {
            get {
                return ((double)(this["SubstratePeakCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SubstratePeakFailLimit {
            get {
                return ((double)(this["SubstratePeakFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1000</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SubstratePeakSNLimit {
            get {
                return ((double)(this["SubstratePeakSNLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>38</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MeanPeakWidthCheckLimit {
            get {
                return ((double)(this["MeanPeakWidthCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MeanPeakWidthFailLimit {
            get {
                return ((double)(this["MeanPeakWidthFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double DispensationErrorCheckLimit {
            get {
                return ((double)(this["DispensationErrorCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double DispensationErrorFailLimit {
            get {
                return ((double)(this["DispensationErrorFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MissingPeaksInCycleCheckLimit {
            get {
                return ((double)(this["MissingPeaksInCycleCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MissingPeaksInCycleFailLimit {
            get {
                return ((double)(this["MissingPeaksInCycleFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double InitialBaselineDriftCheckLimit {
            get {
                return ((double)(this["InitialBaselineDriftCheckLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.01</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double OverallBaselineDriftCheckLimit {
            get {
                return ((double)(this["OverallBaselineDriftCheckLimit"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double OverallBaselineDriftFailLimit {
            get {
                return ((double)(this["OverallBaselineDriftFailLimit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveIgnoredWarnings {
            get {
                return ((bool)(this["SaveIgnoredWarnings"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreHighPreSequencingSignal {
            get {
                return ((bool)(this["IgnoreHighPreSequencingSignal"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreInitialBaselineDrift {
            get {
                return ((bool)(this["IgnoreInitialBaselineDrift"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreLowSignalToNoiseRatio {
            get {
                return ((bool)(this["IgnoreLowSignalToNoiseRatio"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnorePossibleDispensationErrors {
            get {
                return ((bool)(this["IgnorePossibleDispensationErrors"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreWidePeaks {
            get {
                return ((bool)(this["IgnoreWidePeaks"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4.0</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MinNoiseFactorType1 {
            get {
                return ((double)(this["MinNoiseFactorType1"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.3</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MinNoiseFactorType2 {
            get {
                return ((double)(this["MinNoiseFactorType2"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10.0</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MinHeightFactor {
            get {
                return ((double)(this["MinHeightFactor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int NrOfInsufficientDataDispensations {
            get {
                return ((int)(this["NrOfInsufficientDataDispensations"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.1</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MissingPeaksInCycleDetectionLimit {
            get {
                return ((double)(this["MissingPeaksInCycleDetectionLimit"]));
            }
        }
    }
}
