/*
 * Edits the AQ analysis setup of one well document and keeps the two in step. The constructor
 * loads the setup from the document. Edits through S2A, SetAnalysisParameters, UpdatePolymorphism
 * and GenerateDispOrder change the setup and set Dirty, and SyncDocumentWithSetup either pulls a
 * setup from the document when none is held or writes a dirty one back. Change tracking works from
 * a baseline: ResetTraceLog copies the current values and lock status into an AQAssaySetupValues
 * snapshot, and LogChanges later compares that snapshot with the live setup and adds change-log
 * items to the document. Save logs against the baseline, re-baselines, syncs, persists through the
 * business-object factory and clears Dirty, so edits must come after the last reset to be logged.
 */
#region namespaces

using System;
using System.Globalization;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis;
using Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.DispensationOrderGeneration;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Analysis.AnalysisMethods.AQAnalysis;

using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.CPG;

#endregion

namespace Sellezo.PyroSmart.Gui.AQ
{
	using Analysis = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;

	/// <summary>
	/// Handler signature for code that reacts to a chosen well option.
	/// </summary>
	public delegate void WellOptionEventHandler(Sellezo.PyroSmart.Utils.WellOptions.WellParamters wellOption);

	 // Class contains AQ assay setup parameters
	public class AQEntryController : BaseEntryController
	{
		#region event handling

		#endregion

		#region constructors

		/// <summary>
		/// Reads the AQ-specific setup already stored in the document into the base class's
		/// loadedAnalysisSetup field and tags this controller as the AQ assay type, which
		/// LogChanges passes with every change-log item.
		/// </summary>
		public AQEntryController(IWellSetup document)
			: base(document)
		{
			// Handling a document with an Analysis specific for AQ
			loadedAnalysisSetup = Analysis.GetWellAnalysisSetup(_document);
			_controllerType = AssayType.AQ_Assay;
		}

		#endregion

		#region setup handling

		/// <summary>
		/// Typed view of the base AnalysisSetup. The getter uses an 'as' cast, so it yields null
		/// both when no setup is held and when the held setup is not an AQ setup; every null check
		/// in this class relies on that.
		/// </summary>
		public IAQWellAnalysisSetup AQAnalysisSetup
		{
			// Private, so only this class replaces the setup object.
			private set { AnalysisSetup = value; }
			get { return AnalysisSetup as IAQWellAnalysisSetup; }
		}

		/// <summary>
		/// Works in one direction per call. With no setup it reads one from the document, if there
		/// is a document. With a setup it writes to the document only when Dirty is set, so callers
		/// set Dirty before calling when they need the write.
		/// </summary>
		protected override void SyncDocumentWithSetup()
		{
			IAQWellAnalysisSetup setup = AQAnalysisSetup;
			if (setup == null)
			{
				if (_document != null)
				{
					// Read from well (Document) and sync  
					AQAnalysisSetup = Analysis.GetWellAnalysisSetup(_document);
				}
			}
			else
			{
				if (Dirty && setup != null)
				{
					// Write to document
					_document.AddOrReplaceWellAnalysisSetup(setup);
				}
			}
		}

