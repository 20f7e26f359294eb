using System.Collections.Generic;
using PririRa.Analysis.AnalysisSteps.AdjustPeaks;
using PririRa.Analysis.AnalysisSteps.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.MeasureBaseLine;
using PririRa.Analysis.AnalysisSteps.PeakCharacterisation;
using PririRa.Analysis.AnalysisSteps.PeakStatistics;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Utils;
using Steps = PririRa.Analysis.AnalysisSteps;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
	/// <summary>
	/// Implements all interfaces to provide SQA defaultparameters
	/// </summary>
	public class SQADefaultParametersID :
		IPeakCharacterisationDefaultParameterProvider,
		IAdjustPeaksDefaultParameterProvider,
		ISQADefaultParameterProvider,
		IMeasureBaseLineDefaultParameterProvider,
		ICalculateQualityDefaultParameterProvider,
		IPeakStatisticsDefaultParameterProvider,
		ISQACompensateAndClassifyDefaultParameterProvider,
		ISQACalculateQualityDefaultParameterProvider
	{
		#region IPeakCharacterisationApplicationScopedParametersProvider interface
		/// <summary>
		/// The default interval length
		/// </summary>
		/// <value>The default interval length.</value>
		public int DefaultIntervalLength
		{
			// Nothing in this class is cached. Every getter reads .Value from its store at call
			// time, so a changed setting is seen on the next read. Each store is picked per
			// property, not per interface region.
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.DefaultIntervalLength; }
		}
		
		/// <summary>
		/// The start moment
		/// </summary>
		/// <value>The start moment.</value>
		public int StartMoment
		{
			// StartMoment and StopMoment are read independently. Nothing here checks that start
			// precedes stop.
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.StartMoment; }
		}
		
		/// <summary>
		/// The stop moment
		/// </summary>
		/// <value>The stop moment.</value>
		public int StopMoment
		{
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.StopMoment; }
		}
		
		/// <summary>
		/// The baseline drift interpolation range
		/// </summary>
		/// <value>The baseline drift interpolation range.</value>
		public int BaselineDriftInterpolationRange
		{
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.BaselineDriftInterpolationRange; }
		}

	    /// <summary>
	    /// Gets the integration interval (number of datapoints).
	    /// </summary>
	    /// <value>Interval for intensity integration</value>
	    public int IntegrationInterval
	    {
		    // The value counts data points, like the other interval settings from the
		    // initial-steps store.
		    get { return Steps.InitialStepsApplicationScopedParametersID.Value.IntegrationInterval; }
	    }

		/// <summary>
		/// The signal to noise limit
		/// </summary>
		/// <value>The signal to noise limit.</value>
		public double SignalToNoiseLimit
		{
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.SignalToNoiseLimit; }
		}
	    
		/// <summary>
		/// The end factor
		/// </summary>
		/// <value>The end factor.</value>
		public double EndFactor
		{
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.EndFactor; }
		}
		
		#endregion
		
		#region IAdjustPeaksApplicationScopedParametersProvider interface
		/// <summary>
		/// The adjust peak nucleotide
		/// </summary>
		/// <value>The adjust peak nucleotide.</value>
		public char AdjustPeakNucleotide
		{
			// Only the first character of the configured nucleotide string is used. An empty
			// string makes this getter throw IndexOutOfRangeException rather than return a
			// default.
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.AdjustPeakNucleotide[0]; }
		}
        
		/// <summary>
		/// The adjust peak factor
		/// </summary>
		/// <value>The adjust peak factor.</value>
		public double AdjustPeakFactor
		{
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.AdjustPeakFactor; }
		}

		/// <summary>
		/// The adjust peak compensation level
		/// </summary>
		/// <value>The adjust peak compensation level.</value>
		public int AdjustPeakCompensationLevel
		{
			get { return Steps.InitialStepsApplicationScopedParametersID.Value.AdjustPeakCompensationLevel; }
		}
		#endregion
		
		#region ISQAApplicationScopedParameterProvider interface
		/// <summary>
		/// The plus shift comp level
		/// </summary>
		/// <value>The plus shift comp level.</value>
		public int PlusShiftCompLevel
		{
			// The SQA shift and classification settings below all come from the SQA
			// application-scoped store.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.PlusShiftCompLevel; }
		}
		/// <summary>
		/// The minus shift comp level
		/// </summary>
		/// <value>The minus shift comp level.</value>
		public int MinusShiftCompLevel
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MinusShiftCompLevel; }
		}
		/// <summary>
		/// The number of first N intervals to use for computation of lower and upper spf
		/// limits for template strand present factor.
		/// </summary>
		/// <value>The nr of used disps.</value>
		public int NrOfUsedDisps
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.NrOfUsedDisps; }
		}
		/// <summary>
		/// The plus shift comp on
		/// </summary>
		/// <value><c>true</c> if plus shift comp on; otherwise, <c>false</c>.</value>
		public bool PlusShiftCompOn
		{
			// This on/off switch is read separately from PlusShiftCompLevel. Both come from the
			// same store.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.PlusShiftCompOn; }
		}
		/// <summary>
		/// The minus shift comp on
		/// </summary>
		/// <value><c>true</c> if minus shift comp on; otherwise, <c>false</c>.</value>
		public bool MinusShiftCompOn
		{
			// This on/off switch is read separately from MinusShiftCompLevel and
			// MinusShiftMultiplicity.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MinusShiftCompOn; }
		}
		/// <summary>
		/// The re analyze with known bases
		/// </summary>
		/// <value><c>true</c> if re analyze with known bases; otherwise, <c>false</c>.</value>
		public bool ReAnalyzeWithKnownBases
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.ReAnalyzeWithKnownBases; }
		}
		/// <summary>
		/// The restart comp on
		/// </summary>
		/// <value><c>true</c> if restart comp on; otherwise, <c>false</c>.</value>
		public bool RestartCompOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.RestartCompOn; }
		}
		/// <summary>
		/// The minus shift multiplicity
		/// </summary>
		/// <value>The minus shift multiplicity.</value>
		public int MinusShiftMultiplicity
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MinusShiftMultiplicity; }
		}
		/// <summary>
		/// The shift peak limit
		/// </summary>
		/// <value>The shift peak limit.</value>
		public double ShiftPeakLimit
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.ShiftPeakLimit; }
		}
		/// <summary>
		/// The max minus shift percentage
		/// </summary>
		/// <value>The max minus shift percentage.</value>
		public double MaxMinusShiftPercentage
		{
			// The max and min minus shift percentages are separate settings. Nothing here checks
			// that min does not exceed max.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MaxMinusShiftPercentage; }
		}
		/// <summary>
		/// The min minus shift percentage
		/// </summary>
		/// <value>The min minus shift percentage.</value>
		public double MinMinusShiftPercentage
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MinMinusShiftPercentage; }
		}
		/// <summary>
		/// The max plus shift percentage
		/// </summary>
		/// <value>The max plus shift percentage.</value>
		public double MaxPlusShiftPercentage
		{
			// The max and min plus shift percentages are separate settings. Nothing here checks
			// their order.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MaxPlusShiftPercentage; }
		}
		/// <summary>
		/// The min plus shift percentage
		/// </summary>
		/// <value>The min plus shift percentage.</value>
		public double MinPlusShiftPercentage
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MinPlusShiftPercentage; }
		}
		/// <summary>
		/// The max restart percentage
		/// </summary>
		/// <value>The max restart percentage.</value>
		public double MaxRestartPercentage
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MaxRestartPercentage; }
		}
		/// <summary>
		/// The blank weight
		/// </summary>
		/// <value>The blank weight.</value>
		public double BlankWeight
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.BlankWeight; }
		}
		/// <summary>
		/// The one peak limit
		/// </summary>
		/// <value>The one peak limit.</value>
		public double OnePeakLimit
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.OnePeakLimit; }
		}

		/// <summary>
		/// The group peak window step
		/// </summary>
		/// <value>The group peak window step.</value>
		public int WindowStep
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.WindowStep; }
		}
		/// <summary>
		/// The high peak factor
		/// </summary>
		/// <value>The high peak factor.</value>
		public int HighPeakFactor
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.HighPeakFactor; }
		}
		/// <summary>
		/// The group peak window size
		/// </summary>
		/// <value>The group peak window size.</value>
		public int GroupingWindowSize
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.GroupingWindowSize; }
		}
		/// <summary>
		/// The max peak mult
		/// </summary>
		/// <value>The max peak mult.</value>
		public int MaxPeakMult
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MaxPeakMult; }
		}
		/// <summary>
		/// Gets the nr of disps first interval.
		/// </summary>
		/// <value>The nr of disps first interval.</value>
		public int NrOfDispsFirstInterval
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.NrOfDispsFirstInterval; }
		}
		
		/// <summary>
		/// Gets the shift percentage.
		/// </summary>
		/// <value>The shift percentage.</value>
		public double ShiftPercentage
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.ShiftPercentage; }
		}
		
		/// <summary>
		/// Gets the classification levels.
		/// </summary>
		/// <value>The classification levels.</value>
		public List<double> ClassificationLevels {
			// The list is returned as the store supplies it, and no copy is made here. Changes a
			// caller makes go to whatever object the store returned.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.ClassificationLevels; }
		}
		#endregion
		#region ISQAUserScopedAnalysisSpecificParameterProvider interface
		/// <summary>
		/// Gets the analyzable template signal to noise limit.
		/// </summary>
		/// <value>The analyzable template signal to noise limit.</value>
		public double AnalyzableTemplateSNLimit
		{
			// This sits in the user-scoped region but is read from the application-scoped SQA
			// store.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.AnalyzableTemplateSNLimit; }
		}
		
		#endregion
		#region IMeasureBaseLineApplicationScopedParametersProvider interface
		/// <summary>
		/// The nr of inefficient data dispensations for the measurement of a baseline
		/// </summary>
		/// <value>The inefficient data disps.</value>
		public int NrOfInsufficientDataDispensations
		{
			// This comes from the general store shared across analysis types, not the SQA store.
			get { return Steps.GeneralApplicationScopedParametersID.Value.NrOfInsufficientDataDispensations; }
		}
		#endregion
		#region ISQAInsufficientDataApplicationScopedParameterProvider interface
		/// <summary>
		/// Gets the insufficient data warning percentage.
		/// </summary>
		/// <value>The insufficient data warning percentage.</value>
		public double InsufficientDataWarningPercentage
		{
			// This reads the SQA application-scoped store, while the related
			// NrOfInsufficientDataDispensations comes from the general store.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.InsufficientDataWarningPercentage; }
		}
		#endregion
		#region ICalculateQualityApplicationScopedParametersProvider interface
		/// <summary>
		/// The template noise devation limits.
		/// </summary>
		/// <value>The template noise deviation limits.</value>
		public ValuePair<double, double> TemplateNoiseDeviationLimits
		{
			get {
				// A new pair is built on every read, with the check limit first and the fail limit
				// second. Callers that compare the two components rely on that order.
				var templateNoiseDeviationLimits = new ValuePair<double, double>(
					Steps.GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationCheckLimit,
					Steps.GeneralApplicationScopedParametersID.Value.TemplateNoiseDeviationFailLimit);
				
				return templateNoiseDeviationLimits;
			}
		}

		/// <summary>
		/// Gets the minimum number off analyzable peaks allowed.
		/// </summary>
		/// <value>The min no of peaks allowed.</value>
		public int MinNoOfPeaksAllowed
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.MinNoOfPeaksAllowed; }
		}
		
		/// <summary>
		/// Gets the homopolymer warning on.
		/// </summary>
		/// <value><c>true</c> if homopolymer warning on; otherwise, <c>false</c>.</value>
		public bool HomopolymerWarningOn
		{
			// This reads StringentHomopolymerScoringOn, not a homopolymer warning setting of its
			// own. It always returns the same value as StringentHomopolymerScoringOn, so changing
			// that setting changes both properties.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.StringentHomopolymerScoringOn; }
		}
		
		/// <summary>
		/// Gets the wide peaks warning on.
		/// </summary>
		/// <value><c>true</c> if wide peaks warning on; otherwise, <c>false</c>.</value>
		public bool WidePeaksWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.WidePeaksWarningOn; }
		}
		
		/// <summary>
		/// Gets the spurious peaks warning on.
		/// </summary>
		/// <value><c>true</c> if spurious peaks warning on; otherwise, <c>false</c>.</value>
		public bool SpuriousPeaksWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.SpuriousPeaksWarningOn; }
		}
		
		/// <summary>
		/// Gets the dispensation error warning on.
		/// </summary>
		/// <value><c>true</c> if dispensation error warning on; otherwise, <c>false</c>.</value>
		public bool DispErrorWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.DispErrorWarningOn; }
		}
		
		/// <summary>
		/// Gets the RPH warning on.
		/// </summary>
		/// <value><c>true</c> if RPH warning on; otherwise, <c>false</c>.</value>
		public bool RPHWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.RPHWarningOn; }
		}
		
		/// <summary>
		/// Gets the initial baseline warning on.
		/// </summary>
		/// <value><c>true</c> if initial baseline warning on; otherwise, <c>false</c>.</value>
		public bool InitialBaselineWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.InitialBaselineWarningOn; }
		}
		
		/// <summary>
		/// Gets the peak height variation warning on.
		/// </summary>
		/// <value><c>true</c> if peak height variation warning on; otherwise, <c>false</c>.</value>
		public bool PeakHeightVarWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.PeakHeightVarWarningOn; }
		}
		
		/// <summary>
		/// Gets the SPF warning on.
		/// </summary>
		/// <value><c>true</c> if SPF warning on; otherwise, <c>false</c>.</value>
		public bool SPFWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.SPFWarningOn; }
		}
		
		/// <summary>
		/// Gets the s/n warning on.
		/// </summary>
		/// <value><c>true</c> if s/n warning on; otherwise, <c>false</c>.</value>
		public bool SNWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.SNWarningOn; }
		}
		
		/// <summary>
		/// Gets the background warning on.
		/// </summary>
		/// <value><c>true</c> if background warning on; otherwise, <c>false</c>.</value>
		public bool BackgroundWarningOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.BackgroundWarningOn; }
		}

		/// <summary>
		/// Gets the warning detection on.
		/// </summary>
		/// <value><c>true</c> if warning detection on; otherwise, <c>false</c>.</value>
		public bool WarningDetectionOn
		{
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.WarningDetectionOn; }
		}
		
		/// <summary>
		/// Gets the quality window size.
		/// </summary>
		/// <value>The quality window size.</value>
		public int QualityWindowSize
		{
			// This is read from the user-scoped analysis-specific store, not the
			// application-scoped one.
			get { return Steps.SQAAnalysis.SQAUserScopedAnalysisSpecificParametersID.Value.QualityWindowSize; }
		}
		/// <summary>
		/// The check homopolymer Limit
		/// </summary>
		/// <value>The check homopolymer Limit.</value>
		public int CheckHomopolymerLimit	
		{
			// This is read from the user-scoped analysis-specific store, like QualityWindowSize
			// and the RLU cutoff limits.
			get { return Steps.SQAAnalysis.SQAUserScopedAnalysisSpecificParametersID.Value.CheckHomopolymerLimit; }
		}
		/// <summary>
		/// The stringent homopolymer scoring on
		/// </summary>
		/// <value><c>true</c> if stringent homopolymer scoring on; otherwise, <c>false</c>.</value>
		public bool StringentHomopolymerScoringOn
		{
			// This is the same source that HomopolymerWarningOn reads, so the two properties
			// cannot differ.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.StringentHomopolymerScoringOn;}
		}
		
		/// <summary>
		/// Gets the adjusted upper SFP limits.
		/// </summary>
		/// <value>The adjusted upper SFP limits.</value>
		public List<double> AdjustedUpperSFPLimits
		{
			// The list is returned as the store supplies it, with no copy made here. The adjusted
			// and default SFP limits are four separate settings.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.AdjustedUpperSFPLimits; }
		}
		
		/// <summary>
		/// Gets the adjusted lower SFP limits.
		/// </summary>
		/// <value>The adjusted lower SFP limits.</value>
		public List<double> AdjustedLowerSFPLimits
		{
			// The list is returned as the store supplies it, with no copy made here.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.AdjustedLowerSFPLimits; }
		}
		
		/// <summary>
		/// Gets the default upper SFP limits.
		/// </summary>
		/// <value>The default upper SFP limits.</value>
		public List<double> DefaultUpperSFPLimits
		{
			// The list is returned as the store supplies it, with no copy made here.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.DefaultUpperSFPLimits; }
		}
		
		/// <summary>
		/// Gets the default lower SFP limits.
		/// </summary>
		/// <value>The default lower SFP limits.</value>
		public List<double> DefaultLowerSFPLimits
		{
			// The list is returned as the store supplies it, with no copy made here.
			get { return Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.DefaultLowerSFPLimits; }
		}
		
		/// <summary>
		/// Gets the RLU cutoff limits.
		/// </summary>
		/// <value>The RLU cutoff limits.</value>
		public ValuePair<double,double> RluCutoffLimits
		{
			get { 
				// The check limit comes first and the fail limit second. Both are read from the
				// user-scoped analysis-specific store, unlike most limits here, which come from
				// application-scoped stores.
				var rluCutOffLimits = new ValuePair<double,double>(
					Steps.SQAAnalysis.SQAUserScopedAnalysisSpecificParametersID.Value.RluCutoffCheckLimit,
					Steps.SQAAnalysis.SQAUserScopedAnalysisSpecificParametersID.Value.RluCutoffFailLimit);
				
				return rluCutOffLimits;
			}
		}
		
		/// <summary>
		/// Gets the overall baseline drift limits.
		/// </summary>
		/// <value>The overall baseline drift limits.</value>
		public ValuePair<double,double> OverallBaselineDriftLimits
		{
			get {
				// The check limit comes first and the fail limit second. Each read builds a new
				// pair from the SQA application-scoped store.
				var overallBaselineDriftLimits = new ValuePair<double, double>(
					Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.OverallBaselineDriftCheckLimit,
					Steps.SQAAnalysis.SQAApplicationScopedParametersID.Value.OverallBaselineDriftFailLimit);
				
				return overallBaselineDriftLimits;
			}
		}
		#endregion
		#region ISQACalculateQualityApplicationScopedParameterProvider interface
		/// <summary>
		/// Gets a value indicating whether [peak statistics].
		/// </summary>
		/// <value><c>true</c> if [peak statistics]; otherwise, <c>false</c>.</value>
		public bool PeakStatistics
		{
			// This is the only property here read from SQAMethodApplicationScopedParameters, a
			// store separate from the Steps stores.
			get { return SQAMethodApplicationScopedParameters.Value.PeakStatistics; }
		}
		
		/// <summary>
		/// Gets the substrate peaks limits.
		/// </summary>
		/// <value>The substrate peaks limits.</value>
		public ValuePair<double, double> SubstratePeaksLimits
		{
			get 
			{ 
				// The check limit comes first and the fail limit second, both from the general
				// store. The local name differs from the property name, but the values are the
				// substrate peak limits.
				var lowIntensityPeaksLimits = new ValuePair<double,double>( 
					Steps.GeneralApplicationScopedParametersID.Value.SubstratePeakCheckLimit,
					Steps.GeneralApplicationScopedParametersID.Value.SubstratePeakFailLimit);
				
				return lowIntensityPeaksLimits;
			}
		}
		/// <summary>
		/// Gets the substrate peak SN limit.
		/// </summary>
		/// <value>The substrate peak SN limit.</value>
		public double SubstratePeakSNLimit
		{ 
			get {
				// This is read from the general store, like the substrate peak check and fail
				// limits.
				return Steps.GeneralApplicationScopedParametersID.Value.SubstratePeakSNLimit;
			}
		}
		/// <summary>
		/// Gets the mean peak width limits.
		/// </summary>
		/// <value>The mean peak width limits.</value>
		public ValuePair<double, double> MeanPeakWidthLimits
		{
			get 
			{ 
				// The check limit comes first and the fail limit second, both from the general
				// store. Each read builds a fresh pair.
				var meanPeakWidthLimits = new ValuePair<double,double>(
					Steps.GeneralApplicationScopedParametersID.Value.MeanPeakWidthCheckLimit,
					Steps.GeneralApplicationScopedParametersID.Value.MeanPeakWidthFailLimit);
				
				return meanPeakWidthLimits;				
			}
		}
		
		/// <summary>
		/// Gets the dispensation error limits.
		/// </summary>
		/// <value>The dispensation error limits.</value>
		public ValuePair<double, double> DispensationErrorLimits
		{
			get 
			{ 
				// The check limit comes first and the fail limit second, both from the general
				// store. Each read builds a fresh pair.
				var dispensationErrorLimits = new ValuePair<double, double>(
					Steps.GeneralApplicationScopedParametersID.Value.DispensationErrorCheckLimit,
					Steps.GeneralApplicationScopedParametersID.Value.DispensationErrorFailLimit);
				
				return dispensationErrorLimits;
			}
		}
		
		/// <summary>
		/// Gets the missing peaks in cycle limits.
		/// </summary>
		/// <value>The missing peaks in cycle limits.</value>
		public ValuePair<double, double> MissingPeaksInCycleLimits
		{
			get 
			{ 
				// The check limit comes first and the fail limit second, both from the general
				// store. The detection limit used with these is a separate property.
				var missingPeaksInCycleLimits = new ValuePair<double, double>(
					Steps.GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleCheckLimit,
					Steps.GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleFailLimit);
							
				return missingPeaksInCycleLimits;
			}
		}
		
		/// <summary>
		/// Gets the missing peaks in cycle detection limit.
		/// </summary>
		/// <value>The missing peaks in cycle detection limit.</value>
		public double MissingPeaksInCycleDetectionLimit
		{
			// This is a single detection threshold, separate from the check and fail pair in
			// MissingPeaksInCycleLimits.
			get { return Steps.GeneralApplicationScopedParametersID.Value.MissingPeaksInCycleDetectionLimit; }
		}

		/// <summary>
		/// Gets the min noise factor type1.
		/// </summary>
		/// <value>The min noise factor type1.</value>
		public double MinNoiseFactorType1
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.MinNoiseFactorType1; }
		}
		
		/// <summary>
		/// Gets the min noise factor type2.
		/// </summary>
		/// <value>The min noise factor type2.</value>
		public double MinNoiseFactorType2
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.MinNoiseFactorType2; }
		}
		
		/// <summary>
		/// Gets the min height factor.
		/// </summary>
		/// <value>The min height factor.</value>
		public double MinHeightFactor
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.MinHeightFactor; }
		}
		
		/// <summary>
		/// Gets a value indicating whether [ignore high pre sequencing signal].
		/// </summary>
		/// <value><c>true</c> if [ignore high pre sequencing signal]; otherwise, <c>false</c>.</value>
		public bool IgnoreHighPreSequencingSignal
		{
			// The Ignore flags below all come from the general store and are returned unchanged.
			get { return Steps.GeneralApplicationScopedParametersID.Value.IgnoreHighPreSequencingSignal; }
		}
		
		/// <summary>
		/// Gets a value indicating whether [save ignored warnings].
		/// </summary>
		/// <value><c>true</c> if [save ignored warnings]; otherwise, <c>false</c>.</value>
		public bool SaveIgnoredWarnings
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.SaveIgnoredWarnings; }
		}
		
		/// <summary>
		/// Gets a value indicating whether [ignore low signal to noise ratio].
		/// </summary>
		/// <value><c>true</c> if [ignore low signal to noise ratio]; otherwise, <c>false</c>.</value>
		public bool IgnoreLowSignalToNoiseRatio
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.IgnoreLowSignalToNoiseRatio; }
		}
		
		/// <summary>
		/// Gets a value indicating whether [ignore initial baseline drift].
		/// </summary>
		/// <value><c>true</c> if [ignore initial baseline drift]; otherwise, <c>false</c>.</value>
		public bool IgnoreInitialBaselineDrift
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.IgnoreInitialBaselineDrift; }
		}
		
		/// <summary>
		/// Gets a value indicating whether [ignore possible dispensation errors].
		/// </summary>
		/// <value>
		/// <c>true</c> if [ignore possible dispensation errors]; otherwise, <c>false</c>.
		/// </value>
		public bool IgnorePossibleDispensationErrors
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.IgnorePossibleDispensationErrors; }
		}
		
		/// <summary>
		/// Gets a value indicating whether [ignore wide peaks].
		/// </summary>
		/// <value>
		/// <c>true</c> if [ignore wide peaks]; otherwise, <c>false</c>.
		/// </value>
		public bool IgnoreWidePeaks
		{
			get { return Steps.GeneralApplicationScopedParametersID.Value.IgnoreWidePeaks; }
		}
		#endregion
	}
}
