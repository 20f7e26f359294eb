using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.MeasureBaseLine;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakCharacterisation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ComputeScaleAndDropOff;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CreateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.VariablePositionCalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CalculateQuality;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DispensationOrderGeneration;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CompensateTheoreticalHistogram;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.ParseSequence;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.PeakStatistics;

namespace Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis
{
	/// <summary>
	/// Default implementation of the interfaces that provide default values for the parameters
	/// required by this analysis method and its analysis steps.
	/// </summary>
	public class AQDefaultParameters : IMeasureBaseLineDefaultParameterProvider,
	                                   IPeakCharacterisationDefaultParameterProvider,
	                                   IComputeScaleAndDropOffDefaultParameterProvider,
	                                   ICreateTheoreticalHistogramDefaultParameterProvider,
	                                   IAQCalculateQualityDefaultParameterProvider,
	                                   ISNPCalculateQualityDefaultParameterProvider,
	                                   IVariablePositionCalculateQualityDefaultParameterProvider,
	                                   ICalculateQualityDefaultParameterProvider,
	                                   IAQDispensationOrderGenerationDefaultParameterProvider,
	                                   IDispensationOrderGenerationDefaultParameterProvider,
	                                   IDetermineUseOfPeaksDefaultParameterProvider,
	                                   ICompensateTheoreticalHistogramDefaultParameterProvider,
	                                   IFrequencyCalculationDefaultParameterProvider,
	                                   IPolymorphismCalculationDefaultParameterProvider,
	                                   IParseSequenceDefaultParameterProvider,
												  IPeakStatisticsDefaultParameterProvider
	{
		#region IMeasureBaseLineDefaultParameterProvider Members

		/// <summary>
		/// By default the interval length for the measure base line step is a property from the initials steps application
		/// scope.
		/// </summary>
		public int DefaultIntervalLength
		{
			get
			{
				// Each getter reads the settings store again and caches nothing, so a changed
				// setting shows up on the next read.
				return InitialStepsApplicationScopedParameters.Value.DefaultIntervalLength;
			}
		}

		/// <summary>
		/// By default the start moment for the measure base line step is a property from the initials steps application
		/// scope.
		/// </summary>
		public int StartMoment
		{
			get
			{
				return InitialStepsApplicationScopedParameters.Value.StartMoment;
			}
		}

		/// <summary>
		/// By default the stop moment for the measure base line step is a property from the initials steps application
		/// scope.
		/// </summary>
		public int StopMoment
		{
			get
			{
				return InitialStepsApplicationScopedParameters.Value.StopMoment;
			}
		}

		/// <summary>
		/// By default the base line drift interpolation range for the measure base line step is a property from the initials steps application
		/// scope.
		/// </summary>
		public int BaselineDriftInterpolationRange
		{
			get
			{
				return InitialStepsApplicationScopedParameters.Value.BaselineDriftInterpolationRange;
			}
		}

		#endregion

		#region IPeakCharacterisationDefaultParameterProvider Members

		/// <summary>
		/// By default the integration interval for the peak characterisation step is a property from the initials steps application
		/// scope.
		/// </summary>
		public int IntegrationInterval
		{
			get
			{
				return InitialStepsApplicationScopedParameters.Value.IntegrationInterval;
			}
		}

		/// <summary>
		/// By default the signal to noise limit for the peak characterisation step is a property from the initials steps application
		/// scope.
		/// </summary>
		public double SignalToNoiseLimit
		{
			get
			{
				return InitialStepsApplicationScopedParameters.Value.SignalToNoiseLimit;
			}
		}

		/// <summary>
		/// By default the end factor for the peak characterisation step is a property from the initials steps application
		/// scope.
		/// </summary>
		public double EndFactor
		{
			get
			{
				return InitialStepsApplicationScopedParameters.Value.EndFactor;
			}
		}

		#endregion

		#region ICalculateQualityDefaultParameterProvider Members

		/// <summary>
		/// By default the A peak reduction factor for the calculate quality step is a property from the aq analysis user
		/// scope.
		/// </summary>
		public double APeakReductionFactor
		{
			get
			{
				return AQUserScopedAnalysisSpecificParameters.Value.APeakReductionFactor;
			}
		}

		/// <summary>
		/// By default the compression curves for the calculate quality step is a property from the variable position application
		/// scope.
		/// </summary>
		public List<KeyValuePair<int, double>> CompressionCurves
		{
			get
			{
				List<double> compressionCurves = VarPosApplicationScopedParameters.Value.CompressionCurves;
				// The stored list must hold exactly seven values. Any other count, or a missing
				// list, yields null instead of a partial curve, so callers have to handle null.
				if (compressionCurves != null && compressionCurves.Count == 7)
				{
					// A new list is built on every read, so changes a caller makes to the returned
					// list never reach the settings store.
					List<KeyValuePair<int, double>> result = new List<KeyValuePair<int,double>>();
					result.Add(new KeyValuePair<int, double>(0,compressionCurves[0]));
					result.Add(new KeyValuePair<int, double>(1,compressionCurves[1]));
					result.Add(new KeyValuePair<int, double>(2,compressionCurves[2]));
					result.Add(new KeyValuePair<int, double>(3,compressionCurves[3]));
					result.Add(new KeyValuePair<int, double>(4,compressionCurves[4]));
					result.Add(new KeyValuePair<int, double>(5,compressionCurves[5]));
					// The seventh value is keyed 1000, not 6, so the curve jumps from key 5 to
					// 1000. For example, stored values {a,b,c,d,e,f,g} become (0,a) through (5,f)
					// and then (1000,g).
					result.Add(new KeyValuePair<int, double>(1000,compressionCurves[6]));
					return result;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// By default the maximum peak heigth for the calculate quality step is a property from the variable position application
		/// scope.
		/// </summary>
		public double MaxPeakHeight
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.MaxPeakHeight;
			}
		}

		#endregion

		#region Dispensation Order Parameters

		/// <summary>
		/// By default the prefered shortest distance between blanks for the dispensation order generation step is a property from the aq analysis
		/// user scope.
		/// </summary>
		public int ShortestDistanceBetweenBlanks
		{
			get
			{
				return AQUserScopedDispensationSpecificParameters.Value.ShortestDistanceBetweenBlanks;
			}
		}

		/// <summary>
		/// By default the preferred blank order for the dispensation order generation step is a property from the aq analysis
		/// user scope.
		/// </summary>
		public string PreferredBlankOrder
		{
			get
			{
				return AQUserScopedDispensationSpecificParameters.Value.PreferredBlankOrder;
			}
		}

		/// <summary>
		/// By default the minimal number of reference peaks of constant pattern for the dispensation order generation step is a property from the aq analysis
		/// user scope.
		/// </summary>
		public int MinimalNumberOfConstantPeaks
		{
			get
			{
				return AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks;
			}
		}

		/// <summary>
		/// By default the maximum number of trailing reference peaks of constant pattern for the dispensation order generation step is a property from the aq analysis
		/// user scope.
		/// </summary>
		public int MaximalNumberOfTrailingConstantPeaks
		{
			get
			{
				return AQUserScopedDispensationSpecificParameters.Value.MaximalNumberOfTrailingConstantPeaks;
			}
		}

		/// <summary>
		/// By default the maximum reference peak multiplicity for the dispensation order generation and complete dispensation order length step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public int MaxReferencePeakMultiplicity
		{
			get
			{
				return AQApplicationScopedParameters.Value.MaxReferencePeakMultiplicity;
			}
		}

		/// <summary>
		/// By default the minimal peak multiplicity for double dispensation in the reference peaks of first kind is a property from the aq analysis
		/// application scope.
		/// </summary>
		public int MinPeakMultiplicityForDoubleDispensation
		{
			get
			{
				return AQApplicationScopedParameters.Value.MinPeakMultiplicityForDoubleDispensation;
			}
		}

		#endregion

		#region ICalculateQualityDefaultParameterProvider Members

		/// <summary>
		/// By default the maximum number of allowed out of phase alleles for the calculate quality step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public int MaxNrOfOutOfPhaseAlleles
		{
			get
			{
				return AQApplicationScopedParameters.Value.MaxNrOfOutOfPhaseAlleles;
			}
		}

		/// <summary>
		/// By default the dispensation order length warning limit for the complete dispensation order length step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public int DispensationOrderLengthWarningLimit
		{
			get
			{
				return AQApplicationScopedParameters.Value.DispensationOrderLengthWarningLimit;
			}
		}

		/// <summary>
		/// By default the long out of phase stretch limit for the complete dispensation order length step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public int LongOutOfPhaseStretchLimit
		{
			get
			{
				return AQApplicationScopedParameters.Value.LongOutOfPhaseStretchLimit;
			}
		}

		/// <summary>
		/// Nr of long InDels with different number of dispensations for the complete dispensation order length step is a property from the AQ analysis
		/// application scope.
		/// </summary>
		public int NrOfUniqueDispensationInLongInDels
		{
			get
			{
				return AQApplicationScopedParameters.Value.NrOfUniqueDispensationInLongInDels;
			}
		}

		/// <summary>
		/// By default the InDel homopolymer warning limit for the complete dispensation order length step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public int InDelHomopolymerWarningLimit
		{
			get
			{
				return AQApplicationScopedParameters.Value.InDelHomopolymerWarningLimit;
			}
		}

		/// <summary>
		/// By default the low curves defining the lower peak error tolerance for the calculate quality step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public List<KeyValuePair<int, double>> LowerPeakErrorToleranceCurves
		{
			get
			{
				List<double> lowerPeakErrorToleranceCurves = AQApplicationScopedParameters.Value.LowerPeakErrorToleranceCurves;
				// Same seven-value rule as CompressionCurves. Any other count returns null.
				if (lowerPeakErrorToleranceCurves != null && lowerPeakErrorToleranceCurves.Count == 7)
				{
					List<KeyValuePair<int, double>> result = new List<KeyValuePair<int,double>>();
					result.Add(new KeyValuePair<int, double>(0,lowerPeakErrorToleranceCurves[0]));
					result.Add(new KeyValuePair<int, double>(1,lowerPeakErrorToleranceCurves[1]));
					result.Add(new KeyValuePair<int, double>(2,lowerPeakErrorToleranceCurves[2]));
					result.Add(new KeyValuePair<int, double>(3,lowerPeakErrorToleranceCurves[3]));
					result.Add(new KeyValuePair<int, double>(4,lowerPeakErrorToleranceCurves[4]));
					result.Add(new KeyValuePair<int, double>(5,lowerPeakErrorToleranceCurves[5]));
					// The last point is keyed 1000, as in CompressionCurves, so the keys of both
					// curve kinds line up.
					result.Add(new KeyValuePair<int, double>(1000,lowerPeakErrorToleranceCurves[6]));
					return result;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// By default the high curves defining the higher peak error tolerance for the calculate quality step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public List<KeyValuePair<int, double>> HigherPeakErrorToleranceCurves
		{
			get
			{
				List<double> higherPeakErrorToleranceCurves = AQApplicationScopedParameters.Value.HigherPeakErrorToleranceCurves;
				// Same seven-value rule and null fallback as LowerPeakErrorToleranceCurves.
				if (higherPeakErrorToleranceCurves != null && higherPeakErrorToleranceCurves.Count == 7)
				{
					List<KeyValuePair<int, double>> result = new List<KeyValuePair<int,double>>();
					result.Add(new KeyValuePair<int, double>(0,higherPeakErrorToleranceCurves[0]));
					result.Add(new KeyValuePair<int, double>(1,higherPeakErrorToleranceCurves[1]));
					result.Add(new KeyValuePair<int, double>(2,higherPeakErrorToleranceCurves[2]));
					result.Add(new KeyValuePair<int, double>(3,higherPeakErrorToleranceCurves[3]));
					result.Add(new KeyValuePair<int, double>(4,higherPeakErrorToleranceCurves[4]));
					result.Add(new KeyValuePair<int, double>(5,higherPeakErrorToleranceCurves[5]));
					// Keyed 1000 as well, so the lower and higher tolerance curves share the same
					// key set.
					result.Add(new KeyValuePair<int, double>(1000,higherPeakErrorToleranceCurves[6]));
					return result;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// By default the polymorphism signal to noise limits, beyond which the quality is checked or failed, for the snp calculate quality step are
		/// the uncertain and fail limits that are properties from the aq analysis application scope.
		/// </summary>
		public ValuePair<double, double> PolymorphismSignalToNoiseLimits
		{
			get
			{
				// The first value is the uncertain limit and the second is the fail limit; this
				// order matches the check limit and fail limit order of the other pairs.
				return new ValuePair<double, double>(AQApplicationScopedParameters.Value.SNPSignalToNoiseUncertainLimit,AQApplicationScopedParameters.Value.SNPSignalToNoiseFailLimit);
			}
		}

		/// <summary>
		/// By default the pattern deviation limits for the variable position calculate quality step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public ValuePair<double, double> PatternDeviationLimits
		{
			get
			{
				// The pair is ordered check limit, then fail limit. The same order is used in all
				// the ValuePair limits below.
				return new ValuePair<double,double>(AQApplicationScopedParameters.Value.PatternDeviationCheckLimit, AQApplicationScopedParameters.Value.PatternDeviationFailLimit);
			}
		}

		/// <summary>
		/// By default the normalization deviation limits for the variable position calculate quality step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public ValuePair<double, double> NormalizationDeviationLimits
		{
			get
			{
				return new ValuePair<double,double>(AQApplicationScopedParameters.Value.NormalizationDeviationCheckLimit, AQApplicationScopedParameters.Value.NormalizationDeviationFailLimit);
			}
		}

		/// <summary>
		/// By default the template signal to noise deviation limits for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public ValuePair<double, double> TemplateSNDeviationLimits
		{
			get
			{
				// This is read from the variable position scope, although the pattern and
				// normalization deviation limits just above come from the AQ scope.
				return new ValuePair<double,double>(VarPosApplicationScopedParameters.Value.TemplateSNDeviationCheckLimit, VarPosApplicationScopedParameters.Value.TemplateSNDeviationFailLimit);
			}
		}

		/// <summary>
		/// By default the RLU cutoff limits for the variable position calculate quality step is a property from the aq analysis
		/// user scope.
		/// </summary>
		public ValuePair<double, double> RluCutoffLimits
		{
			get
			{
				// This is read from the user scope, so it can differ per user, unlike most of the
				// limits here.
				return new ValuePair<double,double>(AQUserScopedAnalysisSpecificParameters.Value.RluCutoffCheckLimit, AQUserScopedAnalysisSpecificParameters.Value.RluCutoffFailLimit);
			}
		}

		/// <summary>
		/// By default the polymorphism signal to pattern fit limits for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public ValuePair<double, double> PolymorphismSpfLimits
		{
			get
			{
				return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.PolymorphismSpfCheckLimit, VarPosApplicationScopedParameters.Value.PolymorphismSpfFailLimit);
			}
		}

		/// <summary>
		/// By default the surrounding signal to pattern fit in dell factor for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public double SurroundingSpfInDelFactor
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.SurroundingSpfInDelFactor;
			}
		}

		/// <summary>
		/// By default the surrounding signal to pattern fit limits for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public ValuePair<double, double> SurroundingSpfLimits
		{
			get
			{
				return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.SurroundingSpfCheckLimit, VarPosApplicationScopedParameters.Value.SurroundingSpfFailLimit);
			}
		}

		/// <summary>
		/// By default the surrounding score in dell factor for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public double SurroundingScoreInDelFactor
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.SurroundingScoreInDelFactor;
			}
		}

		/// <summary>
		/// By default the surrounding score limits for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public ValuePair<double, double> SurroundingScoreLimits
		{
			get
			{
				return new ValuePair<double, double>(VarPosApplicationScopedParameters.Value.SurroundingScoreCheckLimit, VarPosApplicationScopedParameters.Value.SurroundingScoreFailLimit);
			}
		}

		/// <summary>
		/// By default the number of reference peaks limits for the variable position calculate quality step is
		/// the number of peaks needed for quality control minus one and 0. Also it is a property of the aq analysis
		/// user scope that number of peaks needed for quality control.
		/// </summary>
		public ValuePair<double, double> NrOfReferencePeaksLimits
		{
			get
			{
				// This is derived, not stored. For example, a user setting of 3 constant peaks
				// gives the pair (2, 0). A setting of 0 gives (-1, 0).
				return new ValuePair<double,double>(AQUserScopedDispensationSpecificParameters.Value.MinimalNumberOfConstantPeaks-1,0);
			}
		}

		/// <summary>
		/// By default the reference peak pattern limits for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public ValuePair<double, double> ReferencePeakPatternLimits
		{
			get
			{
				return new ValuePair<double,double>(VarPosApplicationScopedParameters.Value.ReferencePeakPatternCheckLimit, VarPosApplicationScopedParameters.Value.ReferencePeakPatternFailLimit);
			}
		}

		/// <summary>
		/// By default the number percentage spfs if there is no spf >= 3 for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public double NumberOfSpfPercentageForOverallWarning
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.NumberOfSpfPercentageForOverallWarning;
			}
		}