		/// <summary>
		/// Gets or sets the sequence to search in
		/// </summary>
		public override string S2A
		{
			// Returns an empty string rather than null when no AQ setup exists, so callers such as
			// AllowedNormalizationPeaks can test the length directly.
			get
			{
				if (AQAnalysisSetup != null)
				{
					return PolyWellAnalysisSetup.GetS2A();
				}
				return String.Empty;
			}
			// Setting the same sequence again returns early and leaves Dirty and the setup
			// untouched.
			set
			{
				if (AQAnalysisSetup != null)
				{
					if (PolyWellAnalysisSetup.GetS2A() == value)
						return;
					Dirty = true;
				}

				// A null or empty sequence removes the setup from both this controller and the
				// document. If no setup exists, it does nothing.
				if (String.IsNullOrEmpty(value))
				{
					if (AQAnalysisSetup != null)
					{
						AQAnalysisSetup = null;
						Analysis.RemoveSetup(_document);
						Dirty = true;
					}
				}
				else
				{
                    // Records whether a setup existed before. This decides below whether the
                    // change-log baseline is reset.
                    bool newSetup = true;
					if (AQAnalysisSetup != null)
					{
                        newSetup = false;
					}
                    // Always builds a fresh setup from the sequence, even when one exists. This
                    // code copies no earlier parameters onto it; only the document's dispensation
                    // order is applied below.
                    AQAnalysisSetup = Analysis.NewSetup(value);
                    // The baseline is reset only for a first setup. When a setup is replaced, the
                    // old baseline stays, so the next LogChanges reports the sequence change, e.g.
                    // "ACGT" to "ACGA".
                    if (newSetup)
                    {
                        ResetTraceLog();
                    }

					// The document's dispensation order is copied only when the new setup holds a
					// non-empty sequence.
					if (!String.IsNullOrEmpty(PolyWellAnalysisSetup.GetS2A()))
					{
						AQAnalysisSetup.SetDispOrder(_document.DispensationOrder);
					}
					SyncDocumentWithSetup();
					// Marks the controller dirty so the next sync, e.g. from Save, writes the new
					// setup to the document.
					Dirty = true;
				}
			}
		}

		/// <summary>
		/// Sets Analysis parameters
		/// </summary>
		/// <param name="polymorphismPatternStringencyValue"></param>
		/// <param name="polymorphismSumStringencyValue"></param>
		/// <param name="apeakReductionFactor"></param>
		/// <param name="rluCutOffCheckValue"></param>
		/// <param name="rluCutOffFailedValue"></param>
		public void SetAnalysisParameters(StringencyValue polymorphismPatternStringencyValue, StringencyValue polymorphismSumStringencyValue,
		  decimal apeakReductionFactor, decimal rluCutOffCheckValue, decimal rluCutOffFailedValue)
		{
			// Does nothing when no AQ setup exists. Each property is assigned only when its value
			// differs, but Dirty is set whenever a setup exists, so the sync below always writes
			// it.
			if (AQAnalysisSetup != null)
			{
				if (AQAnalysisSetup.APeakReductionFactor != apeakReductionFactor)
					AQAnalysisSetup.APeakReductionFactor = apeakReductionFactor;
				if (AQAnalysisSetup.RLUCutOffCheckValue != rluCutOffCheckValue)
					AQAnalysisSetup.RLUCutOffCheckValue = rluCutOffCheckValue;
				if (AQAnalysisSetup.RLUCutOffFailedValue != rluCutOffFailedValue)
					AQAnalysisSetup.RLUCutOffFailedValue = rluCutOffFailedValue;

				if (AQAnalysisSetup.SNPPatternDistanceStringencyValue != polymorphismPatternStringencyValue)
					AQAnalysisSetup.SNPPatternDistanceStringencyValue = polymorphismPatternStringencyValue;
				if (AQAnalysisSetup.SNPSumDistanceStringencyValue != polymorphismSumStringencyValue)
					AQAnalysisSetup.SNPSumDistanceStringencyValue = polymorphismSumStringencyValue;

				Dirty = true;

				SyncDocumentWithSetup();
			}
		}

