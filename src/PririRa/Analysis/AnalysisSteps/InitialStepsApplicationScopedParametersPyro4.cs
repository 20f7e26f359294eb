using System;
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;

namespace PririRa.Analysis.AnalysisSteps
{
    #region InitialStepsApplicationScopedParameters

    /// <summary>
    /// A class with the parameters used by the initial analysis steps
    /// </summary>
    [SettingsGroupName("InitialStepsApplicationScopedParameters")]
    [SettingsProvider(typeof(System.Configuration.LocalFileSettingsProvider))]
    public class InitialStepsApplicationScopedParametersPyro4 : ApplicationSettingsBase
    {
        #region fields

        /// <summary>
        /// Lazily created by Value and shared by every caller; ApplicationSettingsBase loads the
        /// settings from the configuration file the first time a property is read.
        /// </summary>
        private static InitialStepsApplicationScopedParametersPyro4 _value;
        private static object _syncObject = new object();

        #endregion

        #region public properties

        /// <summary>
        /// Returns the one and only instance of the InitialStepsApplicationScopedParametersPyro4 class
        /// </summary>
        public static InitialStepsApplicationScopedParametersPyro4 Value
        {
            get
            {
                // Checked once without the lock so later reads skip locking, and again inside it
                // so two threads racing here still create only one instance.
                if (_value == null)
                {
                    System.Threading.Monitor.Enter(_syncObject);
                    try
                    {
                        if (_value == null)
                        {
                            _value = new InitialStepsApplicationScopedParametersPyro4();
                        }
                    }
                    finally
                    {
                        // Released in finally so an exception from the constructor cannot leave
                        // the lock held and block every later caller.
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Returns the min intensity of the non-incoporation peak to be used in the Assembly step 
        /// to calculate the integration interval
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.1</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double EndFactor
        {
            // The setting is stored as XML, so the default "<double>0.1</double>" is deserialized
            // into a double; the cast fails if the configured value is not of that type.
            get { return (double)this["EndFactor"]; }
        }

        /// <summary>
        /// Returns the integration interval
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("12")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int IntegrationInterval
        {
            // The cast throws InvalidCastException if the stored value is not an int;
            // application-scoped settings are read-only, so this property has no setter.
            get { return (int)this["IntegrationInterval"]; }
        }

        /// <summary>
        /// Returns the signal to noise limit used in Integration step to determine reliability of peak
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>2.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SignalToNoiseLimit
        {
            get { return (double)this["SignalToNoiseLimit"]; }
        }

        /// <summary>
        /// Returns the length of the initial interval in Assembly step in case no interval could
        /// be calculated from the non-incpororation peak
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("50")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int DefaultIntervalLength
        {
            // Applies only when no interval could be calculated from the non-incorporation peak;
            // 50 when not configured.
            get { return (int)this["DefaultIntervalLength"]; }
        }

        /// <summary>
        /// Returns the start moment used to find the highest peak interval in Assembly step 
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("40")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int StartMoment
        {
            // Defaults to 40, while StopMoment defaults to 30, so this code does not require the
            // start value to be below the stop value.
            get { return (int)this["StartMoment"]; }
        }

        /// <summary>
        /// Returns the stop moment used to find the highest peak interval in Assembly step 
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("30")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int StopMoment
        {
            get { return (int)this["StopMoment"]; }
        }

        /// <summary>
        /// A parameter used to determine the interpolation range used in baseline drift corrction
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("10")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int BaselineDriftInterpolationRange
        {
            get { return (int)this["BaselineDriftInterpolationRange"]; }
        }

        /// <summary>
        /// A parameter used to define the nucleotide used to determine the forward intensity
        /// limit in the AdjustPeak algotithm
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("A")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public string AdjustPeakNucleotide
        {
            // This is a free string, so any text set in the configuration file is returned as
            // given, with no check that it names a nucleotide.
            get { return (string)this["AdjustPeakNucleotide"]; }
        }

        /// <summary>
        /// A parameter used to determine forward intensity limit in the AdjustPeak algotithm
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.8</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double AdjustPeakFactor
        {
            get { return (double)this["AdjustPeakFactor"]; }
        }

        /// <summary>
        /// A parameter used to determine compensation level in the AdjustPeak algotithm
        /// </summary>
        [ApplicationScopedSetting()]
        [DefaultSettingValue("2")]
        [SettingsSerializeAs(SettingsSerializeAs.String)]
        public int AdjustPeakCompensationLevel
        {
            get { return (int)this["AdjustPeakCompensationLevel"]; }
        }
        #endregion
    }

    #endregion
}
