using System.Configuration;
using System.Threading;

namespace PririRa.Analysis.AnalysisSteps {
    [SettingsGroupName("VarPosApplicationScopedParametersPyro4v4")]
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    public class VarPosApplicationScopedParametersPyro4v4 : ApplicationSettingsBase {
        private static VarPosApplicationScopedParametersPyro4v4 _value;
        
        private static object _syncObject = new object();
        
        public VarPosApplicationScopedParametersPyro4v4() {
        }
        
        public static VarPosApplicationScopedParametersPyro4v4 Value {
            get {
                if ((VarPosApplicationScopedParametersPyro4v4._value == null))
                {
                    object syncObject = VarPosApplicationScopedParametersPyro4v4._syncObject;
                    Monitor.Enter(syncObject);
                    try
                    {
                        if ((VarPosApplicationScopedParametersPyro4v4._value == null))
                        {
                            VarPosApplicationScopedParametersPyro4v4._value = new VarPosApplicationScopedParametersPyro4v4();
                        }
                    }
                    finally
                    {
                        Monitor.Exit(syncObject);
                    }
                }
                return VarPosApplicationScopedParametersPyro4v4._value;
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("5")]
        public int MaxPeakHeightForQualityPeaks {
            get {
                return ((int)(this["MaxPeakHeightForQualityPeaks"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>3.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double MaxPeakHeight {
            get {
                return ((double)(this["MaxPeakHeight"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double AnalyzableTemplateSNLimit {
            get {
                return ((double)(this["AnalyzableTemplateSNLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.3</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PeakDetectionLimit {
            get {
                return ((double)(this["PeakDetectionLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PolymorphismSpfCheckLimit {
            get {
                return ((double)(this["PolymorphismSpfCheckLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double PolymorphismSpfFailLimit {
            get {
                return ((double)(this["PolymorphismSpfFailLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingSpfInDelFactor {
            get {
                return ((double)(this["SurroundingSpfInDelFactor"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingSpfCheckLimit {
            get {
                return ((double)(this["SurroundingSpfCheckLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1.5</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingSpfFailLimit {
            get {
                return ((double)(this["SurroundingSpfFailLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1.0</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingScoreInDelFactor {
            get {
                return ((double)(this["SurroundingScoreInDelFactor"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.04</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingScoreCheckLimit {
            get {
                return ((double)(this["SurroundingScoreCheckLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.06</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double SurroundingScoreFailLimit {
            get {
                return ((double)(this["SurroundingScoreFailLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>4</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NrOfReferencePeaksCheckLimit {
            get {
                return ((double)(this["NrOfReferencePeaksCheckLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>1</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NrOfReferencePeaksFailLimit {
            get {
                return ((double)(this["NrOfReferencePeaksFailLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.03</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double ReferencePeakPatternCheckLimit {
            get {
                return ((double)(this["ReferencePeakPatternCheckLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.10</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double ReferencePeakPatternFailLimit {
            get {
                return ((double)(this["ReferencePeakPatternFailLimit"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>0.1</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NumberOfSpfPercentageForOverallWarning {
            get {
                return ((double)(this["NumberOfSpfPercentageForOverallWarning"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<double>4</double>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public double NumberOfSpfForOverallWarning {
            get {
                return ((double)(this["NumberOfSpfForOverallWarning"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance" +
            "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</doub" +
            "le><double>1.1</double></ArrayOfDouble>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public System.Collections.Generic.List<double> GenotypingStringencyFactors {
            get {
                return ((System.Collections.Generic.List<double>)(this["GenotypingStringencyFactors"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance" +
            "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.9</double><double>1.0</doub" +
            "le><double>1.1</double></ArrayOfDouble>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public System.Collections.Generic.List<double> NormalizationStringencyFactors {
            get {
                return ((System.Collections.Generic.List<double>)(this["NormalizationStringencyFactors"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance" +
            "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.2</double><double>1.0</doub" +
            "le><double>0.8</double></ArrayOfDouble>")]
        [SettingsSerializeAs(SettingsSerializeAs.Xml)]
        public System.Collections.Generic.List<double> PatternStringencyFactors {
            get {
                return ((System.Collections.Generic.List<double>)(this["PatternStringencyFactors"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("Normal")]
        public PririRa.Utils.StringencyValue GenotypeQualityStringencyLevel {
            get {
                return ((PririRa.Utils.StringencyValue)(this["GenotypeQualityStringencyLevel"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("Normal")]
        public PririRa.Utils.StringencyValue NormalizationDeviationStringencyLevel {
            get {
                return ((PririRa.Utils.StringencyValue)(this["NormalizationDeviationStringencyLevel"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("Normal")]
        public PririRa.Utils.StringencyValue PatternDeviationStringencyLevel {
            get {
                return ((PririRa.Utils.StringencyValue)(this["PatternDeviationStringencyLevel"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("3")]
        public int MinimumNumberOfPeaksInWindow {
            get {
                return ((int)(this["MinimumNumberOfPeaksInWindow"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("3")]
        public int NrOfIncludedQualityPeaksAfterVariableRegion {
            get {
                return ((int)(this["NrOfIncludedQualityPeaksAfterVariableRegion"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance" +
            "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.0</double><double>1.0</doub" +
            "le><double>1.98</double><double>2.88</double><double>3.76</double><double>4.56</double>" +
            "<double>825</double></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> CompressionCurves {
            get {
                return ((System.Collections.Generic.List<double>)(this["CompressionCurves"]));
            }
        }
        
        [ApplicationScopedSetting()]
        [DefaultSettingValue("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance" +
            "\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.03</double><double>1.06</do" +
            "uble><double>1</double><double>1</double><double>1</double></ArrayOfDouble>")]
        public System.Collections.Generic.List<double> MultiShotAdjustmentFactors {
            get {
                return ((System.Collections.Generic.List<double>)(this["MultiShotAdjustmentFactors"]));
            }
        }
    }
}
