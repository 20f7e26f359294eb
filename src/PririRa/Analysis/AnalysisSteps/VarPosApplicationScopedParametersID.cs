using System.Collections.Generic;
using System.Configuration;
using PririRa.Utils;
using static KeyVerification.IntegrityGuard;

namespace PririRa.Analysis.AnalysisSteps
{
    [SettingsProvider(typeof(LocalFileSettingsProvider))]
    [SettingsGroupName("VarPosApplicationScopedParametersID")]
    public partial class VarPosApplicationScopedParametersID : ApplicationSettingsBase
    {
        /// <summary>
        /// The static constructor runs before the first access to Value, so the lock object always
        /// exists by the time Value needs it.
        /// </summary>
        static VarPosApplicationScopedParametersID()
        {
            synKey = new object();
        }

        private static VarPosApplicationScopedParametersID  instance;

        private static object synKey;
        
        public static VarPosApplicationScopedParametersID Value
        {
            get
            {
                // Once the instance exists, readers return it here without taking the lock.
                if (null == instance)
                {
                    System.Threading.Monitor.Enter(synKey);
                    
                    // Checked again under the lock because another thread may have created the
                    // instance between the first check and entering the lock. Without this second
                    // check, a racing thread would build a second instance and overwrite the
                    // first.
                    if (null == instance)
                    {
                        try
                        {
                            instance = new VarPosApplicationScopedParametersID();
                        }
                        finally
                        {
                            // Exit sits in finally so that a constructor that throws still
                            // releases the lock, and a later call can try again.
                            System.Threading.Monitor.Exit(synKey);
                        }
                    }
                    else
                    {
                        System.Threading.Monitor.Exit(synKey);
                    }
                }
                
                return instance;
            }
        }

        #region QualityPeakAnalysis 
		#region (ApplicationScoped) MaxPeakHeightForQualityPeaks 
        /// Maximum peak height that the quality peaks in the selected ROI may have. (PeakResultObjectXmlExtractor.PeakHeight)
        /// Default: 5
		[DefaultSettingValue("5")]
		
        [ApplicationScopedSetting]
		public int MaxPeakHeightForQualityPeaks 
		{
			// Application-scoped settings have no setter because LocalFileSettingsProvider does
			// not write them back. Values come from the application configuration or fall back to
			// the DefaultSettingValue. The indexer returns object, so the cast throws if the
			// stored value is not an int. ApplicationSettingsBase throws
			// SettingsPropertyNotFoundException if the looked-up name is not a property of this
			// class.
			get { return (int)this[ReadString(1450)]; } 
		}
		#endregion
        #endregion
        #region SNRPeakDetection 
		#region (ApplicationScoped) MaxPeakHeight 
        /// Maximum peak height of the peak injections (PeakResultObjectXmlExtractor.PeakHeight)
        /// Default: 3.0
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>3.0</double>")]
		
