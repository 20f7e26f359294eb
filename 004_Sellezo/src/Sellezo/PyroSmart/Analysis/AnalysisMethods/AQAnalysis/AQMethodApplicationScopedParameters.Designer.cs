using System;
using System.Configuration;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis {
    /// <summary>
    /// This class stores parameters for the AQ analysis method
    /// which are stored in the application configuration file.
    /// </summary>
    [global::System.Configuration.SettingsGroupNameAttribute("AQMethodApplicationScopedParameters")]
    [global::System.Configuration.SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class AQMethodApplicationScopedParameters : global::System.Configuration.ApplicationSettingsBase {
        
        private static AQMethodApplicationScopedParameters _value;
        public static AQMethodApplicationScopedParameters Value {
            get {
                // Double-checked locking idiom...
                if (_value == null) {
                    lock (_syncObject) {
                        if (_value == null) {
                            _value = new AQMethodApplicationScopedParameters();
                        }
                    }
                }
                return _value;
            }
        }
        
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public bool PeakStatistics {
            get {
                return ((bool)(this["PeakStatistics"]));
            }
        }

        public AQMethodApplicationScopedParameters() {
        }

        private static object _syncObject = new object();
    }
}