		/// <summary>
		/// Gets Analysis parameters
		/// </summary>
		/// <param name="saveIgnoredWarnings"></param>
		/// <param name="ignoreLowSignalToNoiseRatio"></param>
		/// <param name="ignoreInitialBaselineDrift"></param>
		/// <param name="ignorePossibleDispensationErrors"></param>
		/// <param name="ignoreWidePeaks"></param>
		/// <param name="ignoreHighPreSequencingSignal"></param>
		/// <param name="templateLimitSignalToNoise"></param>
		/// <param name="polymorphismPassedLimitSignalToNoise"></param>
		/// <param name="polymorphismCheckedSignalToNoise"></param>
		/// <param name="stringencyLevel"></param>
		/// <param name="polymorphismPatternStringencyValue"></param>
		/// <param name="polymorphismSumStringencyValue"></param>
		/// <param name="apeakReductionFactor"></param>
		/// <param name="rluCutOffCheckValue"></param>
		/// <param name="rluCutOffFailedValue"></param>
		/// <param name="maximalNrCheckOrFailedForPassedQuality"></param>
		/// <param name="maximalNrFailedForCheckQuality"></param>
		public void GetAnalysisParameters(out bool saveIgnoredWarnings, out bool ignoreLowSignalToNoiseRatio,
			out bool ignoreInitialBaselineDrift, out bool ignorePossibleDispensationErrors, out bool ignoreWidePeaks, out bool ignoreHighPreSequencingSignal,
			out decimal templateLimitSignalToNoise, out decimal polymorphismPassedLimitSignalToNoise, out decimal polymorphismCheckedSignalToNoise,
			out StringencyLevel stringencyLevel,
			out StringencyValue polymorphismPatternStringencyValue, out StringencyValue polymorphismSumStringencyValue,
			out decimal apeakReductionFactor, out decimal rluCutOffCheckValue, out decimal rluCutOffFailedValue, out int maximalNrCheckOrFailedForPassedQuality, out int maximalNrFailedForCheckQuality)
		{
			// With a setup, the thresholds and stringencies come from the setup and from
			// PolyWellAnalysisSetup. The six ignore flags come from the Analysis start values in
			// both branches, not from the setup.
			if (AQAnalysisSetup != null)
			{
				templateLimitSignalToNoise = PolyWellAnalysisSetup.SignalToNoise_TemplateLimit;
				polymorphismPassedLimitSignalToNoise = PolyWellAnalysisSetup.SignalToNoise_PolymorphismCheckLimit;
				polymorphismCheckedSignalToNoise = PolyWellAnalysisSetup.SignalToNoise_PolymorphismFailedLimit;
				stringencyLevel = PolyWellAnalysisSetup.StringencyLevel;
				polymorphismPatternStringencyValue = AQAnalysisSetup.SNPPatternDistanceStringencyValue;
				polymorphismSumStringencyValue = AQAnalysisSetup.SNPSumDistanceStringencyValue;
				apeakReductionFactor = AQAnalysisSetup.APeakReductionFactor;
				rluCutOffCheckValue = AQAnalysisSetup.RLUCutOffCheckValue;
				rluCutOffFailedValue = AQAnalysisSetup.RLUCutOffFailedValue;
				maximalNrCheckOrFailedForPassedQuality = PolyWellAnalysisSetup.MaximalNrCheckedOrFailedForPassedQuality;
				maximalNrFailedForCheckQuality = PolyWellAnalysisSetup.MaximalNrFailedForCheckedQuality;

				saveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
				ignoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
				ignoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
                ignorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
				ignoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;
                ignoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;
			}
			else
			{
				// With no setup, every output is filled from the Analysis start values, so all out
				// parameters are assigned on both paths as C# requires.
				saveIgnoredWarnings = Analysis.SaveIgnoredWarningsStartValue;
				ignoreLowSignalToNoiseRatio = Analysis.IgnoreLowSignalToNoiseRatioStartValue;
				ignoreInitialBaselineDrift = Analysis.IgnoreInitialBaselineDriftStartValue;
				ignorePossibleDispensationErrors = Analysis.IgnorePossibleDispensationErrorsStartValue;
				ignoreWidePeaks = Analysis.IgnoreWidePeaksStartValue;

				templateLimitSignalToNoise = Analysis.TemplateLimitSignalToNoiseStartValue;
				polymorphismPassedLimitSignalToNoise = Analysis.PolymorphismPassedLimitSignalToNoiseStartValue;
				polymorphismCheckedSignalToNoise = Analysis.PolymorphismCheckedSignalToNoiseStartValue;
				stringencyLevel = Analysis.StringencyLevelStartValue;
				polymorphismPatternStringencyValue = Analysis.SNPPatternStringencyStartValue;
				polymorphismSumStringencyValue = Analysis.SNPSumStringencyStartValue;
				apeakReductionFactor = Analysis.ApeakReductionFactorStartValue;
				rluCutOffCheckValue = Analysis.RLUCutOffCheckValueStartValue;
				rluCutOffFailedValue = Analysis.RLUCutOffFailedValueStartValue;

				ignoreHighPreSequencingSignal = Analysis.IgnoreHighPreSequencingSignalStartValue;

				maximalNrCheckOrFailedForPassedQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(0);
				maximalNrFailedForCheckQuality = Analysis.MaximalNrFailedForCheckQualityStartValue(0);
			}
		}

