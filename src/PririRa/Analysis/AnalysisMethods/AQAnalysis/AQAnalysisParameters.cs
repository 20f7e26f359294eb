/*
 * Holds the settings for one AQ analysis run as a set of step parameter objects, one per analysis
 * step, plus a run name, a well number and a peak-statistics flag. The constructor builds every
 * step object except the theoretical-histogram one from a single default-parameter provider.
 * Callers then either swap whole step objects through the read-write properties or use the
 * write-only interface members, which push single values into the step object held at that moment.
 * Because of that, replacing a step object after forwarding values to it drops those values, so
 * whole objects should be set before the single values.
 */
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Utils;


namespace PririRa.Analysis.AnalysisMethods.AQAnalysis
{
    ///<summary>
    /// Stores paramters for use in AQ Analysis. Follows a composite pattern
    /// with a parameters class for each analysis step.
    ///</summary>
    public class AQAnalysisParameters : ISetAQAnalysisMethodParameters, IAQAnalysisMethodParameters

    {
        #region Fields
        /// <summary>
        /// Starts as an empty string from the constructor; wellNr is never set there, so it starts
        /// at 0.
        /// </summary>
        private string runName;
        private int wellNr;
        private MeasureBaseLineParameters measureBaseLineParameters;
        private PeakCharacterisationParameters peakCharacterisationParameters;
        private ParseSequenceParameters parseSequenceParameters;
        private DetermineUseOfPeaksParameters determineUseOfPeaksParameters;
        /// <summary>
        /// The constructor does not create this object, so it stays null until the
        /// CreateTheoreticalHistogramParameters setter assigns one.
        /// </summary>
        private CreateTheoreticalHistogramParameters createTheoreticalHistogramParameters;
        private ComputeScaleAndDropOffParameters computeScaleAndDropOffParameters;
        private CompensateTheoreticalHistogramParameters compensateTheoreticalHistogramParameters;
        private FrequencyCalculationParameters frequencyCalculationParameters;
        private AQCalculateQualityParameters aqCalculateQualityParameters;
        private bool peakStatistics;
        #endregion

        #region Constructors
        /// <summary>
        /// The provider must also implement IPeakCharacterisationDefaultParameterProvider and
        /// IAQCalculateQualityDefaultParameterProvider, because the explicit casts below throw
        /// InvalidCastException at construction if it does not; the other step objects take the
        /// provider as it is.
        /// </summary>
        public AQAnalysisParameters(IAQDefaultParameterProvider defaultParameters)
        {
            this.runName = string.Empty;
            // Unlike its siblings this step object gets no defaults from the provider; its
            // polymorphism indexes arrive only through AnalyzePolymorphismIndices.
            this.parseSequenceParameters = new ParseSequenceParameters();
            this.measureBaseLineParameters = new MeasureBaseLineParameters( defaultParameters );
            this.peakCharacterisationParameters = new PeakCharacterisationParameters( (IPeakCharacterisationDefaultParameterProvider)defaultParameters );
            this.determineUseOfPeaksParameters = new DetermineUseOfPeaksParameters( defaultParameters );
            this.computeScaleAndDropOffParameters = new ComputeScaleAndDropOffParameters( defaultParameters );
            this.compensateTheoreticalHistogramParameters = new CompensateTheoreticalHistogramParameters(defaultParameters);
            this.aqCalculateQualityParameters = new AQCalculateQualityParameters( (IAQCalculateQualityDefaultParameterProvider)defaultParameters );
            this.frequencyCalculationParameters = new FrequencyCalculationParameters( defaultParameters );
            // Copied once at construction; later changes to the provider do not reach this flag.
            this.PeakStatistics = defaultParameters.PeakStatistics;
        }
        #endregion

        #region Properties
        /// <summary>
        /// None of the step-object setters check for null; storing null here makes any later
        /// forwarding member that writes into this object throw NullReferenceException.
        /// </summary>
        public MeasureBaseLineParameters MeasureBaseLineParameters
        {
            get
            {
                return measureBaseLineParameters;
            }
            set
            {
                measureBaseLineParameters = value;
            }
        }
        public PeakCharacterisationParameters PeakCharacterisationParameters
        {
            get
            {
                return peakCharacterisationParameters;
            }
            set
            {
                peakCharacterisationParameters = value;
            }
        }
        public ParseSequenceParameters ParseSequenceParameters
        {
            get
            {
                return parseSequenceParameters;
            }
            set
            {
                parseSequenceParameters = value;
            }
        }
        public DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters
        {
            get
            {
                return determineUseOfPeaksParameters;
            }
            set
            {
                determineUseOfPeaksParameters = value;
            }
        }
        /// <summary>
        /// Returns null until a value is assigned, since the constructor leaves the backing field
        /// unset.
        /// </summary>
        public CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters
        {
            get
            {
                return createTheoreticalHistogramParameters;
            }
            set
            {
                createTheoreticalHistogramParameters = value;
            }
        }
        public ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters
        {
            get
            {
                return computeScaleAndDropOffParameters;
            }
            set
            {
                computeScaleAndDropOffParameters = value;
            }
        }
        public CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters
        {
            get
            {
                return compensateTheoreticalHistogramParameters;
            }
            set
            {
                compensateTheoreticalHistogramParameters = value;
            }
        }
        public FrequencyCalculationParameters FrequencyCalculationParameters
        {
            get
            {
                return frequencyCalculationParameters;
            }
            set
            {
                frequencyCalculationParameters = value;
            }
        }
        public AQCalculateQualityParameters AQCalculateQualityParameters
        {
            get
            {
                return aqCalculateQualityParameters;
            }
            set
            {
                aqCalculateQualityParameters = value;
            }
        }
        /// <summary>
        /// Only stored here; no member of this class passes it on to a step object.
        /// </summary>
        public bool PeakStatistics
        {
            get
            {
                return peakStatistics;
            }
            set
            {
                peakStatistics = value;
            }
        }
        public string RunName
        {
            get
            {
                return runName;
            }
            set
            {
                runName = value;
            }
        }

