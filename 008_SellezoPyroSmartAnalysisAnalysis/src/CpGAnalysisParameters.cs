/*
 * Holds the settings for each step of a CpG analysis as one parameter object per step. The read
 * side hands whole step objects to the steps, and the write side routes single values into the
 * step objects that use them. The constructor fills most step objects from one shared set of
 * defaults. The write-only setters change whichever step object is held when they are called, so
 * replacing a step object through its property afterwards drops values set earlier; assign whole
 * step objects first, then single values. Run name and well number are kept here directly.
 */
namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis
{
    public class CpGAnalysisParameters : ISetCpGAnalysisMethodParameters, ICpGAnalysisMethodParameters
    {
        private bool m_peakStatistics;
        /// <summary>
        /// Starts as an empty string rather than null, so RunName returns a string even if it is
        /// never set.
        /// </summary>
        private string m_runName = string.Empty;
        private int m_wellNr;
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineParameters m_measureBaseLineParameters;
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationParameters m_peakCharacterisationParameters;
        /// <summary>
        /// Created by its own parameterless constructor in the field initializer, not from the
        /// defaults provider used for the other steps.
        /// </summary>
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence.ParseSequenceParameters m_parseSequenceParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence.ParseSequenceParameters();
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks.CpGDetermineUseOfPeaksParameters m_determineUseOfPeaksParameters;
        /// <summary>
        /// The constructor does not create this one, so it stays null until a value is assigned
        /// through CreateTheoreticalHistogramParameters.
        /// </summary>
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramParameters m_createTheoreticalHistogramParameters;
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffParameters m_computeScaleAndDropOffParameters;
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.CompensateTheoreticalHistogramParameters m_compensateTheoreticalHistogramParameters;
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation.MethylationCalculationParameters m_methylationCalculationParameters;
        private Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality.CpGCalculateQualityParameters m_calculateQualityParameters;

        public CpGAnalysisParameters()
        {
            // One defaults provider feeds every step object built here and the PeakStatistics
            // flag, so they all start from the same default set.
            CpGDefaultParameters defaultParameterProvider = new CpGDefaultParameters();
            m_measureBaseLineParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineParameters(defaultParameterProvider);
            m_peakCharacterisationParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationParameters(defaultParameterProvider);
            m_determineUseOfPeaksParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks.CpGDetermineUseOfPeaksParameters(defaultParameterProvider);
            m_computeScaleAndDropOffParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffParameters(defaultParameterProvider);
            m_compensateTheoreticalHistogramParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.CompensateTheoreticalHistogramParameters(defaultParameterProvider);
            m_calculateQualityParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality.CpGCalculateQualityParameters(defaultParameterProvider);
            m_methylationCalculationParameters = new Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation.MethylationCalculationParameters(defaultParameterProvider);
            m_peakStatistics = defaultParameterProvider.PeakStatistics;
        }

        /// <summary>
        /// Write-only; the value lands in the compensation step object held at the time of the
        /// call.
        /// </summary>
        public double[] NonSpecificSignalSubstraction
        {
            set => 
                m_compensateTheoreticalHistogramParameters.NonspecificSignalSubtraction = value;
        }

        /// <summary>
        /// Goes into the parse sequence step object, which the field initializer creates, so this
        /// setter works on a new instance without first assigning ParseSequenceParameters.
        /// </summary>
        public int[] AnalyzePolymorphismIndices
        {
            set => 
                m_parseSequenceParameters.AnalyzePolymorphismIndexes = value;
        }

        /// <summary>
        /// One value feeds three steps: it is stored as APeakAdjustmentFactor for compensation and
        /// methylation calculation, and as APeakReductionFactor for quality calculation. The three
        /// match only when set through this property and none of those step objects is replaced
        /// afterwards.
        /// </summary>
        public double APeakReductionFactor
        {
            set
            {
                m_compensateTheoreticalHistogramParameters.APeakAdjustmentFactor = value;
                m_methylationCalculationParameters.APeakAdjustmentFactor = value;
                m_calculateQualityParameters.APeakReductionFactor = value;
            }
        }

        /// <summary>
        /// Getter and setter expose the held object itself, so callers that change the returned
        /// object change what the analysis will use.
        /// </summary>
        public Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram.CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters
        {
            get => 
                m_compensateTheoreticalHistogramParameters;
            set => 
                m_compensateTheoreticalHistogramParameters = value;
        }

        /// <summary>
        /// This setter and the BisulfiteConversionControlLimits, RLUCutOffLimits, pattern
        /// stringency, Ignore... and SaveIgnoredWarnings setters all write into the quality step
        /// object, so their values are lost if CalculateQualityParameters is replaced later.
        /// </summary>
        public Sellezo.PyroSmart.Utils.StringencyValue NormalizationDeviationStringencyLevel
        {
            set => 
                m_calculateQualityParameters.NormalizationDeviationStringencyLevel = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram.CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters
        {
            get => 
                m_createTheoreticalHistogramParameters;
            set => 
                m_createTheoreticalHistogramParameters = value;
        }

        public Sellezo.PyroSmart.Utils.ValuePair<double, double> BisulfiteConversionControlLimits
        {
            set => 
                m_calculateQualityParameters.BisulfiteConversionControlLimits = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.CalculateQuality.CpGCalculateQualityParameters CalculateQualityParameters
        {
            get => 
                m_calculateQualityParameters;
            set => 
                m_calculateQualityParameters = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.MethylationCalculation.MethylationCalculationParameters MethylationCalculationParameters
        {
            get => 
                m_methylationCalculationParameters;
            set => 
                m_methylationCalculationParameters = value;
        }

        public bool IgnoreWidePeaks
        {
            set => 
                m_calculateQualityParameters.IgnoreWidePeaks = value;
        }

        public Sellezo.PyroSmart.Utils.ValuePair<double, double> RLUCutOffLimits
        {
            set => 
                m_calculateQualityParameters.RluCutoffLimits = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff.ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters
        {
            get => 
                m_computeScaleAndDropOffParameters;
            set => 
                m_computeScaleAndDropOffParameters = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks.CpGDetermineUseOfPeaksParameters DetermineUseOfPeaksParameters
        {
            get => 
                m_determineUseOfPeaksParameters;
            set => 
                m_determineUseOfPeaksParameters = value;
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            set => 
                m_calculateQualityParameters.IgnoreLowSignalToNoiseRatio = value;
        }

        public Sellezo.PyroSmart.Utils.StringencyValue PatternDeviationStringencyLevel
        {
            set => 
                m_calculateQualityParameters.PatternDeviationStringencyLevel = value;
        }

        public bool IgnorePossibleDispensationErrors
        {
            set => 
                m_calculateQualityParameters.IgnorePossibleDispensationErrors = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine.MeasureBaseLineParameters MeasureBaseLineParameters
        {
            get => 
                m_measureBaseLineParameters;
            set => 
                m_measureBaseLineParameters = value;
        }

        /// <summary>
        /// The three user-defined flag arrays (bisulfite controls, quality peaks, scale peaks) go
        /// into the peak-selection step object held when they are set.
        /// </summary>
        public bool[] UserDefinedBisulfiteControls
        {
            set => 
                m_determineUseOfPeaksParameters.UserDefinedBisulfiteControls = value;
        }

        public bool IgnoreInitialBaselineDrift
        {
            set => 
                m_calculateQualityParameters.IgnoreInitialBaselineDrift = value;
        }

        public bool IgnoreHighPreSequencingSignal
        {
            set => 
                m_calculateQualityParameters.IgnoreHighPreSequencingSignal = value;
        }

        public bool SaveIgnoredWarnings
        {
            set => 
                m_calculateQualityParameters.SaveIgnoredWarnings = value;
        }

        /// <summary>
        /// Starts from the defaults provider's value and, unlike most settings here, is stored on
        /// this object rather than in a step object.
        /// </summary>
        public bool PeakStatistics
        {
            get => 
                m_peakStatistics;
            set => 
                m_peakStatistics = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation.PeakCharacterisationParameters PeakCharacterisationParameters
        {
            get => 
                m_peakCharacterisationParameters;
            set => 
                m_peakCharacterisationParameters = value;
        }

        public Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence.ParseSequenceParameters ParseSequenceParameters
        {
            get => 
                m_parseSequenceParameters;
            set => 
                m_parseSequenceParameters = value;
        }

        public bool[] UserDefinedQualityPeaks
        {
            set => 
                m_determineUseOfPeaksParameters.UserDefinedQualityPeaks = value;
        }

        public string RunName
        {
            get => 
                m_runName;
            set => 
                m_runName = value;
        }

        public bool[] UserDefinedScalePeaks
        {
            set => 
                m_determineUseOfPeaksParameters.UserDefinedScalePeaks = value;
        }

        /// <summary>
        /// Stored as given; no range check is made on the well number.
        /// </summary>
        public int WellNr
        {
            get => 
                m_wellNr;
            set => 
                m_wellNr = value;
        }
    }
}
