/*
 * Exposes read-only numeric and boolean thresholds for the GT analysis steps, loaded through the
 * .NET application settings system from the application configuration file. When the file has no
 * entry for a setting, the value from its DefaultSettingValue attribute is used. One shared
 * instance is created on first access to Value, and every property getter reads its value from
 * that instance's settings store by name.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    /// <summary>
    /// The group name selects the section of the application configuration file that the local file
    /// provider reads these settings from.
    /// </summary>
    [SettingsGroupName("GTApplicationScopedParametersQ24")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class GTApplicationScopedParametersQ24 : ApplicationSettingsBase
    {
        // threading support
        private static GTApplicationScopedParametersQ24 singletonInstanceQ24;
        /// <summary>
        /// The mutex only guards creation of the shared instance; once the instance exists, the
        /// getters read settings without taking this lock.
        /// </summary>
        private static readonly object mutexQ24 = new object();

        // access singleton instance with inner construction
        public static GTApplicationScopedParametersQ24 Value
        {
            get
            {
                // This first check lets callers that arrive after creation skip the lock entirely.
                if (singletonInstanceQ24 == null)
                {
                    lock (mutexQ24)
                    {
                        // This check is repeated inside the lock because two threads can both pass
                        // the outer check before either creates the instance; without it, the
                        // second thread would replace the first one's object.
                        if (singletonInstanceQ24 == null)
                        {
                            singletonInstanceQ24 = new GTApplicationScopedParametersQ24();
                        }
                    }
                }
                return singletonInstanceQ24;
            }
        }

        ////////////////////////////////////////
        // use "Settings" to connect to the App.config XML file
        ////////////////////////////////////////

        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        [ApplicationScopedSetting]
        public int MaxReferencePeakMultiplicity
        {
            // The settings indexer returns object, so each getter casts it to the declared
            // property type; the string default "3" is converted to the int 3.
            get { return (int)this["MaxReferencePeakMultiplicity"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("4")]
        [ApplicationScopedSetting]
        public int MinPeakMultiplicityForDoubleDispensation
        {
            get { return (int)this["MinPeakMultiplicityForDoubleDispensation"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("32")]
        [ApplicationScopedSetting]
        public int MaxNrOfOutOfPhaseAlleles
        {
            get { return (int)this["MaxNrOfOutOfPhaseAlleles"]; }
        }


        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("200")]
        [ApplicationScopedSetting]
        public int DispensationOrderLengthWarningLimit
        {
            get { return (int)this["DispensationOrderLengthWarningLimit"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("5")]
        [ApplicationScopedSetting]
        public int LongOutOfPhaseStretchLimit
        {
            get { return (int)this["LongOutOfPhaseStretchLimit"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        [ApplicationScopedSetting]
        public int NrOfUniqueDispensationInLongInDels
        {
            get { return (int)this["NrOfUniqueDispensationInLongInDels"]; }
        }


        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("2")]
        [ApplicationScopedSetting]
        public int InDelHomopolymerWarningLimit
        {
            get { return (int)this["InDelHomopolymerWarningLimit"]; }
        }

        /// <summary>
        /// The default is an XML-serialized array of seven doubles. The first six rise from 0.20 to
        /// 0.74, and the last entry is 150.
        /// </summary>
        [DefaultSettingValue(
        "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
        [ApplicationScopedSetting]
        public List<double> LowerPeakErrorToleranceCurves
        {
            get { return (List<double>)this["LowerPeakErrorToleranceCurves"]; }
        }

        /// <summary>
        /// This curve also has seven values, and its first three (0.20, 0.30, 0.45) match the lower
        /// curve. From the fourth entry on it stays flat at 0.42.
        /// </summary>
        [DefaultSettingValue(
        "<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        [ApplicationScopedSetting]
        public List<double> HigherPeakErrorToleranceCurves
        {
            get { return (List<double>)this["HigherPeakErrorToleranceCurves"]; }
        }



        /// <summary>
        /// Double settings are XML-serialized, so their defaults are written as a single double
        /// element rather than as a bare number.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>5</double>")]
        [ApplicationScopedSetting]
        public double SNPSignalToNoiseUncertainLimit
        {
            get { return (double)this["SNPSignalToNoiseUncertainLimit"]; }
        }

        /// <summary>
        /// In this pair, the uncertain limit (5) is larger than the fail limit (2).
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>2</double>")]
        [ApplicationScopedSetting]
        public double SNPSignalToNoiseFailLimit
        {
            get { return (double)this["SNPSignalToNoiseFailLimit"]; }
        }
        /// <summary>
        /// Here the order is reversed: the check limit (0.2) is smaller than the fail limit (0.4),
        /// so pairs cannot be assumed to share one ordering.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.2</double>")]
        [ApplicationScopedSetting]
        public double PatternDeviationCheckLimit
        {
            get { return (double)this["PatternDeviationCheckLimit"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.4</double>")]
        [ApplicationScopedSetting]
        public double PatternDeviationFailLimit
        {
            get { return (double)this["PatternDeviationFailLimit"]; }
        }



        /// <summary>
        /// Unlike the pattern pair, this check limit (0.8) is larger than the fail limit (0.65).
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.8</double>")]
        [ApplicationScopedSetting]
        public double NormalizationDeviationCheckLimit
        {
            get { return (double)this["NormalizationDeviationCheckLimit"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.65</double>")]
        [ApplicationScopedSetting]
        public double NormalizationDeviationFailLimit
        {
            get { return (double)this["NormalizationDeviationFailLimit"]; }
        }



        /// <summary>
        /// The uncertain limit (6.0) is larger than the fail limit (2.5).
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>6.0</double>")]
        [ApplicationScopedSetting]
        public double QDiffUncertainLimit
        {
            get { return (double)this["QDiffUncertainLimit"]; }
        }




        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>2.5</double>")]
        [ApplicationScopedSetting]
        public double QDiffFailLimit
        {
            get { return (double)this["QDiffFailLimit"]; }
        }


        /// <summary>
        /// As with the pattern pair, the uncertain limit (0.03) is smaller than the fail limit
        /// (0.1).
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.03</double>")]
        [ApplicationScopedSetting]
        public double QScoreUncertainLimit
        {
            get { return (double)this["QScoreUncertainLimit"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.1</double>")]
        [ApplicationScopedSetting]
        public double QScoreFailLimit
        {
            get { return (double)this["QScoreFailLimit"]; }
        }


        /// <summary>
        /// This setting is separate from the uncertain and fail signal-to-noise pair above, and its
        /// default of 1.25 lies below both of them.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>1.25</double>")]
        [ApplicationScopedSetting]
        public double SNPSignalToNoiseLimit
        {
            get { return (double)this["SNPSignalToNoiseLimit"]; }
        }

        /// <summary>
        /// No serialization attribute is given here, and the default text "False" is converted to
        /// the bool false.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation
        {
            get { return (bool)this["UseAlternativeHomopolymerFrequencyCalculation"]; }
        }

        [SettingsSerializeAs(SettingsSerializeAs.String)]
        [DefaultSettingValue("3")]
        [ApplicationScopedSetting]
        public int HomopolymerMultiplicity
        {
            get { return (int)this["HomopolymerMultiplicity"]; }
        }

        /// <summary>
        /// The default 0.5 is stored exactly as written, and the getter applies no scaling to it.
        /// </summary>
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        [DefaultSettingValue("<double>0.5</double>")]
        [ApplicationScopedSetting]
        public double InsufficientDataWarningPercentage
        {
            get { return (double)this["InsufficientDataWarningPercentage"]; }
        }

    }


}
