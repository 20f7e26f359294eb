/*
 * Holds the AQ analysis settings and runs the AQ analysis as a chain of steps.
 * AQAnalysisParameters builds each step's parameter object from one shared defaults instance. Its
 * write-only properties copy a single user setting into one or more of those step objects.
 * AQAnalysisMethod.Run checks the runtime types of its arguments and then calls the steps in a
 * fixed order. Each step's output is stored on the result object, and a later step runs only when
 * every result it reads is non-null. A PyroSmartException is recorded on the result through
 * HandleAnalysisException, and the partly filled result is still returned.
 */
using System;
using System.Reflection;

using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;

using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Exceptions;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
    /// <summary>
    /// Keeps one parameter object per analysis step, plus the run name and well number that peak
    /// statistics needs. Run reads the step objects through IAQAnalysisMethodParameters, and the
    /// setters below write into them.
    /// </summary>
    public class AQAnalysisParameters : ISetAQAnalysisMethodParameters
    {
        public AQAnalysisParameters()
        {
            // A single defaults instance feeds every step constructor below, so all the steps
            // start from the same baseline values.
            AQDefaultParameters defaultParameters = new AQDefaultParameters();

            m_measureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
            m_peakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
            m_determineUseOfPeaksParameters = new DetermineUseOfPeaksParameters(defaultParameters);
            m_computeScaleAndDropOffParameters = new ComputeScaleAndDropOffParameters(defaultParameters);
            m_compensateTheoreticalHistogramParameters = new CompensateTheoreticalHistogramParameters(defaultParameters);
            m_aqCalculateQualityParameters = new AQCalculateQualityParameters(defaultParameters);
            m_snpCalculateQualityParameters = new SNPCalculateQualityParameters(defaultParameters);
            m_frequencyCalculationParameters = new FrequencyCalculationParameters(defaultParameters);

            // Run reads this flag twice: to clear the user-defined quality peaks, and to decide
            // whether peak statistics run at the end.
            m_peakStatistics = defaultParameters.PeakStatistics;
        }

        #region IAQAnalysisMethodParameters Members

        public MeasureBaseLineParameters MeasureBaseLineParameters
        {
            get { return m_measureBaseLineParameters; }
            set { m_measureBaseLineParameters = value; }
        }

        public PeakCharacterisationParameters PeakCharacterisationParameters
        {
            get { return m_peakCharacterisationParameters; }
            set { m_peakCharacterisationParameters = value; }
        }

        public ParseSequenceParameters ParseSequenceParameters
        {
            get { return m_parseSequenceParameters; }
            set { m_parseSequenceParameters = value; }
        }

        public DetermineUseOfPeaksParameters DetermineUseOfPeaksParameters
        {
            get { return m_determineUseOfPeaksParameters; }
            set { m_determineUseOfPeaksParameters = value; }
        }

        /// <summary>
        /// The backing field is never assigned in this class, so this stays null until a caller
        /// sets it.
        /// </summary>
        public CreateTheoreticalHistogramParameters CreateTheoreticalHistogramParameters
        {
            get { return m_createTheoreticalHistogramParameters; }
            set { m_createTheoreticalHistogramParameters = value; }
        }

        public ComputeScaleAndDropOffParameters ComputeScaleAndDropOffParameters
        {
            get { return m_computeScaleAndDropOffParameters; }
            set { m_computeScaleAndDropOffParameters = value; }
        }

        public CompensateTheoreticalHistogramParameters CompensateTheoreticalHistogramParameters
        {
            get { return m_compensateTheoreticalHistogramParameters; }
            set { m_compensateTheoreticalHistogramParameters = value; }
        }

        public FrequencyCalculationParameters FrequencyCalculationParameters
        {
            get { return m_frequencyCalculationParameters; }
            set { m_frequencyCalculationParameters = value; }
        }

        public AQCalculateQualityParameters AQCalculateQualityParameters
        {
            get { return m_aqCalculateQualityParameters; }
            set { m_aqCalculateQualityParameters = value; }
        }

        public SNPCalculateQualityParameters SNPCalculateQualityParameters
        {
            get { return m_snpCalculateQualityParameters; }
            set { m_snpCalculateQualityParameters = value; }
        }

        public bool PeakStatistics
        {
            get { return m_peakStatistics; }
            set { m_peakStatistics = value; }
        }

        public string RunName
        {
            get { return m_runName; }
            set { m_runName = value; }
        }

        public int WellNr
        {
            get { return m_wellNr; }
            set { m_wellNr = value; }
        }

        #endregion
        #region ISetVariablePositionAnalysisMethodParameters Members

        /// <summary>
        /// The write-only setters in this region write into whichever step object is held at the
        /// time of the call. If a step object is replaced afterwards through its full property, the
        /// values written earlier are lost, so replace step objects first.
        /// </summary>
        public int[] AnalyzePolymorphismIndices
        {
            set { m_parseSequenceParameters.AnalyzePolymorphismIndexes = value; }
        }

        /// <summary>
        /// One factor goes to three step objects under two different member names, which keeps
        /// compensation, frequency calculation and quality checking consistent. Run later reads it
        /// back from the compensation parameters for peak statistics.
        /// </summary>
        public double APeakReductionFactor
        {
            set
            {
                m_compensateTheoreticalHistogramParameters.APeakAdjustmentFactor = value;
                m_frequencyCalculationParameters.APeakAdjustmentFactor = value;
                m_aqCalculateQualityParameters.APeakReductionFactor = value;
            }
        }

        /// <summary>
        /// Run sets this back to null when PeakStatistics is true, so a value set here has no
        /// effect in that mode.
        /// </summary>
        public bool[] UserDefinedQualityPeaks
        {
            set { m_determineUseOfPeaksParameters.UserDefinedQualityPeaks = value; }
        }

        /// <summary>
        /// Goes to the determine-use-of-peaks step. Its ScalePeaks output then feeds scale and
        /// drop-off computation.
        /// </summary>
        public bool[] UserDefinedScalePeaks
        {
            set { m_determineUseOfPeaksParameters.UserDefinedScalePeaks = value; }
        }

        /// <summary>
        /// This and the Ignore flags below change only the AQ quality parameters. The SNP quality
        /// parameters, which are also passed to the quality step, keep their defaults.
        /// </summary>
        public bool SaveIgnoredWarnings
        {
            set { m_aqCalculateQualityParameters.SaveIgnoredWarnings = value; }
        }

        public bool IgnoreHighPreSequencingSignal
        {
            set { m_aqCalculateQualityParameters.IgnoreHighPreSequencingSignal = value; }
        }

        public bool IgnoreInitialBaselineDrift
        {
            set { m_aqCalculateQualityParameters.IgnoreInitialBaselineDrift = value; }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            set { m_aqCalculateQualityParameters.IgnoreLowSignalToNoiseRatio = value; }
        }

        public bool IgnorePossibleDispensationErrors
        {
            set { m_aqCalculateQualityParameters.IgnorePossibleDispensationErrors = value; }
        }

        public bool IgnoreWidePeaks
        {
            set { m_aqCalculateQualityParameters.IgnoreWidePeaks = value; }
        }

        /// <summary>
        /// The pair is stored as given. Its two values are not checked or ordered here.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            set { m_aqCalculateQualityParameters.RluCutoffLimits = value; }
        }

        /// <summary>
        /// Both stringency levels go only to the AQ quality step, the same as the Ignore flags.
        /// </summary>
        public StringencyValue NormalizationDeviationStringencyLevel
        {
            set { m_aqCalculateQualityParameters.NormalizationDeviationStringencyLevel = value; }
        }

        public StringencyValue PatternDeviationStringencyLevel
        {
            set { m_aqCalculateQualityParameters.PatternDeviationStringencyLevel = value; }
        }

        /// <summary>
        /// Goes to the compensation step's NonspecificSignalSubtraction, which runs before scaling
        /// and frequency calculation.
        /// </summary>
        public double[] NonSpecificSignalSubstraction
        {
            set { m_compensateTheoreticalHistogramParameters.NonspecificSignalSubtraction = value; }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Defaults to 0 and, like the run name, is used only when Run builds
        /// PeakStatisticsParameters.
        /// </summary>
        private int m_wellNr;

        /// <summary>
        /// Starts as an empty string rather than null, so peak statistics always gets a non-null
        /// name.
        /// </summary>
        private string m_runName = String.Empty;

        MeasureBaseLineParameters m_measureBaseLineParameters;

        PeakCharacterisationParameters m_peakCharacterisationParameters;

        DetermineUseOfPeaksParameters m_determineUseOfPeaksParameters;

        /// <summary>
        /// Not set by the constructor and not built from the defaults.
        /// </summary>
        CreateTheoreticalHistogramParameters m_createTheoreticalHistogramParameters;

        ComputeScaleAndDropOffParameters m_computeScaleAndDropOffParameters;

        CompensateTheoreticalHistogramParameters m_compensateTheoreticalHistogramParameters;

        FrequencyCalculationParameters m_frequencyCalculationParameters;

        AQCalculateQualityParameters m_aqCalculateQualityParameters;

        SNPCalculateQualityParameters m_snpCalculateQualityParameters;

        /// <summary>
        /// Built with its parameterless constructor rather than from the defaults. This also means
        /// AnalyzePolymorphismIndices has an object to write into from the start.
        /// </summary>
        ParseSequenceParameters m_parseSequenceParameters = new ParseSequenceParameters();

        bool m_peakStatistics;

        #endregion
    }

    /// <summary>
    /// Runs the AQ analysis pipeline. It relies on the base class for the name, version, assembly
    /// version checks and exception recording.
    /// </summary>
    public class AQAnalysisMethod : BaseAnalysisMethod, IAnalysisMethod
    {
        /// <summary>
        /// The name and version come from the executing assembly. Five dependent assemblies are
        /// then registered with the method's own Version, and VerifyAssemblyVersions checks the
        /// referenced assemblies against them.
        /// </summary>
        public AQAnalysisMethod()
        {
            m_name = Assembly.GetExecutingAssembly().GetName().Name;
            m_version = Assembly.GetExecutingAssembly().GetName().Version;
            m_requiredAssemblyVersions.Add("PyroSmartAnalysis", Version);
            m_requiredAssemblyVersions.Add("InitialAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("GeneralAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("VariablePositionAnalysisSteps", Version);
            m_requiredAssemblyVersions.Add("AQAnalysisSteps", Version);
        }

        #region IAnalysisMethod Members

        /// <summary>
        /// Returns a new instance on every call, so changes a caller makes to one set of defaults
        /// do not affect another.
        /// </summary>
        public ISetAQAnalysisMethodParameters GetDefaultParameters() => new AQAnalysisParameters();

        /// <summary>
        /// Returns null when any of the four input arrays is empty. It throws when an argument has
        /// the wrong runtime type. Otherwise it returns the result it was given, filled with each
        /// step output that could be computed.
        /// </summary>
        public IAnalysisMethodResult Run(IAnalysisMethodInData analysisMethodInData, IAnalysisMethodParameters analysisMethodParameters, IAnalysisMethodResult analysisMethodResult)
        {
            // These checks are outside the try block, so a type mismatch reaches the caller as an
            // exception instead of being recorded on the result.
            if (!(analysisMethodResult is AQAnalysisMethodResult))
            {
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodResult.GetType().ToString() + ") in AQ analysis method");
            }
            if (!(analysisMethodInData is ITheoreticalDataProvider))
            {
                throw new PyroSmartAnalysisException("Wrong in data type (" + analysisMethodInData.GetType().ToString() + ") in AQ analysis method");
            }
            if (!(analysisMethodParameters is IAQAnalysisMethodParameters))
            {
                throw new PyroSmartAnalysisException("Wrong parameter type (" + analysisMethodParameters.GetType().ToString() + ") in AQ analysis method");
            }

            var result = (AQAnalysisMethodResult)analysisMethodResult;
            var theoreticalDataProvider = (ITheoreticalDataProvider)analysisMethodInData;
            var parameters = (IAQAnalysisMethodParameters)analysisMethodParameters;
            // Name and version are stamped before the try block, so they are present even when a
            // step fails. They are also set on the passed-in object when Run returns null.
            result.AnalysisMethodVersion = Version;
            result.AnalysisMethodName = Name;
            try
            {
                // Inside the try block, any PyroSmartException raised by the version check is
                // caught below and recorded instead of being thrown.
                VerifyAssemblyVersions(Assembly.GetExecutingAssembly().GetReferencedAssemblies());
                // All four inputs need at least one element. For example, an empty Intensities
                // array skips every step and sends Run to the null return.
                if (analysisMethodInData.DispMoments.Length > 0 && analysisMethodInData.DispOrder.Length > 0 && analysisMethodInData.Intensities.Length > 0 && analysisMethodInData.TimeStamps.Length > 0)
                {
                    if (parameters.PeakStatistics)
                    {
                        // This changes the caller's parameter object. The cleared selection stays
                        // cleared after Run returns.
                        parameters.DetermineUseOfPeaksParameters.UserDefinedQualityPeaks = null;
                    }
                    var parseSequenceInData = new ParseSequenceInData(theoreticalDataProvider);
                    // Each result is stored straight away, so steps that finished before an
                    // exception stay on the returned result.
                    result.ParseSequenceAnalysisResult = ParseSequenceAnalysis.Calculate(parseSequenceInData, parameters.ParseSequenceParameters);
                    if (result.ParseSequenceAnalysisResult != null)
                    {
                        CreateTheoreticalHistogramInData createTheoreticalHistogramInData = new CreateTheoreticalHistogramInData(analysisMethodInData, result.ParseSequenceAnalysisResult.ParsedS2A);
                        result.CreateTheoreticalHistogramResult = CreateAQTheoreticalHistogramAnalysis.Calculate(createTheoreticalHistogramInData, parameters.CreateTheoreticalHistogramParameters);
                    }
                    // Baseline measurement does not depend on sequence parsing, so it runs even
                    // when the parse result is null.
                    var measureBaseLineInData = new MeasureBaseLineInData(analysisMethodInData);
                    result.MeasureBaseLineAnalysisResult = MeasureBaseLineAnalysis.Calculate(measureBaseLineInData, parameters.MeasureBaseLineParameters);
                    if (result.MeasureBaseLineAnalysisResult != null)
                    {
                        var peakCharacterisationInData = new PeakCharacterisationInData(analysisMethodInData, result.MeasureBaseLineAnalysisResult);
                        result.PeakCharacterisationAnalysisResult = PeakCharacterisationAnalysis.Calculate(peakCharacterisationInData, parameters.PeakCharacterisationParameters);
                    }
                    if (result.CreateTheoreticalHistogramResult != null && result.PeakCharacterisationAnalysisResult != null)
                    {
                        // Selecting peaks compares the uncompensated theoretical histogram with
                        // the measured peaks, so it needs both branches above to have succeeded.
                        var determineUseOfPeaksInData = new DetermineUseOfPeaksInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram, result.PeakCharacterisationAnalysisResult);
                        result.DetermineUseOfPeaksResult = DetermineUseOfPeaksAnalysis.Calculate(determineUseOfPeaksInData, parameters.DetermineUseOfPeaksParameters);
                    }
                    if (result.CreateTheoreticalHistogramResult != null)
                    {
                        // Compensation depends only on the theoretical histogram. It runs even
                        // when peak characterisation or peak selection produced nothing.
                        var compensateTheoreticalHistogramInData = new CompensateTheoreticalHistogramInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram);
                        result.CompensateTheoreticalHistogramResult = CompensateTheoreticalHistogramAnalysis.Calculate(compensateTheoreticalHistogramInData, parameters.CompensateTheoreticalHistogramParameters);
                    }
                    if (result.CompensateTheoreticalHistogramResult != null && result.PeakCharacterisationAnalysisResult != null && result.DetermineUseOfPeaksResult != null)
                    {
                        // Scaling combines the compensated histogram, the measured peaks and the
                        // scale peaks chosen two steps earlier.
                        var computeScaleAndDropOffInData = new ComputeScaleAndDropOffInData(result.CompensateTheoreticalHistogramResult.CompensatedTheoreticalHistogram, result.PeakCharacterisationAnalysisResult, result.DetermineUseOfPeaksResult.ScalePeaks);
                        result.ComputeScaleAndDropOffResult = ComputeScaleAndDropOffAnalysis.Calculate(computeScaleAndDropOffInData, parameters.ComputeScaleAndDropOffParameters);
                    }
                    if (result.ComputeScaleAndDropOffResult != null && result.PeakCharacterisationAnalysisResult != null)
                    {
                        // The histogram passed on here is the one carried inside the scale and
                        // drop-off result, not the compensation result directly.
                        var frequencyCalculationInData = new FrequencyCalculationInData(result.ComputeScaleAndDropOffResult.CompensatedTheoreticalHistogram, result.PeakCharacterisationAnalysisResult);
                        result.FrequencyCalculationResult = FrequencyCalculationAnalysis.Calculate(frequencyCalculationInData, parameters.FrequencyCalculationParameters);
                    }
                    if (result.FrequencyCalculationResult != null && result.MeasureBaseLineAnalysisResult != null && result.PeakCharacterisationAnalysisResult != null && result.ComputeScaleAndDropOffResult != null && result.DetermineUseOfPeaksResult != null)
                    {
                        // The quality step gets the raw input plus the histogram from the
                        // frequency result and four earlier results. It receives both the AQ and
                        // the SNP quality parameter sets.
                        var calculateQualityInData = new AQCalculateQualityInData(analysisMethodInData, result.FrequencyCalculationResult.TheoreticalHistogram, result.MeasureBaseLineAnalysisResult, result.PeakCharacterisationAnalysisResult, result.ComputeScaleAndDropOffResult, result.DetermineUseOfPeaksResult);
                        result.CalculateQualityResult = AQCalculateQualityAnalysis.Calculate(calculateQualityInData, parameters.AQCalculateQualityParameters, parameters.SNPCalculateQualityParameters);
                    }
                    // Peak statistics use the uncompensated histogram and the total quality at
                    // this point. The call's return value is not stored on the result. The A-peak
                    // factor is read from the compensation parameters, where APeakReductionFactor
                    // wrote it.
                    if (parameters.PeakStatistics && result.PeakCharacterisationAnalysisResult != null && result.CreateTheoreticalHistogramResult != null)
                    {
                        var peakStatisticsInData = new PeakStatisticsInData(result.CreateTheoreticalHistogramResult.TheoreticalHistogram, result.GetTotalQuality(), result.PeakCharacterisationAnalysisResult);
                        PeakStatisticsAnalysis.Calculate(peakStatisticsInData, new PeakStatisticsParameters(parameters.RunName, parameters.WellNr, parameters.CompensateTheoreticalHistogramParameters.APeakAdjustmentFactor));
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (PyroSmartException e)
            {
                HandleAnalysisException(result, e);
            }
            return result;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base class Version.
        /// </summary>
        System.Version IAnalysisMethod.Version
        {
            get { return base.Version; }
        }

        #endregion
    }
}
