/*
 * Exposes application-scoped and user-scoped analysis settings through the .NET
 * ApplicationSettingsBase mechanism. Each property reads and writes the base class's string-keyed
 * settings store and casts the value to its own type. Callers reach one shared instance through
 * Value, which is created on first access. The attributes on each property set its scope and how
 * its default text becomes a value. The LocalFileSettingsProvider keeps user-scoped values in a
 * per-user config file.
 */
using System;
using System.Configuration;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis
{
    [SettingsGroupName("SQAUserScopedAnalysisSpecificParameters")]
    [SettingsProvider("System.Configuration.LocalFileSettingsProvider")]
    public class SQAUserScopedAnalysisSpecificParameters : ApplicationSettingsBase
    {
        private static SQAUserScopedAnalysisSpecificParameters _value;
        private static object _syncObject = new object();

        public SQAUserScopedAnalysisSpecificParameters()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static SQAUserScopedAnalysisSpecificParameters Value
        {
            get
            {
                if (_value == null)
                {
                    lock (_syncObject)
                    {
                        if (_value == null)
                        {
                            _value = new SQAUserScopedAnalysisSpecificParameters();
                        }
                    }
                }
                return _value;
            }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("True")]
        public bool PlusShiftCompensation
        {
            get { return (bool)this["PlusShiftCompensation"]; }
            set { this["PlusShiftCompensation"] = value; }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("True")]
        public bool MinusShiftCompensation
        {
            get { return (bool)this["MinusShiftCompensation"]; }
            set { this["MinusShiftCompensation"] = value; }
        }

        [ApplicationScopedSetting()]
        [DefaultSettingValue("20")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int QualityWindowSize
        {
            get { return (int)this["QualityWindowSize"]; }
            set { this["QualityWindowSize"] = value; }
        }

        /// <summary>
        /// With Xml serialization the default text is an XML fragment that the settings system
        /// deserializes into a double, here 0.9; QualityWindowSize uses String serialization
        /// instead, so its plain "20" is converted directly.
        /// </summary>
        [UserScopedSetting()]
        [DefaultSettingValue("<double>0.9</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double APeakReductionFactor
        {
            get { return (double)this["APeakReductionFactor"]; }
            set { this["APeakReductionFactor"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("<double>10.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double RluCutoffCheckLimit
        {
            get { return (double)this["RluCutoffCheckLimit"]; }
            set { this["RluCutoffCheckLimit"] = value; }
        }

        [UserScopedSetting()]
        [DefaultSettingValue("<double>5.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double RluCutoffFailLimit
        {
            get { return (double)this["RluCutoffFailLimit"]; }
            set { this["RluCutoffFailLimit"] = value; }
        }
    }
}