		/// <summary>
		/// Save current well
		/// </summary>
		public override void Save()
		{
			// Order matters: changes are logged against the baseline and the baseline is renewed
			// first, then the setup is synced into the document, then the document is saved
			// through the factory singleton. Only after that is Dirty cleared.
			LogAndResetChanges();
			SyncDocumentWithSetup();
			PyroSmartBOFactory bof = PyroSmartBOFactory.Instance();
			bof.Save(Document);
			Dirty = false;
		}

		/// <summary>
		/// Retrieves if the current analysis has default parameters
		/// </summary>
		/// <returns></returns>
		public override bool HasTheAnalysisSetupDefaultValues()
		{
			// A missing setup counts as having default values.
			return AQAnalysisSetup == null || Analysis.HasTheParametersDefaultValues(AQAnalysisSetup);
		}

		/// <summary>
		/// Checks if a disporder is same as the default value
		/// </summary>
		public override bool HasTheDispensationOrderDefaultValues(int startDispIndex)
		{
			// As above, a missing setup counts as default. Otherwise the dispensation-order
			// parameters from startDispIndex on are compared with their defaults.
			return AQAnalysisSetup == null || Analysis.HasTheDispensationOrderAnalysisParametersDefaultValues(AQAnalysisSetup, startDispIndex);
        }

		/// <summary>
		/// Collects information about dispensations that a part of a region
		/// </summary>
		/// <returns>Array of integers where the first position is wether the dispensation is included in a region, and then the region indexes included in region n</returns>
		public override int[] WhatRegionIsTheDispensationPartOf()
		{
			// Returns null when there is no setup. The peak-selection methods below return an
			// empty array instead, so callers must handle both.
			if (AQAnalysisSetup != null)
			{
				return PolyWellAnalysisSetup.WhatRegionIsTheDispensationPartOf();
			}
			return null;
		}

		/// <summary>
		/// Retrieves the analysis regions for an assay
		/// </summary>
		/// <returns></returns>
		public override DispensationRegionType[] RegionTypes()
		{
			if (AQAnalysisSetup != null)
			{
				return PolyWellAnalysisSetup.RegionTypes();
			}
			return null;
		}

		/// <summary>
		/// Updates the analysing parameters about a polymorphism
		/// </summary>
		/// <param name="nr"></param>
		/// <param name="name"></param>
		/// <param name="analyze"></param>
		public override void UpdatePolymorphism(int nr, string name, bool? analyze, decimal? lowNormalMethylation, decimal? highNormalMethylation)
		{
			// The name is always set. The analyze flag is applied only when a value is given and
			// the setup already has a non-empty dispensation order. Dirty is set before the sync
			// so the change is written.
			PolyWellAnalysisSetup.SetPolymorphismName(name, nr);
			if (analyze.HasValue && !String.IsNullOrEmpty(AQAnalysisSetup.GetDispOrder()))
			{
				PolyWellAnalysisSetup.SetAnalyzePolymorphism(nr, analyze.Value);
			}
			Dirty = true;
			SyncDocumentWithSetup();
		}