        [ApplicationScopedSetting]
		public double MaxPeakHeight 
		{
			// Serialized as XML, so a value in the configuration file must be written in
			// XmlSerializer form, such as <double>3.0</double>, like the default.
			get { return (double)this[ReadString(1510)]; } 
		}
		#endregion
		#region (ApplicationScoped) AnalyzableTemplateSNLimit 
        /// [DEPRECATED]: Signal to noise limit for the analyzable template peaks (Signal to noise ratio must be greater than this value) (PeakResultObjectXmlExtractor.SN)
        /// Default: 2.5
		[DefaultSettingValue("<double>2.5</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double AnalyzableTemplateSNLimit 
		{
			get { return (double)this[ReadString(1540)]; } 
		}
		#endregion
		#region (ApplicationScoped) PeakDetectionLimit 
        /// Limit that is used when the peaks are detected from the raw data. (LookBackPeakDetector.PeakMeasuredHeightLimit)
        /// Default: 0.3
		[DefaultSettingValue("<double>0.3</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double PeakDetectionLimit 
		{
			get { return (double)this[ReadString(1594)]; } 
		}
		#endregion
        #endregion
        #region PolymorphismSpfCheckLimit 
		#region (ApplicationScoped) PolymorphismSpfCheckLimit 
        /// Limit for the factor that describes how many times a polymorphism peak that belongs to a SPF is the peak value of the secondary peak in the region. If this factor is over this value, a check is performed to see if the polymorphism peak is a SPF. (PolymorphismObject.Score)
        /// Default: 1
		[DefaultSettingValue("<double>1.0</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double PolymorphismSpfCheckLimit 
		{
			// The defaults keep this check limit (1.0) below PolymorphismSpfFailLimit (1.5), so a
			// score of 1.2 reaches the check but not the fail limit.
			get { return (double)this[ReadString(1634)]; } 
		}
		#endregion
        #endregion
        #region PolymorphismSpfFailLimit 
		#region (ApplicationScoped) PolymorphismSpfFailLimit 
        /// Limit for the factor that describes how many times a polymorphism peak that belongs to a SPF is the peak value of the secondary peak in the region, if this value is overstepped then the assay fails. (PolymorphismObject.Score)
        /// Default: 1.5
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>1.5</double>")]
		
        [ApplicationScopedSetting]
		public double PolymorphismSpfFailLimit 
		{
			get { return (double)this[ReadString(1688)]; } 
		}
		#endregion
        #endregion
        #region SurroundingSpfInDelFactor 
		#region (ApplicationScoped) SurroundingSpfInDelFactor 
        /// Factor when the maximum minimum difference should be treated as an InDel (SpfObject.MaximumMinimumDifference)
        /// Default: 1
		[DefaultSettingValue("<double>1.0</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double SurroundingSpfInDelFactor 
		{
			get { return (double)this[ReadString(1740)]; } 
		}
		#endregion
        #endregion
        #region SurroundingSpfCheckLimit 
		#region (ApplicationScoped) SurroundingSpfCheckLimit 
        /// Maximum difference between surrounding SPFs for PCR-SAFE bias detection (warning) (SpfObject.DistanceSuspicious)
        /// Default: 1
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>1.0</double>")]
		
        [ApplicationScopedSetting]
		public double SurroundingSpfCheckLimit 
		{
			// The defaults keep this check limit (1.0) below SurroundingSpfFailLimit (1.5).
			get { return (double)this[ReadString(1794)]; } 
		}
		#endregion
        #endregion
        #region SurroundingSpfFailLimit 
		#region (ApplicationScoped) SurroundingSpfFailLimit 
        /// Fail limit for surrounding spf, if the distance is higher than this, the analysis fails (SpfObject.DistanceSuspicious)
        /// Default: 1.5
		[DefaultSettingValue("<double>1.5</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double SurroundingSpfFailLimit 
		{
			get { return (double)this[ReadString(1846)]; } 
		}
		#endregion
        #endregion
        #region SurroundingScoreInDelFactor 
		#region (ApplicationScoped) SurroundingScoreInDelFactor 
        /// Factor for deciding if the SPF is an indel. Should be treated as an indel if the maximum minimum difference is bigger than Score times the input. (SpfObject.MaximumMinimumDifference)
        /// Default: 1
		[DefaultSettingValue("<double>1.0</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double SurroundingScoreInDelFactor 
		{
			get { return (double)this[ReadString(1896)]; } 
		}
		#endregion
        #endregion
        #region SurroundingScoreCheckLimit 
		#region (ApplicationScoped) SurroundingScoreCheckLimit 
        /// Maximum difference between template scores in the surrounding SPFs for PCR-SAFE bias detection (warning) (SpfObject.ScoreSuspicious)
        /// Default: 0.04
		[DefaultSettingValue("<double>0.04</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double SurroundingScoreCheckLimit 
		{
			// The defaults keep this check limit (0.04) below SurroundingScoreFailLimit (0.06), so
			// a score difference of 0.05 reaches the check but not the fail limit.
			get { return (double)this[ReadString(1954)]; } 
		}
		#endregion
		#region (ApplicationScoped) SurroundingScoreFailLimit 
        /// Fail limit for surrounding spf score suspicious, if the score difference is higher than this, the analysis fails (SpfObject.ScoreSuspicious)
        /// Default: 0.06
		[DefaultSettingValue("<double>0.06</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double SurroundingScoreFailLimit 
		{
			get { return (double)this[ReadString(2010)]; } 
		}
		#endregion
        #endregion
        #region NrOfReferencePeaksCheckLimit 
		#region (ApplicationScoped) NrOfReferencePeaksCheckLimit 
        /// Limit in percentage from the total number of reference peaks that may do not match (Result.AnalysisObjects.RegionObject.ReferencePeakPatternScore)
        /// Default: 4
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>4</double>")]
		
        [ApplicationScopedSetting]
		public double NrOfReferencePeaksCheckLimit 
		{
			get { return (double)this[ReadString(2064)]; } 
		}
		#endregion
        #endregion
        #region NrOfReferencePeaksFailLimit 
		#region (ApplicationScoped) NrOfReferencePeaksFailLimit 
        /// Limit in percentage from the total number of reference peaks that may do not match after normalization (if this is overstepped the analysis fails) (Result.AnalysisObjects.RegionObject.ReferencePeakPatternScore)
        /// Default: 1
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>1</double>")]
		
        [ApplicationScopedSetting]
		public double NrOfReferencePeaksFailLimit 
		{
			get { return (double)this[ReadString(2124)]; } 
		}
		#endregion
        #endregion
        #region ReferencePeakPatternCheckLimit 
		#region (ApplicationScoped) ReferencePeakPatternCheckLimit 
        /// Maximum difference between the template and the signal strengths in check of the reference peak Pattern (Result.AnalysisObjects.RegionObject.ReferencePeakPatternScore)
        /// Default: 0.03
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.03</double>")]
		
        [ApplicationScopedSetting]
		public double ReferencePeakPatternCheckLimit 
		{
			// The defaults keep this check limit (0.03) below ReferencePeakPatternFailLimit
			// (0.10).
			get { return (double)this[ReadString(2182)]; } 
		}
		#endregion
        #endregion
        #region ReferencePeakPatternFailLimit 
		#region (ApplicationScoped) ReferencePeakPatternFailLimit 
        /// Limit for the reference peak pattern statistics check (if overstepped the analysis fails) (Result.AnalysisObjects.RegionObject.ReferencePeakPatternScore)
        /// Default: 0.10
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.10</double>")]
		
        [ApplicationScopedSetting]
		public double ReferencePeakPatternFailLimit 
		{
			get { return (double)this[ReadString(2246)]; } 
		}
		#endregion
        #endregion
        #region NumberOfSpfPercentageForOverallWarning 
		#region (ApplicationScoped) NumberOfSpfPercentageForOverallWarning 
        /// Limit in percentage from the total number of alignable SPF that have to be exceeded in order to set the overall warning error
        /// Default: 0.1
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		[DefaultSettingValue("<double>0.1</double>")]
		
        [ApplicationScopedSetting]
		public double NumberOfSpfPercentageForOverallWarning 
		{
			get { return (double)this[ReadString(2308)]; } 
		}
		#endregion
		#region (ApplicationScoped) NumberOfSpfForOverallWarning 
        /// Limit that determines the number (percentage) of not converted spfs that has to be exceeded in order to set the overall warning error
        /// Default: 4
		[DefaultSettingValue("<double>4</double>")]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
        [ApplicationScopedSetting]
		public double NumberOfSpfForOverallWarning 
		{
			get { return (double)this[ReadString(2388)]; } 
		}
		#endregion
        #endregion
        #region GenotypingStringencyFactors 
		#region (ApplicationScoped) GenotypingStringencyFactors 
        /// Stringency factors for QPAS.
        /// Default: 0.9, 1.0, 1.1
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
		[DefaultSettingValue(@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>0.9</double><double>1.0</double><double>1.1</double></ArrayOfDouble>")]
        [ApplicationScopedSetting]
		public List<double>  GenotypingStringencyFactors 
		{
			// The configured value must use the ArrayOfDouble XML form shown in the default. The
			// default holds three factors with 1.0 in the middle.
			get { return (List<double> )this[ReadString(2448)]; } 
		}
		#endregion
        #endregion
        #region NormalizationStringencyFactors 
		#region (ApplicationScoped) NormalizationStringencyFactors 
        /// Stringency factors for normalization
        /// Default: 0.9, 1.0, 1.1
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		
		[ApplicationScopedSetting]
		[DefaultSettingValue(@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>0.9</double><double>1.0</double><double>1.1</double></ArrayOfDouble>")]
		public List<double>  NormalizationStringencyFactors 
		{
			get { return (List<double> )this[ReadString(2506)]; } 
		}
		#endregion
        #endregion
        #region PatternStringencyFactors 
		#region (ApplicationScoped) PatternStringencyFactors 
        /// Default: 1.2, 1.0, 0.8
		[DefaultSettingValue(@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>1.2</double><double>1.0</double><double>0.8</double></ArrayOfDouble>")]
		
        [ApplicationScopedSetting]
		[SettingsSerializeAs(SettingsSerializeAs.Xml)]
		public List<double>  PatternStringencyFactors 
		{
			// This default runs in the opposite direction to the genotyping and normalization
			// factors: 1.2, 1.0, 0.8 rather than 0.9, 1.0, 1.1.
			get { return (List<double> )this[ReadString(2570)]; } 
		}
		#endregion
        #endregion
        #region GenotypeQualityStringencyLevel 
		#region (ApplicationScoped) GenotypeQualityStringencyLevel 
        /// Indicates the chosen GenotypeQualityStringencyLevel value used in genotyping.
        /// Default: Normal
		[DefaultSettingValue("Normal")]
		
        [ApplicationScopedSetting]
		public StringencyValue GenotypeQualityStringencyLevel 
		{
			// Not marked for XML, so the value is converted from its string form. The configured
			// text must name a StringencyValue member, as "Normal" does in the default.
			get { return (StringencyValue)this[ReadString(2622)]; } 
		}
		#endregion
        #endregion
        #region NormalizationDeviationStringencyLevel 
		#region (ApplicationScoped) NormalizationDeviationStringencyLevel 
        /// Indicates the chosen NormalizationStringencyLevel value used in genotyping.
        /// Default: Normal
		[DefaultSettingValue("Normal")]
		
        [ApplicationScopedSetting]
		public StringencyValue NormalizationDeviationStringencyLevel 
		{
			// Same rule as GenotypeQualityStringencyLevel: the configured text must name a
			// StringencyValue member.
			get { return (StringencyValue)this[ReadString(2700)]; } 
		}
		#endregion
        #endregion
        #region PatternDeviationStringencyLevel 
		#region (ApplicationScoped) PatternDeviationStringencyLevel 
        /// Indicates the chosen PatternStringencyLevel value used in genotyping.
        /// Default: Normal
		[DefaultSettingValue("Normal")]
		
        [ApplicationScopedSetting]
		public StringencyValue PatternDeviationStringencyLevel 
		{
			get { return (StringencyValue)this[ReadString(2778)]; } 
		}
		#endregion
        #endregion
        #region MinimumNumberOfPeaksInWindow 
		#region (ApplicationScoped) MinimumNumberOfPeaksInWindow 
        /// Minimum number of quality peaks in the window
        /// Default: 3
		[DefaultSettingValue("3")]
		
        [ApplicationScopedSetting]
		public int MinimumNumberOfPeaksInWindow 
		{
			// Stored as a plain string, so the configured value must parse as a whole number, like
			// the default "3".
			get { return (int)this[ReadString(2844)]; } 
		}
		#endregion
        #endregion
        #region NrOfIncludedQualityPeaksAfterVariableRegion 
		#region (ApplicationScoped) NrOfIncludedQualityPeaksAfterVariableRegion 
        /// Number of included quality peaks after the last variable region.
        /// Default: 3
		[DefaultSettingValue("3")]
		
        [ApplicationScopedSetting]
		public int NrOfIncludedQualityPeaksAfterVariableRegion 
		{
			get { return (int)this[ReadString(2904)]; } 
		}
		#endregion
        #endregion
        #region CompressionCurves 
		#region (ApplicationScoped) CompressionCurves 
        /// Peak compression curve definition as set of nodes (x after compression, gap size)
        /// Default: 0.0, 1.0, 1.93, 2.79, 3.58, 4.3, 860
		[DefaultSettingValue(@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>0.0</double><double>1.0</double><double>1.93</double><double>2.79</double><double>3.58</double><double>4.3</double><double>860</double></ArrayOfDouble>")]
		
        [ApplicationScopedSetting]
		public List<double>  CompressionCurves 
		{
			get { return (List<double> )this[ReadString(2994)]; } 
		}
		#endregion
        #endregion
        #region MultiShotAdjustmentFactors 
		#region (ApplicationScoped) MultiShotAdjustmentFactors 
        /// Stores the multi-shot adjustment factors.
        /// Default: 1, 1, 1, 1, 1
		[DefaultSettingValue(@"<ArrayOfDouble xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><double>1</double><double>1</double><double>1</double><double>1</double><double>1</double></ArrayOfDouble>")]
		
        [ApplicationScopedSetting]
		public List<double>  MultiShotAdjustmentFactors 
		{
			get { return (List<double> )this[ReadString(3032)]; } 
		}
		#endregion
        #endregion

        /// <summary>
        /// Public and parameterless. An instance created here is separate from the one returned by
        /// Value and reads the configuration on its own.
        /// </summary>
        public VarPosApplicationScopedParametersID()
        {
        }
    }
}
