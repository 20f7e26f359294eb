/*
 * Exposes the analysis defaults for the Q24 setup to the analysis steps through one object that
 * satisfies all eight default-parameter provider interfaces. Each property is a read-only
 * pass-through to the Value of one of several static parameter holders: the initial-steps set, the
 * SQA set, the general set, the user-scoped analysis-specific set, and the SQA method set. No
 * value is cached or computed here, so each read returns whatever the holder's Value currently
 * holds. The only derived results are the ValuePair limits, which join a check limit and a fail
 * limit into a new pair.
 */
using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using System.Windows.Forms;


namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
    /// <summary>
    /// Holds no fields and no state of its own. Every getter reaches through a static Value on each
    /// call, so instances are interchangeable and any step can be handed this object as whichever
    /// provider interface it asks for.
    /// </summary>
    public class SQADefaultParametersQ24 :
        IPeakCharacterisationDefaultParameterProvider,
        IAdjustPeaksDefaultParameterProvider,
        ISQADefaultParameterProvider,
        IMeasureBaseLineDefaultParameterProvider,
        ICalculateQualityDefaultParameterProvider,
        IPeakStatisticsDefaultParameterProvider,
        ISQACompensateAndClassifyDefaultParameterProvider,
        ISQACalculateQualityDefaultParameterProvider
    {
        #region InitialAnalysisParameters
        /// <summary>
        /// The properties in this region read from the initial-steps parameter holder. Because the
        /// getter goes to Value on each call, a change to that holder shows up on the next read
        /// with no need to rebuild this object.
        /// </summary>
        public int DefaultIntervalLength
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.DefaultIntervalLength; }
        }

        /// <summary>
        /// StartMoment and StopMoment are returned exactly as stored. Nothing here checks that one
        /// lies before the other, so any step that uses them as a range depends on the stored
        /// values being ordered.
        /// </summary>
        public int StartMoment
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.StartMoment; }
        }

        public int StopMoment
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.StopMoment; }
        }

        public int BaselineDriftInterpolationRange
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.BaselineDriftInterpolationRange; }
        }

        public int IntegrationInterval
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.IntegrationInterval; }
        }

        public double SignalToNoiseLimit
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.SignalToNoiseLimit; }
        }

        public double EndFactor
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.EndFactor; }
        }

        /// <summary>
        /// Only the first element of the stored AdjustPeakNucleotide is returned as a char, and any
        /// later characters are dropped. For example, a stored "AC" yields 'A'. An empty stored
        /// value makes the [0] index throw before any char is returned.
        /// </summary>
        public char AdjustPeakNucleotide
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.AdjustPeakNucleotide[0]; }
        }

        public double AdjustPeakFactor
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.AdjustPeakFactor; }
        }

        public int AdjustPeakCompensationLevel
        {
            get { return InitialStepsApplicationScopedParametersQ24.Value.AdjustPeakCompensationLevel; }
        }

        #endregion

        #region SQA-AnalysisParameters

        /// <summary>
        /// From here through InsufficientDataWarningPercentage, the values come from the SQA
        /// parameter holder. The one exception is NrOfInsufficientDataDispensations.
        /// </summary>
        public int PlusShiftCompLevel
        {
            get { return SQAApplicationScopedParametersQ24.Value.PlusShiftCompLevel; }
        }

        public int MinusShiftCompLevel
        {
            get { return SQAApplicationScopedParametersQ24.Value.MinusShiftCompLevel; }
        }

        public int NrOfUsedDisps
        {
            get { return SQAApplicationScopedParametersQ24.Value.NrOfUsedDisps; }
        }

        /// <summary>
        /// The three On flags (plus shift, minus shift and restart) are separate booleans from
        /// their levels and percentage bounds. A consumer gets the level or bound even when the
        /// matching flag is false, so it must test the flag itself.
        /// </summary>
        public bool PlusShiftCompOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.PlusShiftCompOn; }
        }

        public bool MinusShiftCompOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.MinusShiftCompOn; }
        }

        public bool RestartCompOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.RestartCompOn; }
        }

        public bool ReAnalyzeWithKnownBases
        {
            get { return SQAApplicationScopedParametersQ24.Value.ReAnalyzeWithKnownBases; }
        }

        public int MinusShiftMultiplicity
        {
            get { return SQAApplicationScopedParametersQ24.Value.MinusShiftMultiplicity; }
        }

        public double ShiftPeakLimit
        {
            get { return SQAApplicationScopedParametersQ24.Value.ShiftPeakLimit; }
        }

        /// <summary>
        /// Each min/max shift or restart percentage is exposed as its own property and is not
        /// paired into a ValuePair. Nothing here enforces that a Min value is at most its Max
        /// value.
        /// </summary>
        public double MaxMinusShiftPercentage
        {
            get { return SQAApplicationScopedParametersQ24.Value.MaxMinusShiftPercentage; }
        }

        public double MinMinusShiftPercentage
        {
            get { return SQAApplicationScopedParametersQ24.Value.MinMinusShiftPercentage; }
        }

        public double MaxPlusShiftPercentage
        {
            get { return SQAApplicationScopedParametersQ24.Value.MaxPlusShiftPercentage; }
        }

        public double MinPlusShiftPercentage
        {
            get { return SQAApplicationScopedParametersQ24.Value.MinPlusShiftPercentage; }
        }

        public double MaxRestartPercentage
        {
            get { return SQAApplicationScopedParametersQ24.Value.MaxRestartPercentage; }
        }

        public double BlankWeight
        {
            get { return SQAApplicationScopedParametersQ24.Value.BlankWeight; }
        }

        public double OnePeakLimit
        {
            get { return SQAApplicationScopedParametersQ24.Value.OnePeakLimit; }
        }

        public int WindowStep
        {
            get { return SQAApplicationScopedParametersQ24.Value.WindowStep; }
        }

        public int HighPeakFactor
        {
            get { return SQAApplicationScopedParametersQ24.Value.HighPeakFactor; }
        }

        public int GroupingWindowSize
        {
            get { return SQAApplicationScopedParametersQ24.Value.GroupingWindowSize; }
        }

        public int MaxPeakMult
        {
            get { return SQAApplicationScopedParametersQ24.Value.MaxPeakMult; }
        }

        public int NrOfDispsFirstInterval
        {
            get { return SQAApplicationScopedParametersQ24.Value.NrOfDispsFirstInterval; }
        }

        public double ShiftPercentage
        {
            get { return SQAApplicationScopedParametersQ24.Value.ShiftPercentage; }
        }

        /// <summary>
        /// Returns the list object held by the SQA holder, not a new list built in this getter.
        /// Callers should treat it as read-only unless they mean to change the shared setting.
        /// </summary>
        public List<double> ClassificationLevels
        {
            get { return SQAApplicationScopedParametersQ24.Value.ClassificationLevels; }
        }

        public double AnalyzableTemplateSNLimit
        {
            get { return SQAApplicationScopedParametersQ24.Value.AnalyzableTemplateSNLimit; }
        }

        /// <summary>
        /// Reads the general parameter holder, unlike the SQA-holder properties around it. A change
        /// to this count has to be made in the general set.
        /// </summary>
        public int NrOfInsufficientDataDispensations
        {
            get { return GeneralApplicationScopedParametersQ24.Value.NrOfInsufficientDataDispensations; }
        }

        public double InsufficientDataWarningPercentage
        {
            get { return SQAApplicationScopedParametersQ24.Value.InsufficientDataWarningPercentage; }
        }

        #endregion

        #region CalculateQuality (General)Parameters

        /// <summary>
        /// A new ValuePair is built on each read, with the check limit in the first slot and the
        /// fail limit in the second. The same check-then-fail order is used by every ValuePair
        /// property in this class, so consumers can rely on the slot meaning.
        /// </summary>
        public ValuePair<double, double> TemplateNoiseDeviationLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationCheckLimit, GeneralApplicationScopedParametersQ24.Value.TemplateNoiseDeviationFailLimit); }
        }

        public int MinNoOfPeaksAllowed
        {
            get { return SQAApplicationScopedParametersQ24.Value.MinNoOfPeaksAllowed; }
        }

        public bool HomopolymerWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.StringentHomopolymerScoringOn; }
        }

        public bool WidePeaksWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.WidePeaksWarningOn; }
        }

        public bool SpuriousPeaksWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.SpuriousPeaksWarningOn; }
        }

        public bool DispErrorWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.DispErrorWarningOn; }
        }

        public bool RPHWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.RPHWarningOn; }
        }

        public bool InitialBaselineWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.InitialBaselineWarningOn; }
        }

        public bool PeakHeightVarWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.PeakHeightVarWarningOn; }
        }

        public bool SPFWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.SPFWarningOn; }
        }

        public bool SNWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.SNWarningOn; }
        }

        public bool BackgroundWarningOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.BackgroundWarningOn; }
        }

        public bool WarningDetectionOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.WarningDetectionOn; }
        }

        /// <summary>
        /// QualityWindowSize and CheckHomopolymerLimit come from the user-scoped analysis-specific
        /// holder rather than an application-scoped one.
        /// </summary>
        public int QualityWindowSize
        {
            get { return SQAUserScopedAnalysisSpecificParametersQ24.Value.QualityWindowSize; }
        }

        public int CheckHomopolymerLimit
        {
            get { return SQAUserScopedAnalysisSpecificParametersQ24.Value.CheckHomopolymerLimit; }
        }

        public bool StringentHomopolymerScoringOn
        {
            get { return SQAApplicationScopedParametersQ24.Value.StringentHomopolymerScoringOn; }
        }

        /// <summary>
        /// The four SFP limit lists come straight from the SQA holder as list references, an
        /// adjusted and a default set each with upper and lower bounds. Pairing an upper entry with
        /// a lower entry by index is left to the consumer; nothing here checks that the lists have
        /// equal length.
        /// </summary>
        public List<double> AdjustedUpperSFPLimits
        {
            get { return SQAApplicationScopedParametersQ24.Value.AdjustedUpperSFPLimits; }
        }

        public List<double> AdjustedLowerSFPLimits
        {
            get { return SQAApplicationScopedParametersQ24.Value.AdjustedLowerSFPLimits; }
        }

        public List<double> DefaultUpperSFPLimits
        {
            get { return SQAApplicationScopedParametersQ24.Value.DefaultUpperSFPLimits; }
        }

        public List<double> DefaultLowerSFPLimits
        {
            get { return SQAApplicationScopedParametersQ24.Value.DefaultLowerSFPLimits; }
        }

        /// <summary>
        /// Builds a pair from the user-scoped holder's RLU cutoff values, again with the check
        /// limit first and the fail limit second.
        /// </summary>
        public ValuePair<double, double> RluCutoffLimits
        {
            get { return new ValuePair<double, double>(SQAUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffCheckLimit, SQAUserScopedAnalysisSpecificParametersQ24.Value.RluCutoffFailLimit); }
        }

        /// <summary>
        /// Both drift limits come from the SQA holder, while most of the other limit pairs in this
        /// region read the general holder.
        /// </summary>
        public ValuePair<double, double> OverallBaselineDriftLimits
        {
            get { return new ValuePair<double, double>(SQAApplicationScopedParametersQ24.Value.OverallBaselineDriftCheckLimit, SQAApplicationScopedParametersQ24.Value.OverallBaselineDriftFailLimit); }
        }

        /// <summary>
        /// This is the only property that reads SQAMethodApplicationScopedParameters. All the
        /// others use a Q24-suffixed holder or the user-scoped set.
        /// </summary>
        public bool PeakStatistics
        {
            get { return SQAMethodApplicationScopedParameters.Value.PeakStatistics; }
        }

        /// <summary>
        /// The substrate peak limits and SubstratePeakSNLimit are read from the general holder. The
        /// pair takes the check limit first and the fail limit second.
        /// </summary>
        public ValuePair<double, double> SubstratePeaksLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParametersQ24.Value.SubstratePeakFailLimit); }
        }

        public double SubstratePeakSNLimit
        {
            get { return GeneralApplicationScopedParametersQ24.Value.SubstratePeakSNLimit; }
        }

        public ValuePair<double, double> MeanPeakWidthLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParametersQ24.Value.MeanPeakWidthFailLimit); }
        }

        public ValuePair<double, double> DispensationErrorLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParametersQ24.Value.DispensationErrorFailLimit); }
        }

        public ValuePair<double, double> MissingPeaksInCycleLimits
        {
            get { return new ValuePair<double, double>(GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleFailLimit); }
        }

        /// <summary>
        /// This is a single detection value, separate from the check/fail pair above it, so
        /// consumers read the two independently.
        /// </summary>
        public double MissingPeaksInCycleDetectionLimit
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MissingPeaksInCycleDetectionLimit; }
        }

        /// <summary>
        /// The two minimum noise factors and MinHeightFactor are plain doubles from the general
        /// holder, returned with no range checking.
        /// </summary>
        public double MinNoiseFactorType1
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType1; }
        }

        public double MinNoiseFactorType2
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MinNoiseFactorType2; }
        }

        public double MinHeightFactor
        {
            get { return GeneralApplicationScopedParametersQ24.Value.MinHeightFactor; }
        }

        /// <summary>
        /// The Ignore flags and SaveIgnoredWarnings come from the general holder, while the
        /// matching WarningOn switches above come from the SQA holder. Whether a given warning is
        /// raised or suppressed therefore depends on settings in two different parameter sets.
        /// </summary>
        public bool IgnoreHighPreSequencingSignal
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreHighPreSequencingSignal; }
        }

        public bool SaveIgnoredWarnings
        {
            get { return GeneralApplicationScopedParametersQ24.Value.SaveIgnoredWarnings; }
        }

        public bool IgnoreLowSignalToNoiseRatio
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreLowSignalToNoiseRatio; }
        }

        public bool IgnoreInitialBaselineDrift
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreInitialBaselineDrift; }
        }

        public bool IgnorePossibleDispensationErrors
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnorePossibleDispensationErrors; }
        }

        /// <summary>
        /// This is the last pass-through. Adding a new default means adding a getter like this one
        /// and listing its provider interface on the class.
        /// </summary>
        public bool IgnoreWidePeaks
        {
            get { return GeneralApplicationScopedParametersQ24.Value.IgnoreWidePeaks; }
        }

        #endregion
    }
}