		/// <summary>
		/// Calls functions in Analysis... to generate a disporder
		/// </summary>
		/// <returns></returns>
		public override string GenerateDispOrder()
		{
			// Builds the sequence from the validated S2A and runs the AQ dispensation-order
			// generator. The generator starts from AQDefaultParameters, with the blank spacing and
			// preferred blank order overridden by the user-scoped settings.
			Sequence seq = new Sequence(GetValidS2A(S2A));
			AQUserScopedDispensationSpecificParameters userParameters = AQUserScopedDispensationSpecificParameters.Value;
			AQDispensationOrderGenerationParameters aqParamaters =
			             new AQDispensationOrderGenerationParameters(new AQDefaultParameters());

			aqParamaters.ShortestDistanceBetweenBlanks = userParameters.ShortestDistanceBetweenBlanks;
			aqParamaters.PreferredBlankOrder = userParameters.PreferredBlankOrder;
			aqParamaters.PreferredBlankOrder = userParameters.PreferredBlankOrder;

			AQDispensationOrderGenerationInData inData = new AQDispensationOrderGenerationInData(seq);
			AQDispensationOrderGenerationAnalysis analysis = new AQDispensationOrderGenerationAnalysis();
			AQDispensationOrderGenerationResult result = analysis.Calculate(inData, aqParamaters);

			// Add or replace 
			if (_document.DispensationOrder != result.DispensationOrder)
			{
				// DON'T add a Change log!
				if (!String.IsNullOrEmpty(_document.DispensationOrder))
				{
					DispensationOrder = result.DispensationOrder;
				}
				else
				{
					DispensationOrder = result.DispensationOrder;
				}
			}
			return result.DispensationOrder;
		}

		/// <summary>
		/// Adjusts the possible reference peaks selection
		/// </summary>
		/// <returns></returns>
		public override bool[] AllowedNormalizationPeaks()
		{
			// Returns an empty array when either the dispensation order or the sequence is empty.
			// Otherwise Analysis returns one flag per dispensation saying whether it may be chosen
			// as a normalization peak.
			string disporder = DispensationOrder;
			string s2a = S2A;

			if (disporder == null || disporder.Length < 1)
			{
				return new bool[0];
			}

			if (s2a == null || s2a.Length < 1)
			{
				return new bool[0];
			}

			return Analysis.EnableDispensationsForSelectionAsNormalizationPeak(s2a, disporder);
		}

		/// <summary>
		/// Adjusts the possible reference peaks selection
		/// </summary>
		/// <returns></returns>
		public override bool[] AllowedReferencePeaks()
		{
			// Same guard as AllowedNormalizationPeaks. Example: an empty sequence with order
			// "ACGT" gives bool[0] and never reaches Analysis.
			string disporder = DispensationOrder;
			string s2a = S2A;

			if (disporder == null || disporder.Length < 1)
			{
				return new bool[0];
			}

			if (s2a == null || s2a.Length < 1)
			{
				return new bool[0];
			}

			return Analysis.EnableDispensationsForSelectionAsReferencePeak(s2a, disporder);
		}


		/// <summary>
		/// Log changes to the document
		/// </summary>
		public override void LogAndResetChanges()
		{
			// Compares the baseline with the live setup, then takes a fresh baseline so the same
			// changes are not logged again.
			LogChanges(PreviousValues, AQAnalysisSetup);
			ResetTraceLog();
		}