		/// <summary>
		/// By default the number paired spfs in two success for the variable position calculate quality step is a property from the variable position
		/// application scope.
		/// </summary>
		public double NumberOfSpfForOverallWarning
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.NumberOfSpfForOverallWarning;
			}
		}

		/// <summary>
		/// By default the qnorm limits for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public ValuePair<double, double> QNormLimits
		{
			get
			{
				return new ValuePair<double,double>(GeneralApplicationScopedParameters.Value.QNormCheckLimit, GeneralApplicationScopedParameters.Value.QNormFailLimit);
			}
		}

		/// <summary>
		/// By default the qdropoff limits for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public ValuePair<double, double> QDropOffLimits
		{
			get
			{
				return new ValuePair<double,double>(GeneralApplicationScopedParameters.Value.QDropOffCheckLimit, GeneralApplicationScopedParameters.Value.QDropOffFailLimit);
			}
		}

		/// <summary>
		/// By default the substrated peak limits for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public ValuePair<double, double> SubstratePeaksLimits
		{
			get
			{
				return new ValuePair<double,double>(GeneralApplicationScopedParameters.Value.SubstratePeakCheckLimit, GeneralApplicationScopedParameters.Value.SubstratePeakFailLimit);
			}
		}

		/// <summary>
		/// By default the substated peak signal to noice limit for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public double SubstratePeakSNLimit
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.SubstratePeakSNLimit;
			}
		}

		/// <summary>
		/// By default the mean peak width limits for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public ValuePair<double, double> MeanPeakWidthLimits
		{
			get
			{
				return new ValuePair<double,double>(GeneralApplicationScopedParameters.Value.MeanPeakWidthCheckLimit, GeneralApplicationScopedParameters.Value.MeanPeakWidthFailLimit);
			}
		}

		/// <summary>
		/// By default the dispensation error limits for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public ValuePair<double, double> DispensationErrorLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.DispensationErrorCheckLimit, GeneralApplicationScopedParameters.Value.DispensationErrorFailLimit);
			}
		}

		/// <summary>
		/// By default the missing peaks in cycle limits for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public ValuePair<double, double> MissingPeaksInCycleLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.MissingPeaksInCycleCheckLimit, GeneralApplicationScopedParameters.Value.MissingPeaksInCycleFailLimit);
			}
		}

		/// <summary>
		/// By default the overall baseline drift limits for the calculate quality step is a property from the general
		/// application scope.
		/// </summary>
		public ValuePair<double, double> OverallBaselineDriftLimits
		{
			get
			{
				return new ValuePair<double, double>(GeneralApplicationScopedParameters.Value.OverallBaselineDriftCheckLimit, GeneralApplicationScopedParameters.Value.OverallBaselineDriftFailLimit);
			}
		}



		/// <summary>
		/// By default the normalization stringency factors limits are property from VarPosApplicationScopedParameters.Value.NormalizationStringencyFactors
		/// </summary>
		public List<double> NormalizationStringencyFactors
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.NormalizationStringencyFactors;
			}
		}

		/// <summary>
		/// By default the Pattern fit stringency factor limits are property from VarPosApplicationScopedParameters.Value.PatternStringencyFactors
		/// </summary>
		public List<double> PatternStringencyFactors
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.PatternStringencyFactors;
			}
		}

		/// <summary>
		/// By default the pattern deviation stringency level limits are property from VarPosApplicationScopedParameters.Value.PatternDeviationStringencyLevel
		/// </summary>
		public StringencyValue PatternDeviationStringencyLevel
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.PatternDeviationStringencyLevel;
			}
		}

		/// <summary>
		/// By default the normalisation deviation stringency level limits are property from VarPosApplicationScopedParameters.Value.NormalizationDeviationStringencyLevel
		/// </summary>
		public StringencyValue NormalizationDeviationStringencyLevel
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.NormalizationDeviationStringencyLevel;
			}
		}

		/// <summary>
		/// By default the number of counted peaks after a variable region is a property from the aq variable position 
		/// application scope.
		/// </summary>
		public int NrOfIncludedQualityPeaksAfterVariableRegion
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.NrOfIncludedQualityPeaksAfterVariableRegion;
			}
		}

		/// <summary>
		/// By default the minimum number of peaks in a window is a property from the variable position
		/// application scope.
		/// </summary>
		public int MinimumNumberOfPeaksInWindow
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.MinimumNumberOfPeaksInWindow;
			}
		}

		/// <summary>
		/// By default the peak detection limit is a property from the Application
		/// Scope. Peaks above the limit will be detected.
		/// </summary>
		public double PeakDetectionLimit
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.PeakDetectionLimit;
			}
		}

		/// <summary>
		/// By default the AnalyzableTemplateSNLimit is a property from the
		/// Application Scope. The peak below the limit will not be counted as missing peaks.
		/// </summary>
		public double AnalyzableTemplateSNLimit
		{
			get
			{
				return VarPosApplicationScopedParameters.Value.AnalyzableTemplateSNLimit;
			}
		}

		/// <summary>
		/// By default the MissingPeaksInCycleDetectionLimit is a property from the
		/// Application Scope. The peaks above this limit will be examined and decideded
		/// to be a missing peak or not. Should be lower or equal to the PeakDetectionLimit,
		/// preferrably the same.
		/// </summary>
		public double MissingPeaksInCycleDetectionLimit
		{
			get
			{
				// This is read from the general scope, but the PeakDetectionLimit it is meant to
				// stay at or below comes from the variable position scope, so the two are kept in
				// different stores.
				return GeneralApplicationScopedParameters.Value.MissingPeaksInCycleDetectionLimit;
			}
		}

		/// <summary>
		/// By Default the MinNoiseFactorType1 is a property the Application Scope.
		/// Expected noise = (MinHeightFactor * Template S + 1)*MinNoiseFactorType1
		/// </summary>
		public double MinNoiseFactorType1
		{
			get
			{
				// For example, with MinHeightFactor 0.1, template S 50 and this factor 2, the
				// expected noise is (0.1*50+1)*2 = 12.
				return GeneralApplicationScopedParameters.Value.MinNoiseFactorType1;
			}
		}

		/// <summary>
		/// By Default the MinNoiseFactorType2 is a property the Application Scope.
		/// Expected noise = (MinHeightFactor * Template S + 1)*MinNoiseFactorType2
		/// </summary>
		public double MinNoiseFactorType2
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.MinNoiseFactorType2;
			}
		}

		/// <summary>
		/// By Default the MinHeightFactor is a property the Application Scope.
		/// Expected noise = (MinHeightFactor * Template S + 1)*MinNoiseFactorType
		/// </summary>
		public double MinHeightFactor
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.MinHeightFactor;
			}
		}

		/// <summary>
		/// By Default IgnoreHighPreSequencingSignal is a property the Application Scope.
		/// </summary>
		public bool IgnoreHighPreSequencingSignal
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreHighPreSequencingSignal;
			}
		}

		/// <summary>
		/// By Default SaveIgnoredWarnings is a property the Application Scope.
		/// </summary>
		public bool SaveIgnoredWarnings
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.SaveIgnoredWarnings;
			}
		}

		/// <summary>
		/// By Default IgnoreLowSignalToNoiseRatio is a property the Application Scope.
		/// </summary>
		public bool IgnoreLowSignalToNoiseRatio
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreLowSignalToNoiseRatio;
			}
		}

		/// <summary>
		/// By Default IgnoreInitialBaselineDrift is a property the Application Scope.
		/// </summary>
		public bool IgnoreInitialBaselineDrift
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreInitialBaselineDrift;
			}
		}

		/// <summary>
		/// By Default IgnorePossibleDispensationErrors is a property the Application Scope.
		/// </summary>
		public bool IgnorePossibleDispensationErrors
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnorePossibleDispensationErrors;
			}
		}

		/// <summary>
		/// By Default IgnoreWidePeaks is a property the Application Scope.
		/// </summary>
		public bool IgnoreWidePeaks
		{
			get
			{
				return GeneralApplicationScopedParameters.Value.IgnoreWidePeaks;
			}
		}

		/// <summary>
		/// By default the qdiff limits for the calculate quality step is a property from the snp analysis
		/// application scope.
		/// </summary>
		public ValuePair<double, double> QDiffLimits
		{
			get
			{
				// These limits are read from the SNP analysis scope, not the AQ scope, so changing
				// SNP settings also changes AQ quality grading.
				return new ValuePair<double, double>(SNPApplicationScopedParameters.Value.QDiffUncertainLimit, SNPApplicationScopedParameters.Value.QDiffFailLimit);
			}
		}

		/// <summary>
		/// By default the qscore limits for the calculate quality step is a property from the snp analysis
		/// application scope.
		/// </summary>
		public ValuePair<double, double> QScoreLimits
		{
			get
			{
				return new ValuePair<double, double>(SNPApplicationScopedParameters.Value.QScoreUncertainLimit, SNPApplicationScopedParameters.Value.QScoreFailLimit);
			}
		}

		#endregion

		#region IFrequencyCalculationDefaultParameterProvider Members

		/// <summary>
		/// By default the UseAlternativeHomopolymerFrequencyCalculation indicator for the frequency calculation step is a property for the
		/// AQ application scope.
		/// </summary>
		public bool UseAlternativeHomopolymerFrequencyCalculation
		{
			get
			{
				return AQApplicationScopedParameters.Value.UseAlternativeHomopolymerFrequencyCalculation;
			}
		}

		/// <summary>
		/// By default the HomopolymerMultiplicity for the complete dispensation order length step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public int HomopolymerMultiplicity
		{
			get
			{
				return AQApplicationScopedParameters.Value.HomopolymerMultiplicity;
			}
		}

		/// <summary>
		/// By default the polymorphism signal to noise limit, beyond which the peak has a signal to noise ratio that is too small for
		/// AQ analysis to give meaningful results, for the frequency calculation step is a property from the aq analysis
		/// application scope.
		/// </summary>
		public double PolymorphismSignalToNoiseLimit
		{
			get
			{
				// This maps to the stored SNPSignalToNoiseLimit. It is a separate setting from the
				// uncertain and fail limits used for PolymorphismSignalToNoiseLimits.
				return AQApplicationScopedParameters.Value.SNPSignalToNoiseLimit;
			}
		}

		/// <summary>
		/// Read from the general scope. It is the number of dispensations used for the insufficient
		/// data check.
		/// </summary>
		public int NrOfInsufficientDataDispensations
		{
			get { return GeneralApplicationScopedParameters.Value.NrOfInsufficientDataDispensations; }
		}

		/// <summary>
		/// Read from the AQ scope, while the matching dispensation count just above comes from the
		/// general scope.
		/// </summary>
		public double InsufficientDataWarningPercentage
		{
			get { return AQApplicationScopedParameters.Value.InsufficientDataWarningPercentage; }
		}

		#endregion

		#region IPeakStatisticsDefaultParameterProvider members
		/// <summary>
		/// Read from the AQ method scope, which differs from the AQ analysis scope the other AQ
		/// settings come from.
		/// </summary>
		public bool PeakStatistics
		{
			get { return AQMethodApplicationScopedParameters.Value.PeakStatistics; }
		}
		#endregion
	}
}
