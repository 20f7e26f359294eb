/*
 * Serves as the entry point of the CpG analysis, version 1.0. It supplies default per-dispensation
 * and per-site settings, keeps a setup's choices in step with edited sequences and dispensation
 * orders, and runs the analysis on a well and stores the result in the run. The peak helpers all
 * parse the S2A string into a Sequence and build a TheoreticalHistogram from it and the
 * dispensation order. They then read a peak-usage calculation to decide which dispensations may be
 * normalization, quality, reference or bisulfite-control peaks. Start values come from
 * application-, analysis- and user-scoped settings objects; the user-scoped setters save at once,
 * so later start values and default checks follow them. Setups and results are found in runs and
 * well setups by the type "CpG" and version 1.0, and are rebuilt from their XML form as
 * CpG-specific objects.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DetermineUseOfPeaks;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.CpGAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.GeneralAnalysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.Properties;
using Sellezo.PyroSmart.Analysis.AnalysisMethods;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.CpGAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
	/// <summary>
	/// Implements the CpG 1.0 application analysis; nearly every member is static, and the instance
	/// members forward to static helpers such as NewSetup, ValidateS2A and the XML reader.
	/// </summary>
	public class Analysis : BaseAnalysis, IApplicationAnalysisWithS2A, IApplicationAnalysis
	{
		/// <summary>
		/// Type name and version together form the key for every lookup, store and removal of CpG
		/// setups and results below; entries kept under other values are not reached by these
		/// helpers.
		/// </summary>
		private const string _type = "CpG";
		private const int _majorVersion = 1;
		private const int _minorVersion = 0;

		#region Constructor

		public Analysis ()
		{
		}

		#endregion

		#region Public Static Methods
		
		/// <summary>
		/// Finds the dispensations availible for selection as signal normalization peaks.
		/// </summary>
		/// <param name="s2a">The S2A sequence to use</param>
		/// <param name="dispensationOrder">The dispensation order to use</param>
		/// <returns>The array of booleans indicating which dispensations that can be used as signal normalization peaks</returns>
		public static bool[] EnableDispensationsForSelectionAsNormalizationPeak (string s2a, string dispensationOrder) 
		{
			// Each Enable... method follows the same pipeline: parse the S2A into a Sequence,
			// build the theoretical histogram against the dispensation order, run the peak-usage
			// calculation with default CpG parameters, and return one boolean array with one entry
			// per dispensation. InvalidSequenceException and AnalysisException give an empty
			// array; other exception types still propagate.
			CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData ();
			try {
				Sequence sequence = new Sequence (s2a);
				inData.TheoreticalHistogram = new TheoreticalHistogram (sequence, dispensationOrder);
				CpGDetermineUseOfPeaksParameters parameters = new CpGDetermineUseOfPeaksParameters (new CpGDefaultParameters ());
				CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate (inData, parameters);
				// ScalePeaks marks the dispensations that may be chosen for signal normalization.
				return result.ScalePeaks;
			} catch (InvalidSequenceException) { 
				return new bool [0];
			} catch (AnalysisException) {
				return new bool [0];
			}
		}
		
		/// <summary>
		/// Finds the dispensations availible for selection as reference peaks.
		/// </summary>
		/// <param name="s2a">The S2A sequence to use</param>
		/// <param name="dispensationOrder">The dispensation order to use</param>
		/// <returns>The array of booleans indicating which dispensations that can be used as reference peaks</returns>
		public static bool[] EnableDispensationsForSelectionAsReferencePeak (string s2a, string dispensationOrder) 
		{
			try {
				CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData ();
				Sequence sequence = new Sequence (s2a);
				inData.TheoreticalHistogram = new TheoreticalHistogram (sequence, dispensationOrder);
				CpGDetermineUseOfPeaksParameters parameters = new CpGDetermineUseOfPeaksParameters (new CpGDefaultParameters ());
				CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate (inData, parameters);
				// The length follows ScalePeaks and QualityPeaks is read at the same positions. A
				// dispensation is offered as a reference if it is either a quality or a scale
				// peak, e.g. scale [true,false,false] and quality [false,true,false] give
				// [true,true,false].
				bool[] referenceScalePeaks = new bool[result.ScalePeaks.Length];
				for (int i = 0; i < referenceScalePeaks.Length; i++)
					referenceScalePeaks[i] = result.QualityPeaks[i] || result.ScalePeaks[i];
				return referenceScalePeaks;
			} catch (InvalidSequenceException) { 
				return new bool [0];
			} catch (AnalysisException) {
				return new bool [0];
			}
		}
		
		/// <summary>
		/// Finds the dispensations availible for selection as possible bisulfite controls.
		/// </summary>
		/// <param name="s2a">The S2A sequence to use</param>
		/// <param name="dispensationOrder">The dispensation order to use</param>
		/// <returns>The array of booleans indicating which dispensations that can be used as possible bisulfite controls</returns>
		public static bool[] EnableDispensationsForSelectionAsPossibleBisulfiteControls (string s2a, string dispensationOrder) 
		{
			try {
				CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData ();
				Sequence sequence = new Sequence (s2a);
				inData.TheoreticalHistogram = new TheoreticalHistogram (sequence, dispensationOrder);
				CpGDetermineUseOfPeaksParameters parameters = new CpGDetermineUseOfPeaksParameters (new CpGDefaultParameters ());
				CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate (inData, parameters);
				return result.PossibleBisulfiteControlPositions;
			} catch (InvalidSequenceException) { 
				return new bool [0];
			} catch (AnalysisException) {
				return new bool [0];
			}
		}
		
		/// <summary>
		/// Finds the dispensations availible for selection as quality peaks.
		/// </summary>
		/// <param name="s2a">The S2A sequence to use</param>
		/// <param name="dispensationOrder">The dispensation order to use</param>
		/// <returns>The array of booleans indicating which dispensations that can be used as quality peaks</returns>
		public static bool[] EnableDispensationsForQualityPeak (string s2a, string dispensationOrder) 
		{
			try {
				CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData ();
				Sequence sequence = new Sequence (s2a);
				inData.TheoreticalHistogram = new TheoreticalHistogram (sequence, dispensationOrder);
				CpGDetermineUseOfPeaksParameters parameters = new CpGDetermineUseOfPeaksParameters (new CpGDefaultParameters ());
				CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate (inData, parameters);
				return result.QualityPeaks;
			} catch (InvalidSequenceException) { 
				return new bool [0];
			} catch (AnalysisException) {
				return new bool [0];
			}
		}
		
		/// <summary>
		/// Returns the dispensations the peak-usage calculation marks as bisulfite treatment
		/// controls, with the same pipeline and empty-array fallback as the methods above.
		/// </summary>
		public static bool[] EnableDispensationsForSelectionAsBisulfiteTreatmentControl (string s2a, string dispensationOrder) 
		{
			try {
				CpGDetermineUseOfPeaksInData inData = new CpGDetermineUseOfPeaksInData ();
				Sequence sequence = new Sequence (s2a);
				inData.TheoreticalHistogram = new TheoreticalHistogram (sequence, dispensationOrder);
				CpGDetermineUseOfPeaksParameters parameters = new CpGDetermineUseOfPeaksParameters (new CpGDefaultParameters ());
				CpGDetermineUseOfPeaksResult result = CpGDetermineUseOfPeaksAnalysis.Calculate (inData, parameters);
				return result.BisulfiteTreatmentControls;
			} catch (InvalidSequenceException) { 
				return new bool [0];
			} catch (AnalysisException) {
				return new bool [0];
			}
		}

		/// <summary>
		/// The start values equal the eligibility array, so every dispensation that may be a
		/// normalization peak starts selected.
		/// </summary>
		internal static bool[] NormalizationPeakStartValues (string s2a, string dispensationOrder)
		{
			return EnableDispensationsForSelectionAsNormalizationPeak (s2a, dispensationOrder);
		}

		/// <summary>
		/// Reconciles a user's normalization-peak choices after the dispensation order changes. A
		/// null or empty S2A or new order gives an empty array; without old choices the fresh
		/// eligibility array is returned.
		/// </summary>
		internal static bool[] NewNormalizationPeakValues (string s2a, string oldDispOrder, string dispensationOrder, bool[] oldNormalizationPeaks)
		{
			if (string.IsNullOrEmpty (s2a) || string.IsNullOrEmpty (dispensationOrder))
				return new bool [0];
			bool[] normalizationPeaks = EnableDispensationsForSelectionAsNormalizationPeak (s2a, dispensationOrder);
			// result and normalizationPeaks are the same array, so positions the loop does not
			// reach keep the freshly computed eligibility as their value.
			bool[] result = normalizationPeaks;
			if (oldNormalizationPeaks == null)
				return normalizationPeaks;
			// Old choices carry over only along the common prefix of the old and new orders, and
			// only where the position is still eligible. Example: old order "CTGA" with choices
			// [true,false,true,true] and new order "CTAG" with eligibility [true,true,false,true].
			// Position 0 keeps true and position 1 keeps the old false; at position 2 'G' differs
			// from 'A', so the loop stops and the result is [true,false,false,true].
			for (int i = 0; i < result.Length; i++)
			{
				// When the old choices run out, the remaining positions keep their defaults.
				if (oldNormalizationPeaks.Length <= i)
					break;
				if (oldDispOrder[i] != dispensationOrder[i])
					break;
				if (normalizationPeaks[i])
				{
					result [i] = oldNormalizationPeaks[i];	
				}
				else
				{
					result [i] = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Reference and bisulfite-control start values likewise preselect every eligible
		/// dispensation.
		/// </summary>
		internal static bool[] ReferencePeakStartValues (string s2a, string dispensationOrder)
		{
			return EnableDispensationsForSelectionAsReferencePeak (s2a, dispensationOrder);
		}
			
		internal static bool[] BisulfitTreatmentControlStartValues (string s2a, string dispensationOrder)
		{
			return EnableDispensationsForSelectionAsBisulfiteTreatmentControl (s2a, dispensationOrder);
		}
		
		/// <summary>
		/// One zero per dispensation; the result depends only on the length of dispensationOrder,
		/// and a null order raises a NullReferenceException at the Length access.
		/// </summary>
		internal static decimal[] NonSpecificSignalSubtractionStartValues (string s2a, string dispensationOrder)
		{
			int length = dispensationOrder.Length;
			decimal[] startValue = new decimal [length];
			for (int i = 0; i < length; i++)
				startValue [i] = 0;
			return startValue;
		}

		/// <summary>
		/// Builds a zeroed array sized to the new order and copies old subtraction values over the
		/// shared prefix of the old and new orders. Example: old order "CTGA" with [0.5,0.2,0.1,0]
		/// and new order "CTAG" give [0.5,0.2,0,0]. Positions beyond the old values stay zero.
		/// </summary>
		internal static decimal[] NewNonSpecificSignalSubtractionValues (string s2a, string oldDispOrder, string dispensationOrder, decimal[] oldNonSpecificSignalSubtractionValues)
		{
			if (string.IsNullOrEmpty (s2a) || string.IsNullOrEmpty (dispensationOrder))
				return new decimal [0];
			int length = dispensationOrder.Length;
			decimal[] startValue = new decimal [length];
			for (int i = 0; i < length; i++)
			{
				if (oldNonSpecificSignalSubtractionValues.Length <= i)
					break;
				if (oldDispOrder[i] != dispensationOrder[i])
					break;
				startValue [i] = 0;
				if (oldNonSpecificSignalSubtractionValues.Length > i)
					startValue [i] = oldNonSpecificSignalSubtractionValues [i];
			}
			return startValue;
		}
		
		/// <summary>
		/// Quality-peak start values preselect every dispensation eligible as a quality peak.
		/// </summary>
		internal static bool[] QualityPeakStartValues (string s2a, string dispensationOrder)
		{
			return EnableDispensationsForQualityPeak (s2a, dispensationOrder);
		}
		
		/// <summary>
		/// Same reconciliation as NewNormalizationPeakValues: an old choice survives on the common
		/// prefix of the orders where the position is still an eligible quality peak, and every
		/// other position keeps the fresh eligibility.
		/// </summary>
		internal static bool[] NewQualityPeakValues (string s2a, string oldDispOrder, string dispensationOrder, bool[] oldQualityPeaks)
		{
			if (string.IsNullOrEmpty (s2a) || string.IsNullOrEmpty (dispensationOrder))
				return new bool [0];
			bool[] qualityPeaks = EnableDispensationsForQualityPeak (s2a, dispensationOrder);
			bool[] result = qualityPeaks;
			if (oldQualityPeaks == null)
				return qualityPeaks;
			for (int i = 0; i < result.Length; i++)
			{
				if (oldQualityPeaks.Length <= i)
					break;
				if (oldDispOrder[i] != dispensationOrder[i])
					break;
				if (oldQualityPeaks.Length > i)
				{
					if (qualityPeaks[i])
					{
						result [i] = oldQualityPeaks[i];	
					}
					else
					{
						result [i] = false;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Same reconciliation for bisulfite treatment controls: old choices are kept on the common
		/// prefix of the orders where the position is still eligible.
		/// </summary>
		internal static bool[] NewBisulfiteTreatmentControls (string s2a, string oldDispOrder, string dispensationOrder, bool[] oldBisulfiteTreatmentControls)
		{
			if (string.IsNullOrEmpty (s2a) || string.IsNullOrEmpty (dispensationOrder))
				return new bool [0];
			bool[] bisulfiteTreatmentControls = EnableDispensationsForSelectionAsBisulfiteTreatmentControl (s2a, dispensationOrder);
			bool[] result = bisulfiteTreatmentControls;
			if (oldBisulfiteTreatmentControls == null)
				return bisulfiteTreatmentControls;
			for (int i = 0; i < result.Length; i++)
			{
				if (oldBisulfiteTreatmentControls.Length <= i)
					break;
				if (oldDispOrder[i] != dispensationOrder[i])
					break;
				if (oldBisulfiteTreatmentControls.Length > i)
				{
					if (bisulfiteTreatmentControls[i])
					{
						result [i] = oldBisulfiteTreatmentControls[i];	
					}
					else
					{
						result [i] = false;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Every dispensation starts with the blank pass limit enabled: one true per character of
		/// the order.
		/// </summary>
		internal static bool[] BlankPassLimitStartValues (string s2a, string dispensationOrder)
		{
			int length = dispensationOrder.Length;
			bool[] startValue = new bool [length];
			for (int i = 0; i < length; i++)
				startValue [i] = true;
			return startValue;
		}

		/// <summary>
		/// Every dispensation starts with the blank check limit enabled, one true per character of
		/// the order.
		/// </summary>
		internal static bool[] BlankCheckLimitStartValues (string s2a, string dispensationOrder)
		{
			int length = dispensationOrder.Length;
			bool[] startValue = new bool [length];
			for (int i = 0; i < length; i++)
				startValue [i] = true;
			return startValue;
		}

		/// <summary>
		/// General start values are read from the application-scoped settings on each access to the
		/// property.
		/// </summary>
		public static bool IgnoreHighPreSequencingSignalStartValue 
		{
			get {
				GeneralApplicationScopedParameters settings = GeneralApplicationScopedParameters.Value;
				return settings.IgnoreHighPreSequencingSignal;
			}
		}
		
		public static bool SaveIgnoredWarningsStartValue 
		{
			get {
				GeneralApplicationScopedParameters settings = GeneralApplicationScopedParameters.Value;
				return settings.SaveIgnoredWarnings;
			}
		}
		
		public static bool IgnoreLowSignalToNoiseRatioStartValue 
		{
			get {
				GeneralApplicationScopedParameters settings = GeneralApplicationScopedParameters.Value;
				return settings.IgnoreLowSignalToNoiseRatio;
			}
		}
		
		public static bool IgnoreInitialBaselineDriftStartValue 
		{
			get {
				GeneralApplicationScopedParameters settings = GeneralApplicationScopedParameters.Value;
				return settings.IgnoreInitialBaselineDrift;				
			}
		}

		public static bool IgnorePossibleDispensationErrorsStartValue 
		{
			get {
				GeneralApplicationScopedParameters settings = GeneralApplicationScopedParameters.Value;
				return settings.IgnorePossibleDispensationErrors;		
			}
		}
		
		public static bool IgnoreWidePeaksStartValue 
		{
			get {
				GeneralApplicationScopedParameters settings = GeneralApplicationScopedParameters.Value;
				return settings.IgnoreWidePeaks;						
			}
		}

		/// <summary>
		/// Signal-to-noise, stringency and methylation start values come from the CpG 1.0 analysis
		/// settings and are read on each access.
		/// </summary>
		public static decimal TemplateLimitSignalToNoiseStartValue 
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				return settings.SignalToNoise_TemplateLimit;						
			}
		}
		
		/// <summary>
		/// The "passed" start value maps to the polymorphism check limit and the "checked" start
		/// value to the failed limit; HasTheAnalysisParametersDefaultValues and
		/// SetTheAnalysisParametersToDefaultValues pair them the same way.
		/// </summary>
		public static decimal PolymorphismPassedLimitSignalToNoiseStartValue 
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				return settings.SignalToNoise_PolymorphismCheckLimit;						
			}
		}
		
		public static decimal PolymorphismCheckedSignalToNoiseStartValue 
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				return settings.SignalToNoise_PolymorphismFailedLimit;						
			}
		}
		
		public static StringencyLevel StringencyLevelStartValue 
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				return settings.StringencyLevel;						
			}
		}
		
		/// <summary>
		/// Stringency level SLA gives pattern stringency F; any other level goes through the shown
		/// conversion chain. CpGSumStringencyStartValue uses the same rule, so both always start
		/// equal.
		/// </summary>
		public static StringencyValue CpGPatternStringencyStartValue 
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				if (settings.StringencyLevel == StringencyLevel.SLA)
					return StringencyValue.F;
				else
					return settings.StringencyLevel.ToStringencyLevel ().ToStringencyValue ().ToStringencyValue ();						
			}
		}
		
		public static StringencyValue CpGSumStringencyStartValue
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				if (settings.StringencyLevel == StringencyLevel.SLA)
					return StringencyValue.F;
				else
					return settings.StringencyLevel.ToStringencyLevel ().ToStringencyValue ().ToStringencyValue ();						
			}
		}
		
		/// <summary>
		/// Stored as a double in the user-scoped settings: the getter converts to decimal, and the
		/// setter converts back and saves at once. A set therefore changes the start value for
		/// every later call, and a setup that matched the defaults in
		/// HasTheAnalysisParametersDefaultValues may no longer match.
		/// </summary>
		public static decimal ApeakReductionFactorStartValue
		{
			get {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				return (decimal)settings.APeakReductionFactor;						
			}
			set {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				settings.APeakReductionFactor = (double)value;
				settings.Save ();
			}
		}

		/// <summary>
		/// User-scoped like the reduction factor: the check limit is saved as a double as soon as
		/// it is set.
		/// </summary>
		public static decimal BisulfiteTreatmentControlCheckLevelStartValue 
		{
			get {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				return (decimal)settings.BisulfiteConversionControlCheckLimit;				
			}
			set {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				settings.BisulfiteConversionControlCheckLimit = (double) value; 
				settings.Save ();
			}
		}

		/// <summary>
		/// User-scoped fail limit, saved as a double as soon as it is set.
		/// </summary>
		public static decimal BisulfiteTreatmentControlFailedLevelStartValue 
		{
			get {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				return (decimal)settings.BisulfiteConversionControlFailLimit;			
			}
			set {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				settings.BisulfiteConversionControlFailLimit = (double)value;
				settings.Save ();
			}
		}

		/// <summary>
		/// RLU cutoff start values come from the same user-scoped settings but have no setter here.
		/// </summary>
		public static decimal RLUCutOffCheckValueStartValue 
		{
			get {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				return (decimal)settings.RluCutoffCheckLimit;				
			}
		}

		public static decimal RLUCutOffFailedValueStartValue 
		{
			get {
				CpGUserScopedAnalysisSpecificParameters settings = CpGUserScopedAnalysisSpecificParameters.Value;
				return (decimal)settings.RluCutoffFailLimit;				
			}
		}

		/// <summary>
		/// Both quality-count start values are zero, whatever nrSites is.
		/// </summary>
		public static int MaximalNrFailedOrCheckForPassedQualityStartValue (int nrSites)
		{
			return 0;
		}

		public static int MaximalNrFailedForCheckQualityStartValue (int nrSites)
		{
			return 0;
		}

		/// <summary>
		/// Blank spacing and the preferred blank orders are user-scoped dispensation settings saved
		/// on every set; GenerateDispensationOrder reads all three.
		/// </summary>
		public static int MinNrOfDispensationsBetweenBlanks
		{
			get {
				CpGUserScopedDispensationSpecificParameters parameters = CpGUserScopedDispensationSpecificParameters.Value;
				return parameters.ShortestDistanceBetweenBlanks;
			}
			set {
				CpGUserScopedDispensationSpecificParameters parameters = CpGUserScopedDispensationSpecificParameters.Value;
				parameters.ShortestDistanceBetweenBlanks = value;
				parameters.Save ();
			}
		}
		
		public static string PreferredForwardBlankOrder 
		{
			get {
				CpGUserScopedDispensationSpecificParameters parameters = CpGUserScopedDispensationSpecificParameters.Value;
				return parameters.PreferredForwardBlankOrder;
			}
			set {
				CpGUserScopedDispensationSpecificParameters parameters = CpGUserScopedDispensationSpecificParameters.Value;
				parameters.PreferredForwardBlankOrder = value;
				parameters.Save ();
			}
		}

		public static string PreferredReverseBlankOrder 
		{
			get {
				CpGUserScopedDispensationSpecificParameters parameters = CpGUserScopedDispensationSpecificParameters.Value;
				return parameters.PreferredReverseBlankOrder;
			}
			set {
				CpGUserScopedDispensationSpecificParameters parameters = CpGUserScopedDispensationSpecificParameters.Value;
				parameters.PreferredReverseBlankOrder = value;
				parameters.Save ();
			}
		}

		/// <summary>
		/// Validates the histogram with the CpG constraint, then lists the positions whose Analyze
		/// flag is set. Positions are counted over polymorphism subsequences only, region by region
		/// in order. Example: regions [text, P(analyze), text, P(no)] and [P(analyze)] give [0, 2].
		/// The two caught exception types give an empty list.
		/// </summary>
		public static List<int> AnalyzablePolymorphsism (string s2a, string dispensationOrder)
		{
			try {
				Sequence sequence = new Sequence (s2a);
				TheoreticalHistogram th = new TheoreticalHistogram (sequence, dispensationOrder);
				th.Validate (new CpGTheoreticalHistogramConstraint ());
				List<int> result = new List<int> ();
				int index = 0;
				foreach (SequenceRegion region in th.Regions)
				{
					foreach (SubSequence subSequence in region.Sequence.SubSequences)
					{
						if (subSequence is Polymorphism)
						{
							if (((Polymorphism)subSequence).Analyze)
								result.Add (index);
							// The counter moves on for every polymorphism, analyzed or not, so
							// skipped ones still use up a position.
							index++;
						}
					}
				}
				return result;
			}
			catch (InvalidSequenceException) { 
				return new List<int> ();
			} catch (AnalysisException) {
				return new List<int> ();
			}
		}
		
		public static decimal LowNormalMethylationStartValue 
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				return settings.LowNormalMethylationValue;						
			}
		}
		
		public static decimal HighNormalMethylationStartValue 
		{
			get {
				CpGAnalysis_1_0_Settings settings = CpGAnalysis_1_0_Settings.Value;
				return settings.HighNormalMethylationValue;						
			}
		}
		
		/// <summary>
		/// A null s2a gives an empty array, because NewSetup then returns null.
		/// </summary>
		public static bool[] AnalyzePolymorphismsStartValues (string s2a)
		{
			ICpGWellAnalysisSetup setup = NewSetup (s2a);
			if (setup != null)
			{
				return AnalyzePolymorphismsStartValues (NewSetup (s2a));
			}
			return new bool [0];
		}

		/// <summary>
		/// All entries start false. After the region loop only CpG positions with exactly two
		/// alleles are true; SNPs, other CpGs and positions in no region stay false. Example: a CpG
		/// with two alleles starts analyzed, and a SNP does not. The array length is the setup's
		/// total polymorphism count.
		/// </summary>
		public static bool[] AnalyzePolymorphismsStartValues (ICpGWellAnalysisSetup setup)
		{
			int totalNrPolymorphisms = setup.GetTotalNrPolymorphisms ();
			bool[] startValues = new bool [totalNrPolymorphisms];
			for (int i = 0; i < startValues.Length; i++)
				startValues[i] = false;
			int nrRegions = setup.GetNrRegions ();
			for (int i = 0; i < nrRegions; i++)
			{
				int[] indexes = setup.GetIndexesForPolymorphismsInRegion (i);
				for (int j = 0; j < indexes.Length; j++)
				{
					if (indexes.Length > 1)
					{
						startValues[indexes[j]] = false;
					}
					if (setup.GetPolymorphismType (indexes[j]) == PolymorphismType.SNP)
					{
						startValues[indexes[j]] = false;
					}
					if (setup.GetPolymorphismType (indexes[j]) == PolymorphismType.CpG)
					{
						if (setup.GetPolymorphismAlleles (indexes[j]).Length != 2)
						{
							startValues[indexes[j]] = false;
						}
						else
						{
							startValues[indexes[j]] = true;
						}
					}
				}
			}
			return startValues;
		}

		/// <summary>
		/// Validates against the default generation parameters only; the user-scoped blank settings
		/// that GenerateDispensationOrder applies are not used here.
		/// </summary>
		public static bool ValidateDispensationOrder (string s2a, string dispensationOrder)
		{
			ConstraintError error;
			return ValidateDispensationOrder (s2a, dispensationOrder, out error);
		}

		public static bool ValidateDispensationOrder (string s2a, string dispensationOrder, out ConstraintError error) 
		{
			CpGDefaultParameters defaultParams = new CpGDefaultParameters ();
			CpGDispensationOrderGenerationParameters parameters = new CpGDispensationOrderGenerationParameters (defaultParams);
			CpGDispensationOrderGenerationAnalysis analysis = new CpGDispensationOrderGenerationAnalysis ();
			return analysis.ValidateDispOrder (s2a, dispensationOrder, parameters, out error);
		}

		public static bool ValidateS2A (string s2a)
		{
			ConstraintError error;
			return ValidateS2A (s2a, out error);
		}

		/// <summary>
		/// error is assigned before the try, so the out value is set even when an exception occurs;
		/// any exception, including one from parsing the S2A, returns false.
		/// </summary>
		public static bool ValidateS2A (string s2a, out ConstraintError error)
		{
			error = new ConstraintError ();
			try {
				Sequence sequence = new Sequence (s2a);
				return sequence.Validate (out error, 
				                          new CpGAllelesConstraint (),
				                          new CpGSequenceConstraint ());
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Returns false when run or setup is null, or when the well's recorded order (without ES)
		/// is not a prefix of the setup's order. Example: with setup order "ACTGA", recorded "ACT"
		/// passes and recorded "ACG" fails.
		/// </summary>
		public static bool AnalyzeWell (IRun run, int wellNr, ICpGWellAnalysisSetup wellAS) 
		{
			if (run == null || wellAS == null)
				return false;
			IWellData wellData = run.GetWellData (wellNr);
			
			if (!wellAS.GetDispOrder ().StartsWith (wellData.GetDispensationOrderWithoutES ()))
				return false;
			
			// The method input is the well's raw intensities, timestamps and dispensation moments,
			// its full recorded order and the setup's S2A.
			CpGAnalysisMethod method = new CpGAnalysisMethod ();
			CpGAnalysisInData inData = new CpGAnalysisInData (wellData.GetInstensities (), 
				                                                  wellData.GetIntensityTimestamps (),
				                                                  wellData.GetDispensationMoments (),
				                                                  wellData.GetDispensationOrder (),
				                                                  wellAS.GetS2A ());
			// Parameters start from the method defaults and are overridden from the setup; decimal
			// setup values become doubles, and each limit pair is given as (check, failed).
			ISetCpGAnalysisMethodParameters parameters = method.GetDefaultParameters ();
			parameters.RunName = run.Name;
			parameters.WellNr = wellNr;				
			parameters.AnalyzePolymorphismIndices = wellAS.GetAnalyzePolymorphisms ();
			parameters.APeakReductionFactor = (double) wellAS.APeakReductionFactor;
			parameters.RLUCutOffLimits = new ValuePair<double, double> ((double) wellAS.RLUCutOffCheckValue, (double) wellAS.RLUCutOffFailedValue);
			parameters.BisulfiteConversionControlLimits =  new ValuePair<double, double> ((double) wellAS.BisulfiteTreatmentControlCheckLevel, (double) wellAS.BisulfiteTreatmentControlFailedLevel);
			parameters.UserDefinedQualityPeaks = wellAS.QualityPeak;
			parameters.UserDefinedScalePeaks = wellAS.NormalizationPeaks;
			parameters.UserDefinedBisulfiteControls = wellAS.BisulfiteTreatmentControls;
			parameters.NormalizationDeviationStringencyLevel = wellAS.CpGSumDistanceStringencyValue;
			parameters.PatternDeviationStringencyLevel = wellAS.CpGPatternDistanceStringencyValue;
			parameters.NonSpecificSignalSubstraction = ConvertArray.ToDoubleArray (wellAS.NonSpecificSignalSubtraction);
			ICpGAnalysisMethodResult result= new CpGAnalysisMethodResult ();
			method.Run (inData, parameters, result);
			
			// The same result object also exposes pyrogram characteristics; they are written to
			// the run only when all four per-dispensation arrays are present.
			IPyrogramCharacterisationMethodResult pyroResult = result;
			
			if (pyroResult != null)
			{
				if (pyroResult.SignalToNoise != null &&
				    pyroResult.SignalValues != null && 
				    pyroResult.PeakAreas != null &&
				    pyroResult.PeakWidths != null)
					run.SetPyrogramCharateristics (wellNr,
					                               pyroResult.SignalValues, 
					                               pyroResult.PeakAreas, 
					                               pyroResult.PeakWidths, 
					                               pyroResult.SignalToNoise,
					                               pyroResult.BaselineOffset,
					                               pyroResult.ReagentPeakHeight,
					                               pyroResult.ReagentPeakArea,
					                               pyroResult.ReagentPeakWidth,
					                               pyroResult.ReagentPeakSignalToNoise,
					                               pyroResult.ESNoise);
			}
			
			if (result != null) 
			{
				// The transfer sets the setup's order to the recorded order, and that same setup
				// object is then stored as the well's current setup with an empty note.
				ICpGWellAnalysisResult res = TransferAnalysisResult (result, wellAS, wellData.GetDispensationOrderWithoutES ());
				run.AddWellAnalysisResult (wellNr, res);
				run.SetCurrentWellAnalysisSetup (wellAS, wellNr, string.Empty);
				return true;
			} 
			else
			{
				return false;
			}
		}
		
		/// <summary>
		/// Analyzes with the CpG 1.0 setup currently stored for the well; returns false if the run
		/// is null or holds no such setup.
		/// </summary>
		public static bool AnalyzeWellWithDefaultSetup (IRun run, int wellNr)
		{
			if (run == null)
				return false;
			run.GetWellSetup (wellNr);
			
			ICpGWellAnalysisSetup wellAS = GetWellAnalysisSetup (run, wellNr);
			if (wellAS == null)
				return false;
			return AnalyzeWell (run, wellNr, wellAS);
		}

		/// <summary>
		/// A null or empty order is returned unchanged; otherwise the insertion uses default
		/// generation parameters.
		/// </summary>
		public static string InsertBisulfiteTreatmentControl (string sequence, string dispensationOrder, int dispIdx)
		{
			if (string.IsNullOrEmpty (dispensationOrder))
				return dispensationOrder;

			CpGDefaultParameters defaultParameters = new CpGDefaultParameters ();
			CpGDispensationOrderGenerationParameters parameters = new CpGDispensationOrderGenerationParameters (defaultParameters);
			return CpGDispensationOrderGenerationAnalysis.InsertBisulfiteTreatmentControl (new Sequence (sequence), dispensationOrder, dispIdx, parameters);
		}
		
		/// <summary>
		/// A null or empty order is returned unchanged; otherwise the removal uses default
		/// generation parameters.
		/// </summary>
		public static string RemoveBisulfiteTreatmentControl (string sequence, string dispensationOrder, int dispIdx)
		{
			if (string.IsNullOrEmpty (dispensationOrder))
				return dispensationOrder;
			
			CpGDefaultParameters defaultParameters = new CpGDefaultParameters ();
			CpGDispensationOrderGenerationParameters parameters = new CpGDispensationOrderGenerationParameters (defaultParameters);
			return CpGDispensationOrderGenerationAnalysis.RemoveBisulfiteTreatmentControl (new Sequence (sequence), dispensationOrder, dispIdx, parameters);
		}

		/// <summary>
		/// Analyzes each active well with its stored setup; an exception in one well is swallowed
		/// so the others still run, and per-well success is not reported.
		/// </summary>
		public static void AnalyzeAllWellsInThePlateWithDefaultSetup (IRun run)
		{
			int[] wells = run.GetActiveWells ();
			foreach (int i in wells)
			{
				try {
					AnalyzeWellWithDefaultSetup (run, i);
				} catch { }
			}
		}
		
		/// <summary>
		/// Delegates to the shared variable-position quality rule with the two count limits.
		/// </summary>
		public static Quality GetTotalQuality (AnalysisQuality overallQuality, List<Quality> qualities, int maximalNrCheckedOrFailedForPassedQuality, int maximalNrFailedForCheckedQuality)
		{
			return VariablePositionAnalysisMethodResult.GetTotalQuality(overallQuality,qualities,maximalNrCheckedOrFailedForPassedQuality,maximalNrFailedForCheckedQuality);
		}

		#endregion
		
		
		#region Private Static Methods

		/// <summary>
		/// Sets the recorded order on the setup before the result is built from it, so the result
		/// starts from the order actually dispensed; the caller's setup object changes as well.
		/// </summary>
		private static ICpGWellAnalysisResult TransferAnalysisResult (ICpGAnalysisMethodResult result, ICpGWellAnalysisSetup wellAS, string  realDispOrder)
		{
			
			wellAS.SetDispOrder (realDispOrder);
			CpGWellAnalysisResult wellResult = new CpGWellAnalysisResult (wellAS);
			
			// Method version parts and name are copied from the analysis result.
			wellResult.MethodMajorVersion = result.AnalysisMethodVersion.Major;
			wellResult.MethodMinorVersion = result.AnalysisMethodVersion.Minor;
			wellResult.MethodBuildVersion = result.AnalysisMethodVersion.Build;
			wellResult.MethodRevisionVersion = result.AnalysisMethodVersion.Revision;
			wellResult.MethodName = result.AnalysisMethodName;
			
			// For each analyzed CpG index the quality is always stored; methylation is stored only
			// when the site result is a CpGAnalysisResult.
			List<int> analyzedCpGs = result.GetAnalyzedCpGIndices ();
			foreach (int i in analyzedCpGs)
			{
				PolymorphismAnalysisResult cpgResult = result.GetSiteResult (i);
				wellResult.SetPolymorphismQuality (i, cpgResult.Quality.Quality);
				CpGAnalysisResult cpgAnalysisResult = cpgResult as CpGAnalysisResult;
				if (cpgAnalysisResult != null)
					wellResult.SetSiteMethylation (i, cpgAnalysisResult.MethylationLevel);
			}

			// A region with an empty compensated histogram is skipped entirely, including its
			// warnings.
			int nrRegions = result.GetNrOfRegions ();
			for (int i = 0; i < nrRegions; i++)
			{
				decimal[] values = result.GetRegionCompensatedTheoreticalHistograms (i);
				if (values.Length > 0)
				{
					wellResult.SetCompensatedTheoreticalPeakHaightsInRegion (i, values);
					List<Warning> regionWarnings = result.GetRegionWarnings (i);
					foreach (Warning w in regionWarnings)
					{
						wellResult.AddWarning (i, w.Message, w.Severity, w.Type);
					}
				}
			}

			// Overall quality uses the setup's limits on how many checked or failed sites still
			// allow a passed or checked result; overall warnings are added without a region index.
			wellResult.SetOverallQuality (result.GetTotalQuality (wellAS.MaximalNrCheckedOrFailedForPassedQuality, wellAS.MaximalNrFailedForCheckedQuality));
			List<Warning> ws = result.GetOverallWarnings ();
			foreach (Warning w in ws)
			{
				wellResult.AddWarning (w.Message, w.Severity, w.Type);
			}
			return wellResult;
		}

		/// <summary>
		/// Returns an empty string for a null or empty S2A, or when generation throws
		/// DispensationOrderException; exceptions from parsing or validating the sequence are not
		/// caught here.
		/// </summary>
		public static string GenerateDispensationOrder (string s2a)
		{
			if (s2a == null || s2a == string.Empty)
				return string.Empty;
			Sequence seq = new Sequence (s2a);
			seq.Validate (new CpGAllelesConstraint (), new CpGSequenceConstraint ());
			
			CpGDefaultParameters defaultParams = new CpGDefaultParameters ();
			CpGDispensationOrderGenerationParameters parameters = new CpGDispensationOrderGenerationParameters (defaultParams);
			// Default parameters are overridden with the user-scoped blank spacing and preferred
			// blank orders.
			parameters.ShortestDistanceBetweenBlanks = MinNrOfDispensationsBetweenBlanks;
			parameters.PreferredForwardBlankOrder = PreferredForwardBlankOrder;
			parameters.PreferredReverseBlankOrder = PreferredReverseBlankOrder;
			
			CpGDispensationOrderGenerationInData inData = new CpGDispensationOrderGenerationInData (seq);
			
			CpGDispensationOrderGenerationAnalysis analysis = new CpGDispensationOrderGenerationAnalysis ();
			string result;
			try {
				CpGDispensationOrderGenerationResult dispensationOrderResult = analysis.Calculate (inData, parameters);
				result = dispensationOrderResult.DispensationOrder;
			}
			catch (DispensationOrderException) {
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Unlike NewSetup, an empty S2A also gives null here.
		/// </summary>
		public ICpGWellAnalysisSetup NewCpGWellAnalysisSetup (string s2a)
		{
			if (s2a == null || s2a == string.Empty)
				return null;
			return new CpGWellAnalysisSetup (s2a);
		}
		
		/// <summary>
		/// Reads the first depth-1 Entry of an assay design XML file into a new well setup; returns
		/// null if the file is missing or no such Entry is found.
		/// </summary>
		public override IWellSetup ReadFromAssayDesignDocument (string path) 
		{
			if (!System.IO.File.Exists (path))
				return null;
			XmlTextReader xmlNav = new XmlTextReader (path);
			xmlNav.WhitespaceHandling = WhitespaceHandling.None;
			// With no resolver, external references in the document are not fetched.
			xmlNav.XmlResolver = null;
			try 
			{
				while (xmlNav.Read ())
				{
					switch (xmlNav.NodeType)
					{
						case XmlNodeType.Element :
							switch (xmlNav.Name)
							{
								// For a top-level CpGSequence the reader moves forward to its
								// first depth-4 Sequence element and reads its content without
								// storing it; the outer scan then continues from there.
								case "CpGSequence" :
									if (xmlNav.Depth != 1)
										break;
									while (xmlNav.Read ())
									{
										if (xmlNav.NodeType == XmlNodeType.Element &&
										    xmlNav.Depth == 4 &&
										    xmlNav.Name == "Sequence")
										{
											xmlNav.ReadElementContentAsString ();
											break;
										}
									}
									break;
								// Only a depth-1 Entry is handled. Its descendants are read while
								// depth stays above 1, and the method returns when the Entry ends.
								case "Entry" :
									if (xmlNav.Depth != 1)
										break;
									WellSetupBO result = new WellSetupBO ();
									int nrSequences = 0; 
									// The checks are separate ifs, so when
									// ReadElementContentAsString moves the reader on, the new node
									// is tested by the later checks in the same pass.
									while (xmlNav.Read () && xmlNav.Depth > 1)
									{
										if (xmlNav.NodeType == XmlNodeType.Element &&
										    xmlNav.Depth == 2 &&
										    xmlNav.Name == "EntryId")
										{
											result.Name = xmlNav.ReadElementContentAsString ();
										}
										if (xmlNav.NodeType == XmlNodeType.Element &&
										    xmlNav.Depth == 2 &&
										    xmlNav.Name == "Notes")
										{
											result.Note = xmlNav.ReadElementContentAsString ();
										}
										// Only the first depth-4 Sequence creates the analysis
										// setup; later ones are ignored.
										if (xmlNav.NodeType == XmlNodeType.Element &&
										    xmlNav.Depth == 4 &&
										    xmlNav.Name == "Sequence" &&
										    nrSequences < 1)
										{
											nrSequences ++;
											string s2a = xmlNav.ReadElementContentAsString ();
											ICpGWellAnalysisSetup setup = NewSetup (s2a);
											result.AddOrReplaceWellAnalysisSetup (setup);
										}
										// PositionName carries a one-based index attribute that
										// becomes zero-based, e.g. index="3" names polymorphism 2.
										// The name is the first text node inside the element, and
										// the attribute must be the element's first one.
										if (xmlNav.NodeType == XmlNodeType.Element &&
										    xmlNav.Depth == 4 &&
										    xmlNav.Name == "PositionName")
										{
											string name = string.Empty;
											int index = -1;
											xmlNav.MoveToFirstAttribute ();
											if (xmlNav.NodeType == XmlNodeType.Attribute && xmlNav.Name == "index")
											{
												index = xmlNav.ReadContentAsInt () - 1;
											}
											while (xmlNav.Read () && xmlNav.Depth >= 4)
											{
												if (xmlNav.NodeType == XmlNodeType.Text)
												{
													name = xmlNav.Value;
													break;
												}
											}
											// GetWellAnalysisSetup returns a new object rebuilt
											// from XML, so the change is written back with
											// AddOrReplaceWellAnalysisSetup. It applies only if
											// the name is non-empty, the index was found and an
											// earlier Sequence created a setup.
											ICpGWellAnalysisSetup setup = GetWellAnalysisSetup (result);
											if (name != string.Empty && 
											    index != -1 && 
											    setup != null)
											{
												setup.SetPolymorphismName (name, index);
												setup.SetAnalyzePolymorphism (index, true);
												result.AddOrReplaceWellAnalysisSetup (setup);
											}
										}
									}
									// The reader is closed and nulled before returning, so the
									// finally block does not close it again.
									xmlNav.Close ();
									xmlNav = null;
									return result;
							}
							break;
					}
				}
			} catch (PyroSmartException e) {
				throw e;
			} catch (Exception exception)
			{
				throw new PyroSmartException (ExceptionMessages.ErrorWhenReadingFromADSWFile, exception.InnerException);
			} finally {
				if (xmlNav != null)
					xmlNav.Close ();
				xmlNav = null;
			}
			return null;
		}

		/// <summary>
		/// A null S2A gives null; an empty string still creates a setup.
		/// </summary>
		public static ICpGWellAnalysisSetup NewSetup (string s2a)
		{
			if (s2a == null)
				return null;
			return new CpGWellAnalysisSetup (s2a);
		}

		#endregion
		
		#region Static Utility Methods
		
		/// <summary>
		/// Removes only the CpG 1.0 analysis setup from the well setup.
		/// </summary>
		public static void RemoveSetup (IWellSetup wellSetup)
		{
			wellSetup.RemoveWellAnalysisSetup (_type, MajorVersion, MinorVersion);
		}

		#region Get Wellanalysissetup
		
	    /// <summary>
	    /// Looks up the CpG 1.0 setup, rebuilds it as a CpG setup and gives it the well setup's
	    /// dispensation order; returns null when none is stored.
	    /// </summary>
	    public static ICpGWellAnalysisSetup GetWellAnalysisSetup (IWellSetup wellSetup)
	    {
			IWellAnalysisSetup wellAnalysisSetup = wellSetup.GetWellAnalysisSetup (_type, MajorVersion, MinorVersion);
			if (wellAnalysisSetup == null)
				return null;
			
			ICpGWellAnalysisSetup result = GetWellAnalysisSetup (wellAnalysisSetup);
			result.SetDispOrder (wellSetup.DispensationOrder);
			return result;
		}
		
		/// <summary>
		/// Converts any well analysis setup into a new CpGWellAnalysisSetup through its XML form.
		/// </summary>
		public static ICpGWellAnalysisSetup GetWellAnalysisSetup (IWellAnalysisSetup wellAnalysisSetup)
		{
			XmlElement element = wellAnalysisSetup.ToXMLElement ();
			ICpGWellAnalysisSetup result = new CpGWellAnalysisSetup (element);
			element = null;
			return result;
		}
		
		/// <summary>
		/// Reads the analysis setup stored for the well in the run; the note filled in by the run
		/// is discarded.
		/// </summary>
		public static ICpGWellAnalysisSetup GetWellAnalysisSetup (IRun run, int wellNr)
		{
			string note = String.Empty;
			
			IWellAnalysisSetup wellAnalysisSetup = run.GetWellAnalysisSetup (wellNr, _type, MajorVersion, MinorVersion, ref note);

			if (wellAnalysisSetup == null)
				return null;
			
			ICpGWellAnalysisSetup result = GetWellAnalysisSetup (wellAnalysisSetup);
			return result;
		}
		
		/// <summary>
		/// As above, but the run derives the setup from the well setup.
		/// </summary>
		public static ICpGWellAnalysisSetup GetWellAnalysisSetupFromWellSetup (IRun run, int wellNr) 
		{
			string note = String.Empty;
			
			IWellAnalysisSetup wellAnalysisSetup = run.GetWellAnalysisSetupFromWellSetup (wellNr, _type, MajorVersion, MinorVersion, ref note);

			if (wellAnalysisSetup == null)
				return null;
			
			ICpGWellAnalysisSetup result = GetWellAnalysisSetup (wellAnalysisSetup);
			return result;
		}

		#endregion

		#region Get Wellanalysisresult

		/// <summary>
		/// Latest CpG 1.0 result for the well, or null if the run has none.
		/// </summary>
		public static ICpGWellAnalysisResult GetLatestResult (IRun run, int wellNr) 
		{
			IWellAnalysisResult res = run.GetLatestWellAnalysisResult (wellNr, _type, MajorVersion, MinorVersion);
			if (res == null)
				return null;
			return GetResult (res);
		}

		/// <summary>
		/// Rebuilds a CpG result from XML with its creation date and author; method and application
		/// versions are copied after construction.
		/// </summary>
		public static ICpGWellAnalysisResult GetResult (IWellAnalysisResult wellAnalysisResult)
		{
			XmlElement ele = wellAnalysisResult.ToXMLElement ();
			CpGWellAnalysisResult result = new CpGWellAnalysisResult (ele, 
			                                                           wellAnalysisResult.CreatedDate,
			                                                           wellAnalysisResult.CreatedBy);
			result.MethodMajorVersion = wellAnalysisResult.MethodMajorVersion;
			result.MethodMinorVersion = wellAnalysisResult.MethodMinorVersion;
			result.MethodBuildVersion = wellAnalysisResult.MethodBuildVersion;
			result.MethodRevisionVersion = wellAnalysisResult.MethodRevisionVersion;
			result.MethodName = wellAnalysisResult.MethodName;
			result.ApplicationName = wellAnalysisResult.ApplicationName;
			result.ApplicationMajorVersion = wellAnalysisResult.ApplicationMajorVersion;
			result.ApplicationMinorVersion = wellAnalysisResult.ApplicationMinorVersion;
			result.ApplicationBuildVersion = wellAnalysisResult.ApplicationBuildVersion;
			result.ApplicationRevisionVersion = wellAnalysisResult.ApplicationRevisionVersion;
			
			ele = null;
			return result;
		}

		#endregion

		#region Helpermethods
		
		/// <summary>
		/// True only when the analysis, polymorphism and dispensation-order settings all equal
		/// their start values; the checks run in that order and stop at the first mismatch.
		/// </summary>
		public static bool HasTheParametersDefaultValues (ICpGWellAnalysisSetup setup)
		{
			if (!HasTheAnalysisParametersDefaultValues (setup))
				return false;
			if (!HasThePolymorphismAnalysisParametersDefaultValues (setup))
				return false;
			if (!HasTheDispensationOrderAnalysisParametersDefaultValues (setup))
				return false;
			return true;
		}

		private static bool HasTheDispensationOrderAnalysisParametersDefaultValues (ICpGWellAnalysisSetup setup)
		{
			return HasTheDispensationOrderAnalysisParametersDefaultValues (setup, 0);
		}
		
		/// <summary>
		/// Compares per-dispensation settings from startDispIndex on; a null setup or a missing S2A
		/// or order counts as default. BlankFail is paired with the check-limit start values and
		/// BlankCheck with the pass-limit values, as
		/// SetTheDispensationOrderAnalysisParametersToDefaultValues does. The setup arrays are
		/// indexed up to the start-value lengths.
		/// </summary>
		public static bool HasTheDispensationOrderAnalysisParametersDefaultValues (ICpGWellAnalysisSetup setup, int startDispIndex)
		{
			if (setup == null)
				return true;

			string dispOder = setup.GetDispOrder();
			string s2a = setup.GetS2A();

			if (!string.IsNullOrEmpty(dispOder) && !string.IsNullOrEmpty(s2a))
			{
				bool[] startValues = NormalizationPeakStartValues (s2a, dispOder);
				
				for (int i = startDispIndex; i < startValues.Length; i++) 
				{
					if (startValues[i] != setup.NormalizationPeaks [i])
						return false;
				}
				startValues = BlankCheckLimitStartValues (s2a, dispOder);
				
				for (int i = startDispIndex; i < startValues.Length; i++) 
				{
					if (startValues[i] != setup.BlankFail [i])
						return false;
				}
				startValues = BlankPassLimitStartValues (s2a, dispOder);
				
				for (int i = startDispIndex; i < startValues.Length; i++) 
				{
					if (startValues[i] != setup.BlankCheck [i])
						return false;
				}
				startValues = QualityPeakStartValues (s2a, dispOder);
				
				for (int i = startDispIndex; i < startValues.Length; i++) 
				{
					if (startValues[i] != setup.QualityPeak [i])
						return false;
				}
				startValues = BisulfitTreatmentControlStartValues (s2a, dispOder);
				for (int i = startDispIndex; i < startValues.Length; i++)
				{
					if (startValues[i] != setup.BisulfiteTreatmentControls[i])
						return false;
				}

				decimal[] startValues2 = NonSpecificSignalSubtractionStartValues (s2a, dispOder);
				for (int i = startDispIndex; i < startValues.Length; i++)
				{
					if (startValues2[i] != setup.NonSpecificSignalSubtraction[i])
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Compares every scalar setting with its current start value; several start values are
		/// user-scoped, so the outcome changes when those settings are saved.
		/// </summary>
		private static bool HasTheAnalysisParametersDefaultValues (ICpGWellAnalysisSetup setup)
		{
			if (setup.SignalToNoise_TemplateLimit != TemplateLimitSignalToNoiseStartValue)
				return false;
			if (setup.SignalToNoise_PolymorphismCheckLimit != PolymorphismPassedLimitSignalToNoiseStartValue)
				return false;
			if (setup.SignalToNoise_PolymorphismFailedLimit != PolymorphismCheckedSignalToNoiseStartValue)
				return false;
			if (setup.StringencyLevel != StringencyLevelStartValue)
				return false;
			if (setup.CpGSumDistanceStringencyValue != CpGSumStringencyStartValue)
				return false;
			if (setup.CpGPatternDistanceStringencyValue != CpGPatternStringencyStartValue)
				return false;
			if (setup.BisulfiteTreatmentControlCheckLevel != BisulfiteTreatmentControlCheckLevelStartValue)
				return false;
			if (setup.BisulfiteTreatmentControlFailedLevel != BisulfiteTreatmentControlFailedLevelStartValue)
				return false;			
			if (setup.APeakReductionFactor != ApeakReductionFactorStartValue)
				return false;
			if (setup.RLUCutOffCheckValue != RLUCutOffCheckValueStartValue)
				return false;
			if (setup.RLUCutOffFailedValue != RLUCutOffFailedValueStartValue)
				return false;
			if (setup.MaximalNrFailedForCheckedQuality != MaximalNrFailedForCheckQualityStartValue (setup.GetTotalNrCpGs ()))
				return false;
			if (setup.MaximalNrCheckedOrFailedForPassedQuality != MaximalNrFailedOrCheckForPassedQualityStartValue (setup.GetTotalNrCpGs ()))
				return false;
			return true;
		}

		/// <summary>
		/// A null setup counts as not default here, unlike in the dispensation-order check.
		/// </summary>
		private static bool HasThePolymorphismAnalysisParametersDefaultValues (ICpGWellAnalysisSetup setup)
		{
			if (setup == null)
				return false;
			int nrPolymorphisms = setup.GetTotalNrPolymorphisms ();
			bool[] analyzeCpGStartValues = AnalyzePolymorphismsStartValues(setup);
			for (int i = 0; i < nrPolymorphisms; i++)
			{
				PolymorphismType type = setup.GetPolymorphismType (i);
				switch (type) 
				{
					case PolymorphismType.CpG:
						string name = setup.GetPolymorphismName (i);
						// A default name is "Pos " plus the one-based index, e.g. index 0 must be
						// named "Pos 1".
						if (name != "Pos " + (i + 1))
							return false;
						if (setup.GetAnalyzePolymorphism (i) != analyzeCpGStartValues [i])
							return false;
						// Methylation limits are checked only for two-allele CpGs, and a missing
						// limit counts as changed.
						if (setup.GetPolymorphismAlleles (i).Length == 2)
						{
							decimal? low = setup.GetPolymorphismLowMethylationLimit (i);
							if (low != LowNormalMethylationStartValue || !low.HasValue)
								return false;
							decimal? high = setup.GetPolymorphismHighMethylationLimit (i);
							if (high != HighNormalMethylationStartValue || !high.HasValue)
								return false;
						}
						break;
					case PolymorphismType.SNP:
						if (setup.GetAnalyzePolymorphism (i) != analyzeCpGStartValues [i])
							return false;
						break;
					// Any type other than CpG or SNP throws.
					default :
						throw new UnsupportedStateException (ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Compares the analysis setup stored for the well with the one the run derives from the
		/// well setup.
		/// </summary>
		public static bool HasTheWellAnalysisSetupChanged (IRun run, int wellNr, bool includeDispOrder)
		{
			ICpGWellAnalysisSetup oldCurrent = GetWellAnalysisSetup (run, wellNr);
			ICpGWellAnalysisSetup current = GetWellAnalysisSetupFromWellSetup (run, wellNr);
			return HasTheWellAnalysisSetupChanged (oldCurrent, current, includeDispOrder);
		}
		
		/// <summary>
		/// Returns false when current is null; when oldCurrent is null, current is compared with a
		/// default setup built from its own S2A and dispensation order.
		/// </summary>
		public static bool HasTheWellAnalysisSetupChanged (ICpGWellAnalysisSetup current, ICpGWellAnalysisSetup oldCurrent, bool includeDispOrder)
		{
			if (current != null)
			{
				if (oldCurrent != null)
				{
					return !current.Equal (oldCurrent, includeDispOrder);
				}
				else
				{
					oldCurrent = CreateDefaultAnalysisSetupFromSetup (current); 
					return !current.Equal (oldCurrent, includeDispOrder);
				}
			}
			return false;
		}
		
		/// <summary>
		/// Copies only the S2A and dispensation order; every other setting comes from ToDefault.
		/// </summary>
		public static ICpGWellAnalysisSetup CreateDefaultAnalysisSetupFromSetup (ICpGWellAnalysisSetup current)
		{
			CpGWellAnalysisSetup setup = new CpGWellAnalysisSetup (current.GetS2A ());
			setup.SetDispOrder (current.GetDispOrder ());
			setup.ToDefault ();
			return setup;
		}
		
		/// <summary>
		/// Writes the per-dispensation start values; a missing S2A or order leaves every array
		/// empty.
		/// </summary>
		public static void SetTheDispensationOrderAnalysisParametersToDefaultValues (ICpGWellAnalysisSetup setup)
		{
			if (setup == null)
				return;
			string dispOder = setup.GetDispOrder();
			string s2a = setup.GetS2A();

			if (!string.IsNullOrEmpty(dispOder) && !string.IsNullOrEmpty(s2a))
			{
				setup.NormalizationPeaks = NormalizationPeakStartValues (s2a, dispOder);
				setup.BisulfiteTreatmentControls = BisulfitTreatmentControlStartValues (s2a, dispOder);
				setup.NonSpecificSignalSubtraction = NonSpecificSignalSubtractionStartValues (s2a, dispOder);
				setup.BlankFail = BlankCheckLimitStartValues (s2a, dispOder);
				setup.BlankCheck = BlankPassLimitStartValues (s2a, dispOder);
				setup.QualityPeak = QualityPeakStartValues (s2a, dispOder);
			}
			else
			{
				setup.NormalizationPeaks = new bool [0];
				setup.BisulfiteTreatmentControls = new bool [0];
				setup.NonSpecificSignalSubtraction = new decimal [0];
				setup.BlankFail = new bool [0];
				setup.BlankCheck = new bool [0];
				setup.QualityPeak = new bool [0];
			}
		}
		
		/// <summary>
		/// Sets every scalar setting to its current start value, the same set that
		/// HasTheAnalysisParametersDefaultValues compares.
		/// </summary>
		public static void SetTheAnalysisParametersToDefaultValues (ICpGWellAnalysisSetup setup)
		{
			setup.SignalToNoise_TemplateLimit = TemplateLimitSignalToNoiseStartValue;
			setup.SignalToNoise_PolymorphismCheckLimit = PolymorphismPassedLimitSignalToNoiseStartValue;
			setup.SignalToNoise_PolymorphismFailedLimit = PolymorphismCheckedSignalToNoiseStartValue;
			setup.StringencyLevel = StringencyLevelStartValue;
			setup.CpGSumDistanceStringencyValue = CpGSumStringencyStartValue;
			setup.CpGPatternDistanceStringencyValue = CpGPatternStringencyStartValue;
			setup.BisulfiteTreatmentControlCheckLevel = BisulfiteTreatmentControlCheckLevelStartValue;
			setup.BisulfiteTreatmentControlFailedLevel = BisulfiteTreatmentControlFailedLevelStartValue;
			setup.APeakReductionFactor = ApeakReductionFactorStartValue;
			setup.RLUCutOffCheckValue = RLUCutOffCheckValueStartValue;
			setup.RLUCutOffFailedValue = RLUCutOffFailedValueStartValue;
			setup.MaximalNrFailedForCheckedQuality = MaximalNrFailedForCheckQualityStartValue (setup.GetTotalNrCpGs ());
			setup.MaximalNrCheckedOrFailedForPassedQuality = MaximalNrFailedOrCheckForPassedQualityStartValue (setup.GetTotalNrCpGs ());
		}

		/// <summary>
		/// CpGs get their analyze flag and both methylation limits whatever their allele count,
		/// SNPs get only the flag, and other types throw; a null setup is ignored.
		/// </summary>
		public static void SetThePolymorphismAnalysisParametersToDefaultValues (ICpGWellAnalysisSetup setup)
		{
			if (setup != null)
			{
			int nrPolymorphisms = setup.GetTotalNrPolymorphisms ();
			bool[] analyzeCpGStartValues = AnalyzePolymorphismsStartValues (setup);
			for (int i = 0; i < nrPolymorphisms; i++)
			{
				PolymorphismType type = setup.GetPolymorphismType (i);
				switch (type) 
				{
					case PolymorphismType.CpG:
						setup.SetAnalyzePolymorphism (i, analyzeCpGStartValues [i]);
						setup.SetPolymorphismLowMethylationLimit (i, LowNormalMethylationStartValue);
						setup.SetPolymorphismHighMethylationLimit (i, HighNormalMethylationStartValue);
						break;
					case PolymorphismType.SNP:
						setup.SetAnalyzePolymorphism (i, analyzeCpGStartValues [i]);
						break;
					default :
						throw new UnsupportedStateException (ExceptionMessages.TheOnlySupportedVariablePositionsAreSNPsAndAQs);
				}
			}
			}
		}
		#endregion
		
		#endregion Static Utility Methods
		
		
		
		
		#region Public Properties
		
		/// <summary>
		/// Exposes the type name used as part of the key for CpG setups and results.
		/// </summary>
		public static string Type {
			get {
				return _type;
			}
		}
		
		public static int MajorVersion {
			get {
				return _majorVersion;
			}
		}

		public static int MinorVersion {
			get {
				return _minorVersion;
			}
		}

		/// <summary>
		/// Checks if the sequence can be used for analysis.
		/// </summary>
		/// <param name="s2a">The s2a to check</param>
		/// <returns>True if the s2a can be analyzed, otherwise false</returns>
		public bool ValidateSequenceToAnalyze (string s2a)
		{
			return ValidateS2A (s2a);
		}
		
		/// <summary>
		/// Constructs a new well analysis setup. This means a well analysis setup that can be used
		/// by the analysis CpG version 1.0.
		/// </summary>
		/// <param name="sequenceToAnalyze">
		/// A <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// A <see cref="IPolymorphismWellAnalysisSetup"/>
		/// </returns>
		public IPolymorphismWellAnalysisSetup GetNewSetup (string sequenceToAnalyze)
		{
			// Returns null for a null sequence and a new CpG setup otherwise.
			return NewSetup (sequenceToAnalyze);
		}

		#endregion
	}
}