		/// <summary>
		/// Add log items about changes since last reset 
		/// </summary>
		/// <param name="document"></param>
		protected override void LogChanges(IPyroSmartBO document, IWellAnalysisSetupParameters previousValues, IWellAnalysisSetupParameters currentValues)
		{
			// Fields are compared only when a setup exists and the baseline is an AQ snapshot.
			// Each differing field adds one item holding the old and new text. The A-peak factor
			// is formatted with the en-US culture, e.g. "0.86". The other numbers use ToString
			// with the current culture.
			const string locationLog = "Entry";
			CultureInfo us = CultureInfo.GetCultureInfo("en-US");

			IAQWellAnalysisSetupParameters pValues = previousValues as IAQWellAnalysisSetupParameters;
			IAQWellAnalysisSetupParameters cValues = currentValues as IAQWellAnalysisSetupParameters;

			if (AQAnalysisSetup != null && pValues != null)
			{
				if (cValues.APeakReductionFactor != pValues.APeakReductionFactor)
				{
					document.AddChangeLogItem("A-peak Reduction Factor", locationLog,
						  Convert.ToString(pValues.APeakReductionFactor, us),
						  Convert.ToString(cValues.APeakReductionFactor, us),
						  _controllerType);
				}
				if (cValues.RLUCutOffCheckValue != pValues.RLUCutOffCheckValue)
				{
					document.AddChangeLogItem("Required height for passed quality", locationLog,
						  pValues.RLUCutOffCheckValue.ToString(),
						  cValues.RLUCutOffCheckValue.ToString(),
						  _controllerType);
				}
				if (cValues.RLUCutOffFailedValue != pValues.RLUCutOffFailedValue)
				{
					document.AddChangeLogItem("Required height for check quality", locationLog,
						  pValues.RLUCutOffFailedValue.ToString(),
						  cValues.RLUCutOffFailedValue.ToString(),
						  _controllerType);
				}
				if (cValues.SNPSumDistanceStringencyValue != pValues.SNPSumDistanceStringencyValue)
				{
					document.AddChangeLogItem("Sum deviation in variable positions", locationLog,
						pValues.SNPSumDistanceStringencyValue.ToString(),
						cValues.SNPSumDistanceStringencyValue.ToString(), _controllerType
						);
				}
				if (cValues.SNPPatternDistanceStringencyValue != pValues.SNPPatternDistanceStringencyValue)
				{
					document.AddChangeLogItem("Pattern deviation in variable positions", locationLog,
						pValues.SNPPatternDistanceStringencyValue.ToString(),
						cValues.SNPPatternDistanceStringencyValue.ToString(), _controllerType);
				}
				if (cValues.GetS2A() != pValues.GetS2A())
				{
					document.AddChangeLogItem("Sequence to Analyze changed.", locationLog,
						   pValues.GetS2A(), cValues.GetS2A(), _controllerType);

				}
				if (cValues.GetDispOrder() != pValues.GetDispOrder())
				{
					document.AddChangeLogItem("Disporder changed.", locationLog,
						   pValues.GetDispOrder(), cValues.GetDispOrder(), _controllerType);
				}

				// Arrays are compared element by element through ArrayFunctions.AreEqual and
				// logged as ';'-separated text.
				if (!ArrayFunctions.AreEqual(cValues.NonSpecificSignalSubtraction, pValues.NonSpecificSignalSubtraction))
				{
					document.AddChangeLogItem("Adjustment of reference peaks changed.", locationLog,
							   (GenericArrayFunctions<decimal>.ConvertToString(pValues.NonSpecificSignalSubtraction, ';')),
							   (GenericArrayFunctions<decimal>.ConvertToString(cValues.NonSpecificSignalSubtraction, ';')), _controllerType);
				}
				if (!ArrayFunctions.AreEqual(cValues.ReferencePeaks, pValues.ReferencePeaks))
				{
					document.AddChangeLogItem("Reference peaks changed.", locationLog,
						   (GenericArrayFunctions<bool>.Array2StringValue(pValues.ReferencePeaks, ';', false)),
						   (GenericArrayFunctions<bool>.Array2StringValue(cValues.ReferencePeaks, ';', false)), _controllerType);


				}
				// Add change log for analyze polymorphism array
				if (pValues != null)
				{
					int[] currAnalyzeArr = cValues.GetAnalyzePolymorphisms();
					int[] prevAnalyzeArr = pValues.GetAnalyzePolymorphisms();

					// Polymorphism switches are compared only when both arrays exist and the
					// baseline array is non-empty. The helper runs in both directions with swapped
					// On/Off labels, so each side is checked against the other.
					if (prevAnalyzeArr != null && currAnalyzeArr != null && prevAnalyzeArr.Length > 0)
					{
						FindDeviationsInAnalyzePolymorphisms(prevAnalyzeArr, currAnalyzeArr, "On", "Off", document);
						FindDeviationsInAnalyzePolymorphisms(currAnalyzeArr, prevAnalyzeArr, "Off", "On", document);
					}
				}
			}


			// Lock changes are checked outside the setup test, so they are logged even when no AQ
			// setup exists. They are compared with the lock state captured at the last
			// ResetTraceLog.
			if (_document.Locked != previousLockStatus)
			{
				if (_document.Locked)
				{
					document.AddChangeLogItem("Assay locked!");
				}
				else
				{
					document.AddChangeLogItem("Assay unlocked!");
				}
			}
			// Renews the baseline so a later call does not repeat these items.
			ResetTraceLog();
		}

