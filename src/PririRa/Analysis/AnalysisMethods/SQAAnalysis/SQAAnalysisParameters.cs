using PririRa.Analysis;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
    ///<summary>
    ///This class defines the SQAAnalysisParameters-Class, which holds the parameters for the analysis of a single pyrogram.
    ///</summary>
    public class SQAAnalysisParameters : ISetSQAAnalysisMethodParameters, ISQAAnalysisMethodParameters
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SQAAnalysisParameters class.
        /// </summary>
        public SQAAnalysisParameters(ISQADefaultParameterProvider defaultParameters)
        {
            // WellNr stays at 0 until a caller sets it.
            RunName = string.Empty;
            // Every step's parameter set starts from the same default provider.
            MeasureBaseLineParameters = new MeasureBaseLineParameters(defaultParameters);
            PeakCharacterisationParameters = new PeakCharacterisationParameters(defaultParameters);
            AdjustPeaksParameters = new AdjustPeaksParameters(defaultParameters);
            CompensateAndClassifyParameters = new SQACompensateAndClassifyParameters(defaultParameters);
            CalculateQualityParameters = new SQACalculateQualityParameters(defaultParameters);
            PeakStatistics = defaultParameters.PeakStatistics;
        }
        #endregion

        #region Public Methods

        #region IAnalysisMethodParameters Members

        /// <summary>
        /// Name of the Run
        /// </summary>
        public string RunName { get; set; }

        /// <summary>
        /// The Wellnumber which is currently analyzed.
        /// </summary>
        public int WellNr { get; set; }

        #endregion

        /// <summary>
        /// Gets or sets the parameters for a MeasureBaseLineAnalysis.
        /// </summary>
        public MeasureBaseLineParameters MeasureBaseLineParameters { get; set; }

        /// <summary>
        /// Gets or sets the parameters for a PeakCharacterisationAnalysis
        /// </summary>
        public PeakCharacterisationParameters PeakCharacterisationParameters { get; set; }

        /// <summary>
        /// Gets or sets the parameters for a AdjustPeaksAnalysis
        /// </summary>
        public AdjustPeaksParameters AdjustPeaksParameters { get; set; }

        /// <summary>
        /// Gets or sets the parameters for a SQACompensateAndClassifyAnalysis.
        /// </summary>
        public SQACompensateAndClassifyParameters CompensateAndClassifyParameters { get; set; }

        /// <summary>
        /// Gets or sets the parameters for a SQACalculateQualityAnalysis.
        /// </summary>
        public SQACalculateQualityParameters CalculateQualityParameters { get; set; }

        /// <summary>
        /// Gets or sets the PeakStatistics.
        /// </summary>
        public bool PeakStatistics { get; set; }

        #endregion

        #region ISetSQAAnalysisMethodParameters members

        /// <summary>
        /// Sets the KnownDispensationFlags
        /// </summary>
        public int[] KnownDispensations
        {
            // These properties are write-only and write into the nested step parameter objects.
            // Assigning a new nested object afterwards drops the values set through them.
            set
            {
                // Both parameter sets receive the same array reference, so later changes to its
                // elements show up in both.
                CompensateAndClassifyParameters.KnownDispensations = value;
                CalculateQualityParameters.KnownDispensations = value;
            }
        }

        /// <summary>
        /// Sets the reduction factor of the A peak
        /// </summary>
        public double APeakReductionFactor
        {
            set
            {
                // Run also passes this factor to the peak statistics.
                AdjustPeaksParameters.Factor = value;
            }
        }

        /// <summary>
        /// Sets the flag, whether the plus-shift compensation should be active.
        /// </summary>
        public bool PlusShiftCompensationOn
        {
            set
            {
                CompensateAndClassifyParameters.PlusShiftCompOn = value;
            }
        }

        /// <summary>
        /// Sets the flag, whether the minus-shift compensation should be active.
        /// </summary>
        public bool MinusShiftCompensationOn
        {
            set
            {
                CompensateAndClassifyParameters.MinusShiftCompOn = value;
            }
        }

        /// <summary>
        /// Sets the flag, whether strict homopolymer scoring should be active.
        /// </summary>
        public bool StrictHomopolymerScoring
        {
            set
            {
                CalculateQualityParameters.StrictHomopolymerScoring = value;
            }
        }

        /// <summary>
        /// Sets the size of the rluCutoff quality window.
        /// </summary>
        public int QualityWindowSize
        {
            set
            {
                // Besides sizing the quality window, Run uses this value as the position whose
                // quality is handed to the peak statistics.
                CalculateQualityParameters.QualityWindowSize = value;
            }
        }

        /// <summary>
        /// Sets the rluCutoffLimits parameters
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            set
            {
                CalculateQualityParameters.RluCutoffLimits = value;
            }
        }

        #endregion
    }
}