        /// <summary>
        /// Holds 0 unless a caller assigns a well number.
        /// </summary>
        public int WellNr
        {
            get
            {
                return wellNr;
            }
            set
            {
                wellNr = value;
            }
        }

        #endregion

        #region ISetAQAnalysisMethodParameters Members

        /// <summary>
        /// The members in this region have setters only, so a value written here is read back
        /// through the matching step object's property, not through this class.
        /// </summary>
        public int[] AnalyzePolymorphismIndices
        {
            set {
                // Stored on the parse-sequence step under the name AnalyzePolymorphismIndexes.
                parseSequenceParameters.AnalyzePolymorphismIndexes = value;
            }
        }

        /// <summary>
        /// One value goes to two steps so they stay consistent. For example, writing 0.9 sets
        /// APeakAdjustmentFactor on the compensation step and APeakReductionFactor on the quality
        /// step both to 0.9.
        /// </summary>
        public double APeakReductionFactor
        {
            set
            {
                // If the compensation step object is replaced after this write, only the quality
                // step keeps the value, and the two steps disagree.
                compensateTheoreticalHistogramParameters.APeakAdjustmentFactor = value;
                aqCalculateQualityParameters.APeakReductionFactor = value;
            }
        }

        /// <summary>
        /// Goes to the peak-usage step; UserDefinedScalePeaks below writes that step's separate
        /// scale-peak flags.
        /// </summary>
        public bool[] UserDefinedQualityPeaks
        {
            set
            {
                this.determineUseOfPeaksParameters.UserDefinedQualityPeaks = value;
            }
        }

        public bool[] UserDefinedScalePeaks
        {
            set
            {
                this.determineUseOfPeaksParameters.UserDefinedScalePeaks = value;
            }
        }

        public bool SaveIgnoredWarnings
        {
            set
            {
                // This and the Ignore flags that follow are all stored on the quality-calculation
                // step object held at the time of the write.
                this.aqCalculateQualityParameters.SaveIgnoredWarnings = value;
            }
        }

        public bool IgnoreHighPreSequencingSignal
        {
            set
            {
                this.aqCalculateQualityParameters.IgnoreHighPreSequencingSignal = value;
            }
        }

        public bool IgnoreInitialBaselineDrift
        {
            set
            {
                this.aqCalculateQualityParameters.IgnoreInitialBaselineDrift = value;
            }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            set
            {
                this.aqCalculateQualityParameters.IgnoreLowSignalToNoiseRatio = value;
            }
        }

        public bool IgnorePossibleDispensationErrors
        {
            set
            {
                this.aqCalculateQualityParameters.IgnorePossibleDispensationErrors = value;
            }
        }

        public bool IgnoreWidePeaks
        {
            set
            {
                this.aqCalculateQualityParameters.IgnoreWidePeaks = value;
            }
        }

        /// <summary>
        /// The lower and upper limits are passed together as one pair and are not checked here.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            set
            {
                this.aqCalculateQualityParameters.RluCutoffLimits = value;
            }
        }

        public StringencyValue NormalizationDeviationStringencyLevel
        {
            set
            {
                // Both stringency settings go to the quality step, each under the same property
                // name as in this class.
                this.aqCalculateQualityParameters.NormalizationDeviationStringencyLevel = value;
            }
        }

        public StringencyValue PatternDeviationStringencyLevel
        {
            set
            {
                this.aqCalculateQualityParameters.PatternDeviationStringencyLevel = value;
            }
        }

        /// <summary>
        /// Forwarded to the compensation step as NonspecificSignalSubtraction; the array itself is
        /// passed on, so later changes to its elements by the caller are visible through that step
        /// object.
        /// </summary>
        public double[] NonSpecificSignalSubstraction
        {
            set
            {
                this.compensateTheoreticalHistogramParameters.NonspecificSignalSubtraction  = value;
            }
        }

        #endregion
    }

}
