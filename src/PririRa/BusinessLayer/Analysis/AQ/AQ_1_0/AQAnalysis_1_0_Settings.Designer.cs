namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0 {
    using System.Configuration;
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [SettingsGroupName("AQInterfaceSettings")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class AQAnalysis_1_0_Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static AQAnalysis_1_0_Settings _value;

        public static AQAnalysis_1_0_Settings Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new AQAnalysis_1_0_Settings();
                        }
                    }
                }
                return _value;
            }
        }
        
        /// <summary>
        /// Noise threshold for stutter filtering aligned with limit for PASS. (Background noise in third highest 
        /// peak in histogram) default 0 (%).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_TemplateLimit {
            get {
                return ((decimal)(this["SignalToNoise_TemplateLimit"]));
            }
        }
        
        /// <summary>
        /// Noise threshold for stutter filtering aligned with limit for PASS. (Background noise in smallest, but one,
        ///  peaks in histogram) default 0 (%).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismCheckLimit {
            get {
                return ((decimal)(this["SignalToNoise_PolymorphismCheckLimit"]));
            }
        }
        
        /// <summary>
        /// Noise threshold for stutter filtering aligned with limit for failed. (Background noise in smallest peaks
        ///  in histogram) default 0 (%).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        public decimal SignalToNoise_PolymorphismFailedLimit {
            get {
                return ((decimal)(this["SignalToNoise_PolymorphismFailedLimit"]));
            }
        }
        
        /// <summary>
        /// The StringencyLevel used setting the quality levels for the lowest frequency alleles in variable positions,
        ///  as well as PASS, CHECK and FAILED criteria (in combination with SignalToNoise_TemplateLimit and SignalToNoise_PolymorphismCheckLimit). 
        /// Default=Normal.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::PririRa.Utils.StringencyLevel StringencyLevel {
            get {
                return ((global::PririRa.Utils.StringencyLevel)(this["StringencyLevel"]));
            }
        }
        
        /// <summary>
        /// minimum value for normal relative methylation in percent (ie 0-10 or whatever gives the lower end). Default=0 (%).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>0.0</decimal>")]
        public decimal LowNormalMethylationValue {
            get {
                return ((decimal)(this["LowNormalMethylationValue"]));
            }
        }
        
        /// <summary>
        /// maximum value for normal relative methylation in percent (ie 90-100 or whatever gives the high end). Default=100 (%).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute("<decimal>100.0</decimal>")]
        public decimal HighNormalMethylationValue {
            get {
                return ((decimal)(this["HighNormalMethylationValue"]));
            }
        }

        public AQAnalysis_1_0_Settings() {
        }

        private static object _syncObject = new object();
    }
}