		/// <summary>
		/// Resets trace log for maintenance of changes of the setup
		/// </summary>
		public override void ResetTraceLog()
		{
			// Snapshots the current setup values into a new AQAssaySetupValues. With no setup,
			// PreviousValues keeps its earlier value, but the lock state is always recaptured.
			if (AQAnalysisSetup != null)
			{
				PreviousValues = new AQAssaySetupValues(AQAnalysisSetup.APeakReductionFactor,
					   AQAnalysisSetup.RLUCutOffCheckValue, AQAnalysisSetup.RLUCutOffFailedValue,
					   AQAnalysisSetup.NonSpecificSignalSubtraction, AQAnalysisSetup.ReferencePeaks, AQAnalysisSetup.SNPSumDistanceStringencyValue,
					   AQAnalysisSetup.SNPPatternDistanceStringencyValue, AQAnalysisSetup.GetAnalyzePolymorphisms(),
                       AQAnalysisSetup.GetS2A(), AQAnalysisSetup.GetDispOrder());
			}
			previousLockStatus = _document.Locked;
		}

		#endregion
	}

	 //Class containing trace data for AQ data setup
	public class AQAssaySetupValues  :
    IAQWellAnalysisSetupParameters
	{
		/// <summary>
		/// Plain value snapshot that implements the setup-parameter interface, so LogChanges can
		/// compare it field by field with a live setup. The sum stringency comes before the pattern
		/// stringency in the argument list, and ResetTraceLog passes them in that order.
		/// </summary>
		public AQAssaySetupValues(decimal aPeakReductionFactor,
		  decimal rluCutOffCheckValue, decimal rluCutOffFailedValue,
		  decimal[] nonSpecificSignalSubtraction, bool[] referencePeaks,
		  StringencyValue sumStringencyLevel, StringencyValue patternStringencyLevel, int[] analyzePolymorphism,
          string s2a, string dispensationOrder)
		{
			APeakReductionFactor = aPeakReductionFactor;
			RLUCutOffCheckValue = rluCutOffCheckValue;
			RLUCutOffFailedValue = rluCutOffFailedValue;
			NonSpecificSignalSubtraction = nonSpecificSignalSubtraction;
			ReferencePeaks = referencePeaks;
			SNPSumDistanceStringencyValue = sumStringencyLevel;
			SNPPatternDistanceStringencyValue = patternStringencyLevel;
			AnalyzePolymorphism = analyzePolymorphism;
			S2A = s2a;
			DispensationOrder = dispensationOrder;
		}

		public decimal APeakReductionFactor { get; set; }
		public decimal RLUCutOffCheckValue { get; set; }
		public decimal RLUCutOffFailedValue { get; set; }
		public decimal[] NonSpecificSignalSubtraction { get; set; }
		public bool[] ReferencePeaks { get; set; }
		public StringencyValue SNPSumDistanceStringencyValue { get; set; }
		public StringencyValue SNPPatternDistanceStringencyValue { get; set; }

        public string S2A { get; set; }
		public string DispensationOrder { get; set; }

		public int[] AnalyzePolymorphism { get; set; }
        /// <summary>
        /// These getters return the stored properties, matching the method-style accessors that the
        /// live setup exposes through the interface.
        /// </summary>
        public string GetS2A()
        {
            return S2A;
        }
        public int[] GetAnalyzePolymorphisms()
        {
            return AnalyzePolymorphism;
        }
        public string GetDispOrder()
        {
            return DispensationOrder;
        }

    }
}
