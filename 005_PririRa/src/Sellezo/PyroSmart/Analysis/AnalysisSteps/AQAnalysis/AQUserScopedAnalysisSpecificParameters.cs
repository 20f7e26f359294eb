namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis
{
    using System.Configuration;
    using System.Threading;
    using Sellezo.PyroSmart.Configuration;
    using Sellezo.PyroSmart.Utils;

    /// <summary>
    /// User scoped parameters
    /// </summary>
    [SettingsGroupName( "AQUserScopedAnalysisSpecificParameters " )]
    [SettingsProvider( typeof( LocalFileSettingsProvider ) )]
    public class AQUserScopedAnalysisSpecificParameters :
        ApplicationSettingsBase
    {
        /// <summary>
        /// This is a lazily created single instance shared by every caller through Value.
        /// </summary>
        private static AQUserScopedAnalysisSpecificParameters _value;
        private static object _syncObject = new object();
        // prevents problems caused by Optimizing compiler
        // instance instantiated in static member to ensure it's done
        // only once (avoids multiple lockings)

        /// <summary>
        /// Default constructor 
        /// </summary>
        public AQUserScopedAnalysisSpecificParameters()
            : base()
        {
        }

        /// <summary>
        /// Returns an instance of the class
        /// </summary>
        public static AQUserScopedAnalysisSpecificParameters Value
        {
            get
            {
                if( _value == null )
                {
                    // Double-checked locking: the second null test stops two threads that both saw
                    // null from each creating an instance.
                    Monitor.Enter(_syncObject);
                    if( _value == null )            // prevents problems caused by Optimizing compiler
                    {
                        // The lock is released in the finally below; when another thread has already
                        // assigned _value, the else branch releases it instead.
                        try
                        {
                            _value = new AQUserScopedAnalysisSpecificParameters();
                        }
                        finally
                        {
                            Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        Monitor.Exit(_syncObject);
                    }
                }
                return _value;
            }
        }

        /// <summary>
        /// Accessor for AQUserAnalysisSpecificParameters.APeakReductionFactor.
        /// </summary>
        [UserScopedSetting()]
                [SettingsSerializeAs( SettingsSerializeAs.Xml )]
        [DefaultSettingValue("<double>0.9</double>")]
        public double APeakReductionFactor
        {
            get
            {
                // The cast assumes the stored setting is a double. Default 0.9.
                return (double)this[ "APeakReductionFactor" ];
            }

            set
            {
                this[ "APeakReductionFactor" ] = value;
            }
        }

        /// <summary>
        /// Accessor for AQUserAnalysisSpecificParameters.RluCutoffCheckLimit.
        /// </summary>
        [UserScopedSetting()]
                [SettingsSerializeAs( SettingsSerializeAs.Xml )]
        [DefaultSettingValue("<double>20.0</double>")]
        public double RluCutoffCheckLimit
        {
            get
            {
                // Default 20.0, which is above the fail limit default of 10.0. Nothing here
                // enforces that order if a user edits either value.
                return (double)this[ "RluCutoffCheckLimit" ];
            }

            set
            {
                this[ "RluCutoffCheckLimit" ] = value;
            }
        }

        /// <summary>
        /// Accessor for AQUserAnalysisSpecificParameters.RluCutoffFailLimit.
        /// </summary>
        [UserScopedSetting()]
                [SettingsSerializeAs( SettingsSerializeAs.Xml )]
        [DefaultSettingValue("<double>10.0</double>")]
        public double RluCutoffFailLimit
        {
            get
            {
                // Default 10.0. No range or ordering check against RluCutoffCheckLimit is made
                // here.
                return (double)this[ "RluCutoffFailLimit" ];
            }

            set
            {
                this[ "RluCutoffFailLimit" ] = value;
            }
        }
    }
}
