/*
 * Supplies default values for the SQA steps by implementing six default-parameter provider
 * interfaces, one region of members per step. No member stores anything; every getter reads the
 * current value from one of four settings singletons, InitialStepsApplicationScopedParameters,
 * SQAUserScopedAnalysisSpecificParameters, SQAApplicationScopedParameters or
 * GeneralApplicationScopedParameters, on each access. A change to those settings therefore shows
 * up the next time a step reads a default. The paired limits are rebuilt as new ValuePair
 * instances on every read.
 */
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AdjustPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.SQAAnalysis
{
	/// <summary>
	/// SQAAnalysisParameters creates one instance of this class and passes it to each of its step
	/// parameter constructors.
	/// </summary>
	public class SQADefaultParameters: 
		IMeasureBaseLineDefaultParameterProvider, 
		IPeakCharacterisationDefaultParameterProvider,
		IAdjustPeaksDefaultParameterProvider,
		ISQACompensateAndClassifyDefaultParameterProvider,
		ISQACalculateQualityDefaultParameterProvider,
		ICalculateQualityDefaultParameterProvider
	{
		#region IMeasureBaseLineDefaultParameterProvider Members

		/// <summary>
		/// The baseline defaults, and the peak characterisation and adjust-peaks defaults below,
		/// all come from InitialStepsApplicationScopedParameters.
		/// </summary>
		public int DefaultIntervalLength 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.DefaultIntervalLength;
			}
		}

		public int StartMoment 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.StartMoment;
			}
		}

		public int StopMoment 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.StopMoment;
			}
		}

		public int BaselineDriftInterpolationRange 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.BaselineDriftInterpolationRange;
			}
		}

		#endregion

		#region IPeakCharacterisationDefaultParameterProvider Members

		public int IntegrationInterval 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.IntegrationInterval;
			}
		}

		public double SignalToNoiseLimit 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.SignalToNoiseLimit;
			}
		}

		#endregion

		#region IAdjustPeaksDefaultParameterProvider Members

		public double EndFactor 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.EndFactor;
			}
		}

		public char AdjustPeakNucleotide 
		{ 
			get
			{
				// Only the first character of the stored nucleotide text is used; an empty string
				// makes this getter throw IndexOutOfRangeException, and a null one
				// NullReferenceException.
				return InitialStepsApplicationScopedParameters.Value.AdjustPeakNucleotide[0];
			}
		}

		public double AdjustPeakFactor 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.AdjustPeakFactor;
			}
		}

		public int AdjustPeakCompensationLevel 
		{ 
			get
			{
				return InitialStepsApplicationScopedParameters.Value.AdjustPeakCompensationLevel;
			}
		}

		#endregion

		#region ISQACompensateAndClassifyDefaultParameterProvider Members

		/// <summary>
		/// The two shift-compensation switches come from SQAUserScopedAnalysisSpecificParameters,
		/// while their levels and the rest of this region come from SQAApplicationScopedParameters.
		/// </summary>
		public bool PlusShiftCompensation 
		{ 
			get
			{
				return SQAUserScopedAnalysisSpecificParameters.Value.PlusShiftCompensation;
			}
		}

		public bool MinusShiftCompensation 
		{ 
			get
			{
				return SQAUserScopedAnalysisSpecificParameters.Value.MinusShiftCompensation;
			}
		}

		public int PlusShiftCompLevel 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.PlusShiftCompLevel;
			}
		}

		public int MinusShiftCompLevel 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.MinusShiftCompLevel;
			}
		}

		public double OnePeakLimit 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.OnePeakLimit;
			}
		}

		public int WindowStep 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.WindowStep;
			}
		}

		public int HighPeakFactor 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.HighPeakFactor;
			}
		}

		public int GroupingWindowSize 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.GroupingWindowSize;
			}
		}

		public int MaxPeakMult 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.MaxPeakMult;
			}
		}

		public int NrOfDispsFirstInterval 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.NrOfDispsFirstInterval;
			}
		}

		public double ShiftPercentage 
		{ 
			get
			{
				return SQAApplicationScopedParameters.Value.ShiftPercentage;
			}
		}

		/// <summary>
		/// The classification levels are returned as the list the settings object hands back, with
		/// no filtering or sorting here.
		/// </summary>
		public List<double> ClassificationLevels
		{
			get
			{
				return SQAApplicationScopedParameters.Value.ClassificationLevels;
			}
		}

		public double AnalyzableTemplateSNLimit
		{
			get
			{
				return SQAApplicationScopedParameters.Value.AnalyzableTemplateSNLimit;
			}
		}

		#endregion

		#region ISQACalculateQualityDefaultParameterProvider Members
		
		/// <summary>
		/// This is the one member in the first part of this region read from
		/// GeneralApplicationScopedParameters; the percentage and peak count beside it come from
		/// SQAApplicationScopedParameters.
		/// </summary>
		public int NrOfInsufficientDataDispensations { get { return GeneralApplicationScopedParameters.Value.NrOfInsufficientDataDispensations; } }
		
		public double InsufficientDataWarningPercentage { get { return SQAApplicationScopedParameters.Value.InsufficientDataWarningPercentage; } }

		public int MinNoOfPeaksAllowed { get { return SQAApplicationScopedParameters.Value.MinNoOfPeaksAllowed; } }

		/// <summary>
		/// Reads the StringentHomopolymerScoringOn setting, the same one the
		/// StringentHomopolymerScoringOn member below returns, so the two always agree.
		/// </summary>
		public bool HomopolymerWarningOn { get { return SQAApplicationScopedParameters.Value.StringentHomopolymerScoringOn; } }
		/// <summary>
		/// Each of these warning switches returns the setting of the same name on
		/// SQAApplicationScopedParameters.
		/// </summary>
		public bool WidePeaksWarningOn { get { return SQAApplicationScopedParameters.Value.WidePeaksWarningOn; } }
		public bool SpuriousPeaksWarningOn { get { return SQAApplicationScopedParameters.Value.SpuriousPeaksWarningOn; } }
		public bool DispErrorWarningOn { get { return SQAApplicationScopedParameters.Value.DispErrorWarningOn; } }
		public bool RPHWarningOn { get { return SQAApplicationScopedParameters.Value.RPHWarningOn; } }
		public bool InitialBaselineWarningOn { get { return SQAApplicationScopedParameters.Value.InitialBaselineWarningOn; } }
		public bool PeakHeightVarWarningOn { get { return SQAApplicationScopedParameters.Value.PeakHeightVarWarningOn; } }
		public bool SPFWarningOn { get { return SQAApplicationScopedParameters.Value.SPFWarningOn; } }
		public bool SNWarningOn { get { return SQAApplicationScopedParameters.Value.SNWarningOn; } }
		public bool BackgroundWarningOn { get { return SQAApplicationScopedParameters.Value.BackgroundWarningOn; } }
		public bool WarningDetectionOn { get { return SQAApplicationScopedParameters.Value.WarningDetectionOn; } }

		/// <summary>
		/// Unlike its neighbours, the window size is read from
		/// SQAUserScopedAnalysisSpecificParameters.
		/// </summary>
		public int QualityWindowSize { get { return SQAUserScopedAnalysisSpecificParameters.Value.QualityWindowSize; } }

		public bool StringentHomopolymerScoringOn { get { return SQAApplicationScopedParameters.Value.StringentHomopolymerScoringOn; } }

		/// <summary>
		/// The four SFP limit lists, adjusted and default, upper and lower, are each returned
		/// straight from SQAApplicationScopedParameters.
		/// </summary>
		public List<double> AdjustedUpperSFPLimits { get { return SQAApplicationScopedParameters.Value.AdjustedUpperSFPLimits; } }
		public List<double> AdjustedLowerSFPLimits { get { return SQAApplicationScopedParameters.Value.AdjustedLowerSFPLimits; } }
		public List<double> DefaultUpperSFPLimits { get { return SQAApplicationScopedParameters.Value.DefaultUpperSFPLimits; } }
		public List<double> DefaultLowerSFPLimits { get { return SQAApplicationScopedParameters.Value.DefaultLowerSFPLimits; } }

		/// <summary>
		/// The RLU cutoff pair is the only limit pair taken from
		/// SQAUserScopedAnalysisSpecificParameters.
		/// </summary>
		public Utils.ValuePair<double, double> RluCutoffLimits 
		{ 
			get
			{
				// The check limit goes first and the fail limit second; every ValuePair getter in
				// this class keeps that order. The doubles are copied into a new pair on each
				// read, so altering a returned pair leaves the settings unchanged.
				return new Utils.ValuePair<double, double>(SQAUserScopedAnalysisSpecificParameters.Value.RluCutoffCheckLimit, SQAUserScopedAnalysisSpecificParameters.Value.RluCutoffFailLimit);
			}
		}
		
		public Utils.ValuePair<double, double> OverallBaselineDriftLimits 
		{ 
			get
			{
				// The overall baseline drift pair comes from SQAApplicationScopedParameters; the
				// limit pairs after it come from GeneralApplicationScopedParameters.
				return new Utils.ValuePair<double, double>(SQAApplicationScopedParameters.Value.OverallBaselineDriftCheckLimit, SQAApplicationScopedParameters.Value.OverallBaselineDriftFailLimit);
			}
		}

		public Utils.ValuePair<double, double> SubstratePeaksLimits 
		{ 
			get
			{
				return new Utils.ValuePair<double, double>(GeneralApplicationScopedParameters.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParameters.Value.SubstratePeakFailLimit);
			}
		}

		/// <summary>
		/// This is a single threshold rather than a check/fail pair.
		/// </summary>
		public double SubstratePeakSNLimit
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.SubstratePeakSNLimit;
			}
		}
		
		public Utils.ValuePair<double, double> MeanPeakWidthLimits 
		{ 
			get
			{
				return new Utils.ValuePair<double, double>(GeneralApplicationScopedParameters.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParameters.Value.MeanPeakWidthFailLimit);
			}
		}

		public Utils.ValuePair<double, double> DispensationErrorLimits 
		{ 
			get
			{
				return new Utils.ValuePair<double, double>(GeneralApplicationScopedParameters.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParameters.Value.DispensationErrorFailLimit);
			}
		}
		
		public Utils.ValuePair<double, double> MissingPeaksInCycleLimits 
		{ 
			get
			{
				return new Utils.ValuePair<double, double>(GeneralApplicationScopedParameters.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParameters.Value.MissingPeaksInCycleFailLimit);
			}
		}

		/// <summary>
		/// The detection limit and the noise and height factors below are single thresholds, each
		/// read from GeneralApplicationScopedParameters.
		/// </summary>
		public double MissingPeaksInCycleDetectionLimit
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.MissingPeaksInCycleDetectionLimit;
			}
		}

		public double MinNoiseFactorType1
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.MinNoiseFactorType1;
			}
		}

		public double MinNoiseFactorType2
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.MinNoiseFactorType2;
			}
		}

		public double MinHeightFactor
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.MinHeightFactor;
			}
		}

		/// <summary>
		/// These Ignore switches and SaveIgnoredWarnings are read from
		/// GeneralApplicationScopedParameters, unlike the warning-on switches above, which come
		/// from SQAApplicationScopedParameters.
		/// </summary>
		public bool IgnoreHighPreSequencingSignal
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreHighPreSequencingSignal;
			}
		}

		public bool SaveIgnoredWarnings
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.SaveIgnoredWarnings;
			}
		}

		public bool IgnoreLowSignalToNoiseRatio
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreLowSignalToNoiseRatio;
			}
		}

		public bool IgnoreInitialBaselineDrift
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreInitialBaselineDrift;
			}
		}

		public bool IgnorePossibleDispensationErrors
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnorePossibleDispensationErrors;
			}
		}

		public bool IgnoreWidePeaks
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreWidePeaks;
			}
		}

		#endregion
	}
}
