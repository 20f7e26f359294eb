/*
 * Gathers the parameter sets that each step of a methylation analysis reads, plus run-level values
 * such as run name, well number and the peak statistics switch. The constructor builds the step
 * parameter objects from one shared default provider, so a new instance starts from the provider's
 * defaults. Write-only properties then take user settings and copy each one into the step object
 * that uses it, in one case into two step objects at once. Settings therefore have to be applied
 * after any step object is replaced, or they end up on the object that was thrown away.
 */
using PririRa.Analysis.AnalysisSteps.ParseSequence;
using PririRa.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.MethylationCalculation;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.MethylationAnalysis
{
    public class MethAnalysisParameters : ISetMethAnalysisMethodParameters, IMethAnalysisMethodParameters
    {
        /// <summary>
        /// Every step parameter object except CreateTheoreticalHistogramParameters is created here;
        /// that one is not assigned in this constructor. ParseSequenceParameters is the only one
        /// built without the default provider.
        /// </summary>
        public MethAnalysisParameters(IMethDefaultParameterProvider defaultParameters)
        {
            // RunName starts as an empty string rather than null; WellNr is not assigned and so
            // starts at zero.
            RunName = string.Empty;

            this.ParseSequenceParameters = new ParseSequenceParameters();

            this.MeasureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
            this.PeakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
            this.DetermineUseOfPeaksParameters = new MethDetermineUseOfPeaksParameters(defaultParameters);
            this.ComputeScaleAndDropOffParameters = new ComputeScaleAndDropOffParameters(defaultParameters);
            this.CompensateTheoreticalHistogramParameters = new CompensateTheoreticalHistogramParameters(defaultParameters);
            this.MethylationCalculationParameters = new MethylationCalculationParameters(defaultParameters);
            this.CalculateQualityParameters = new MethCalculateQualityParameters(defaultParameters);

            // The bool is copied once, so later changes in the provider do not reach this
            // instance; the setter can override it.
            this.PeakStatistics = defaultParameters.PeakStatistics;

        }

        #region properties

        #region analysis settings

        public bool PeakStatistics
        {
            get;
            set;
        }

        #endregion analysis settings

        #region step Parameters

        /// <summary>
        /// Each step object can be replaced. The write-only setters below write into whichever
        /// object is held at the time of the call, so replacing a step object afterwards loses the
        /// values set earlier.
        /// </summary>
        public MeasureBaseLineParameters MeasureBaseLineParameters { get; set; }
        public PeakCharacterisationParameters PeakCharacterisationParameters { get; set; }
        public ParseSequenceParameters ParseSequenceParameters { get; set; }
        public MethDetermineUseOfPeaksParameters DetermineUseOfPeaksParameters { get; set; }
        public CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters { get; set; }
        public ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters { get; set; }
        public CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters { get; set; }
        public MethylationCalculationParameters MethylationCalculationParameters { get; set; }
        public MethCalculateQualityParameters CalculateQualityParameters { get; set; }

        #endregion step Parameters

        #region queued analysis settings

        public string RunName
        {
            get;
            set;
        }

        public int WellNr
        {
            get;
            set;
        }
        #endregion queued analysis settings
#endregion

        #region IAnalysisMethodParameters Members

        /// <summary>
        /// Sets the bisulfite conversion control limits. only for MethylationAnalysisParameters.
        /// </summary>
        /// <value>The bisulfite conversion control limits.</value>
        public ValuePair<double, double> BisulfiteConversionControlLimits { set { this.CalculateQualityParameters.BisulfiteConversionControlLimits = value; } }

        /// <summary>
        /// Write-only: the array goes to the peak-usage step and can be read back only through
        /// DetermineUseOfPeaksParameters.
        /// </summary>
        public bool[] UserDefinedBisulfiteControls
        { set { this.DetermineUseOfPeaksParameters.UserDefinedBisulfiteControls = value; } }

        /// <summary>
        /// Forwards to AnalyzePolymorphismIndexes on the sequence parsing parameters.
        /// </summary>
        public int[] AnalyzePolymorphismIndices { set { this.ParseSequenceParameters.AnalyzePolymorphismIndexes = value; } }
        /// <summary>
        /// One value feeds two steps: the histogram compensation as APeakAdjustmentFactor and the
        /// quality calculation as APeakReductionFactor. Setting it here keeps both steps in
        /// agreement, which setting only one of the step objects directly would not.
        /// </summary>
        public double APeakReductionFactor { set { this.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor = value; this.CalculateQualityParameters.APeakReductionFactor = value; } }
        public bool[] UserDefinedQualityPeaks { set { this.DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = value; } }
        public bool[] UserDefinedScalePeaks { set { this.DetermineUseOfPeaksParameters.UserDefinedScalePeaks = value; } }
        /// <summary>
        /// These switches, like the RLU limits and stringency levels below, are stored only on the
        /// quality calculation parameters.
        /// </summary>
        public bool SaveIgnoredWarnings { set { this.CalculateQualityParameters.SaveIgnoredWarnings = value; } }
        public bool IgnoreHighPreSequencingSignal { set { this.CalculateQualityParameters.IgnoreHighPreSequencingSignal = value; } }
        public bool IgnoreInitialBaselineDrift { set { this.CalculateQualityParameters.IgnoreInitialBaselineDrift = value; } }
        public bool IgnoreLowSignalToNoiseRatio { set { this.CalculateQualityParameters.IgnoreLowSignalToNoiseRatio = value; } }
        public bool IgnorePossibleDispensationErrors { set { this.CalculateQualityParameters.IgnorePossibleDispensationErrors = value; } }
        public bool IgnoreWidePeaks { set { this.CalculateQualityParameters.IgnoreWidePeaks = value; } }
        public ValuePair<double, double> RLUCutOffLimits { set { this.CalculateQualityParameters.RluCutoffLimits = value; } }
        public StringencyValue NormalizationDeviationStringencyLevel { set { this.CalculateQualityParameters.NormalizationDeviationStringencyLevel = value; } }
        public StringencyValue PatternDeviationStringencyLevel { set { this.CalculateQualityParameters.PatternDeviationStringencyLevel = value; } }
        /// <summary>
        /// Forwarded to NonspecificSignalSubtraction on the histogram compensation parameters.
        /// </summary>
        public double[] NonSpecificSignalSubstraction { set { CompensateTheoreticalHistogramParameters.NonspecificSignalSubtraction = value; } }

        #endregion
    }}
