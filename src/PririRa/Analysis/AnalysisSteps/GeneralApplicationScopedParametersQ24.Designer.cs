namespace PririRa.Analysis.AnalysisSteps {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed application settings class.
    /// </summary>
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::System.Configuration.LocalFileSettingsProvider))]
    [global::System.Configuration.SettingsGroupNameAttribute("GeneralApplicationScopedParametersQ24")]
    public class GeneralApplicationScopedParametersQ24 : global::System.Configuration.ApplicationSettingsBase {
        
        private static GeneralApplicationScopedParametersQ24 defaultInstance;
        private static readonly object syncRoot = new object();

        public static GeneralApplicationScopedParametersQ24 Value {
            get {
                if (defaultInstance == null) {
                    lock (syncRoot) {
                        if (defaultInstance == null) {
                            defaultInstance = new GeneralApplicationScopedParametersQ24();
                        }
                    }
                }
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double TemplateNoiseDeviationCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(0))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4.0</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double TemplateNoiseDeviationFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(68))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.2</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QNormCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(134))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.3</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QNormFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(168))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.075</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QDropOffCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(200))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double QDropOffFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(240))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SubstratePeakCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(278))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SubstratePeakFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(328))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1000</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double SubstratePeakSNLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(376))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>38</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MeanPeakWidthCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(420))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MeanPeakWidthFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(470))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double DispensationErrorCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(518))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double DispensationErrorFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(576))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MissingPeaksInCycleCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(632))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MissingPeaksInCycleFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(694))]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.5</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double InitialBaselineDriftCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(754))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.01</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double OverallBaselineDriftCheckLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(818))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double OverallBaselineDriftFailLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(882))]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SaveIgnoredWarnings {
            get {
                return ((bool)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(944))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreHighPreSequencingSignal {
            get {
                return ((bool)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(986))]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreInitialBaselineDrift {
            get {
                return ((bool)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1048))]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreLowSignalToNoiseRatio {
            get {
                return ((bool)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1104))]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnorePossibleDispensationErrors {
            get {
                return ((bool)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1162))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IgnoreWidePeaks {
            get {
                return ((bool)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1230))]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>4.0</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MinNoiseFactorType1 {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1264))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>2.3</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MinNoiseFactorType2 {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1306))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>10.0</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MinHeightFactor {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1348))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.String)]
        public int NrOfInsufficientDataDispensations {
            get {
                return ((int)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1382))]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<double>0.1</double>")]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public double MissingPeaksInCycleDetectionLimit {
            get {
                return ((double)(this[string.Intern(KeyVerification.IntegrityGuard.GetString(1452))]));
            }
        }
    }
}
