namespace PririRa.Analysis.AnalysisSteps.GTAnalysis
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    /// <summary>
    /// Application-scoped settings are read-only through ApplicationSettingsBase, so every property
    /// here has a getter only; values come from the application configuration file or fall back to
    /// the DefaultSettingValue strings.
    /// </summary>
    [SettingsGroupName("GTApplicationScopedParametersPyro4"), SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class GTApplicationScopedParametersPyro4 : ApplicationSettingsBase
    {
        /// <summary>
        /// String-serialized ints are parsed from the default text, so an override that is not a
        /// valid integer breaks the cast in the getter.
        /// </summary>
        [DefaultSettingValue("3"), ApplicationScopedSetting, SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MaxReferencePeakMultiplicity { get { return (int)this["MaxReferencePeakMultiplicity"]; } }

        [ApplicationScopedSetting(), DefaultSettingValue("4"), SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MinPeakMultiplicityForDoubleDispensation { get { return (int)this["MinPeakMultiplicityForDoubleDispensation"]; } }

        [DefaultSettingValue("32"), ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.String)]
        public int MaxNrOfOutOfPhaseAlleles { get { return (int)this["MaxNrOfOutOfPhaseAlleles"]; } }

        /// <summary>
        /// The attributes sit above the documentation comment, so the summary is not attached to
        /// the property by the compiler; keep this in mind when moving either.
        /// </summary>
        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("200")]
        /// <summary>
        /// This is the limit for the length of dispensation order which are considered as valid.
        /// these are the dispensation orders of length SelectedWellLength + DispensationOrderLengthWarningLimit.
        /// </summary>
        public int DispensationOrderLengthWarningLimit { get { return (int)this["DispensationOrderLengthWarningLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("5")]
        /// <summary>
        /// This is the limit for the number of cycles when an out of phase section is considered long (especially when genotyping).
        /// effects may vary but in genotyping, this will increase the possible number of dispensation orders considerably.
        /// </summary>
        public int LongOutOfPhaseStretchLimit { get { return (int)this["LongOutOfPhaseStretchLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("3")]
        /// <summary>
        /// In long inDel regions, we may try to compute all the possible dispensation orders, but that may take very long
        /// this is the threshold used to determine what points may be used to create possible dispensation orders.
        /// This approach will only be used when there are more dispensation orders than valid patterns (i.e., all the combinations
        /// are equal padding with the homopolymer length).
        /// </summary>
        public int NrOfUniqueDispensationInLongInDels { get { return (int)this["NrOfUniqueDispensationInLongInDels"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("2")]
        /// <summary>
        /// This is the limit for the computed deltas in the InDel Homopolymer problem. If more than this, the analysist will be warned.
        /// because it is very unlikely to have such a large homopolymer.
        /// </summary>
        public int InDelHomopolymerWarningLimit { get { return (int)this["InDelHomopolymerWarningLimit"]; } }

        /// <summary>
        /// The list relies on the Xml serializer: the default is an ArrayOfDouble document, so any
        /// override must keep that shape or the cast to List&lt;double&gt; will fail. Both curve
        /// lists hold seven entries, one per range; keep them the same length.
        /// </summary>
        [ApplicationScopedSetting(), DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.55</double><double>0.65</double><double>0.74</double><double>150</double></ArrayOfDouble>")]
        /// <summary>
        /// This list provides the lower bounds of allowed peak error ratio offsets in ascending order: 0-12, 13-24, 25-38, 39-50, 51-62, 63-72, 73-98. Above 99 uses the last value. These are given in the denominator (fraction of a cycle) of pyrograms.
        /// </summary>
        public List<double> LowerPeakErrorToleranceCurves { get { return (List<double>)this["LowerPeakErrorToleranceCurves"]; } }

        /// <summary>
        /// From the fourth entry on, the upper bound stays at 0.42 while the lower bound keeps
        /// rising, so the two curves do not grow together in the higher ranges.
        /// </summary>
        [ApplicationScopedSetting(), DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.20</double><double>0.30</double><double>0.45</double><double>0.42</double><double>0.42</double><double>0.42</double><double>0.42</double></ArrayOfDouble>")]
        /// <summary>
        /// This list provides the upper bounds of allowed peak error ratio offsets in ascending order: 0-12, 13-24, 25-38, 39-50, 51-62, 63-72, 73-98. Above 99 uses the last value. These are given in the numerator (fraction of a cycle) of pyrograms.
        /// </summary>
        public List<double> HigherPeakErrorToleranceCurves { get { return (List<double>)this["HigherPeakErrorToleranceCurves"]; } }

        /// <summary>
        /// The uncertain limit (5) lies above the fail limit (2), so a larger signal-to-noise ratio
        /// is better; keep uncertain above fail when changing either.
        /// </summary>
        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>5</double>")]
        public double SNPSignalToNoiseUncertainLimit { get { return (double)this["SNPSignalToNoiseUncertainLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>2</double>")]
        public double SNPSignalToNoiseFailLimit { get { return (double)this["SNPSignalToNoiseFailLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.2</double>")]
        public double PatternDeviationCheckLimit { get { return (double)this["PatternDeviationCheckLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.4</double>")]
        public double PatternDeviationFailLimit { get { return (double)this["PatternDeviationFailLimit"]; } }

        /// <summary>
        /// Here the check limit (0.8) lies above the fail limit (0.65), unlike the pattern
        /// deviation pair (0.2 check, 0.4 fail); the two pairs point in opposite directions.
        /// </summary>
        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.8</double>")]
        public double NormalizationDeviationCheckLimit { get { return (double)this["NormalizationDeviationCheckLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.65</double>")]
        public double NormalizationDeviationFailLimit { get { return (double)this["NormalizationDeviationFailLimit"]; } }

        /// <summary>
        /// As with signal-to-noise, the uncertain limit (6.0) lies above the fail limit (2.5).
        /// </summary>
        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>6.0</double>")]
        public double QDiffUncertainLimit { get { return (double)this["QDiffUncertainLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>2.5</double>")]
        public double QDiffFailLimit { get { return (double)this["QDiffFailLimit"]; } }

        /// <summary>
        /// The uncertain limit (0.03) lies below the fail limit (0.1), so a smaller value is
        /// better.
        /// </summary>
        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.03</double>")]
        public double QScoreUncertainLimit { get { return (double)this["QScoreUncertainLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.1</double>")]
        public double QScoreFailLimit { get { return (double)this["QScoreFailLimit"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>1.25</double>")]
        public double SNPSignalToNoiseLimit { get { return (double)this["SNPSignalToNoiseLimit"]; } }

        [ApplicationScopedSetting(), DefaultSettingValue("False")]
        public bool UseAlternativeHomopolymerFrequencyCalculation { get { return (bool)this["UseAlternativeHomopolymerFrequencyCalculation"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.String), DefaultSettingValue("3")]
        public int HomopolymerMultiplicity { get { return (int)this["HomopolymerMultiplicity"]; } }

        [ApplicationScopedSetting(), SettingsSerializeAs(SettingsSerializeAs.Xml), DefaultSettingValue("<double>0.5</double>")]
        public double InsufficientDataWarningPercentage { get { return (double)this["InsufficientDataWarningPercentage"]; } }

        /// <summary>
        /// Shared by every caller; the instance is created once and reused for the life of the
        /// process.
        /// </summary>
        private static object _syncObject = new object();
        private static GTApplicationScopedParametersPyro4 _value;
        public static GTApplicationScopedParametersPyro4 Value
        {
            get
            {
                // Double-checked locking: the first test skips the lock once the instance exists,
                // and the second test inside the lock stops two threads that both saw null from
                // each building an instance.
                if (_value == null)
                {
                    lock (_syncObject)
                        if (_value == null)
                        {
                            _value = new GTApplicationScopedParametersPyro4();
                        }
                }
                return _value;
            }
        }
    }
}
