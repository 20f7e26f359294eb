/*
 * Holds the analysis setup for one CpG well, keeping nearly all state in a single CpG_1_0_Wrapper
 * that every property and query reads or writes through. Constructors build that wrapper from an
 * s2a string, an existing CpGAnalysis or an XML element; only the s2a route applies default
 * parameter values. Per-dispensation arrays are repaired in their getters whenever their length no
 * longer matches the dispensation order. SetDispOrder either re-derives defaults or remaps
 * existing per-dispensation choices onto the new order. Equal compares two setups parameter by
 * parameter, and ToDefault rebuilds the wrapper while keeping the s2a, the order and the
 * pre-bisulfite sequence.
 */
using System;
using System.Xml;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.DataLayer;
using Sellezo.PyroSmart.DataLayer.Common;
using Sellezo.PyroSmart.DataLayer.Analysis;
using Sellezo.PyroSmart.DataLayer.Analysis.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.PreAnalysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.General.PreAnalysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.General.TheoreticalHistogram;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0
{
	// Note that a default constructor has to be implemented for serialization purposes.

	class CpGWellAnalysisSetup : ICpGWellAnalysisSetup
	{
		/// <summary>
		/// Every property and query below goes through this object; ToDefault replaces it with a
		/// fresh wrapper, discarding everything not explicitly carried over.
		/// </summary>
		CpG_1_0_Wrapper _wrapper;
		/// <summary>
		/// Set to the local time of construction in every constructor, including the XML one, so a
		/// setup loaded from XML reports when it was loaded, not when it was first made.
		/// </summary>
		readonly DateTime _createdDate;

		/// <summary>
		/// Defaults are applied only for the analysis and polymorphism groups here;
		/// dispensation-order defaults follow later, when SetDispOrder takes its default path or
		/// finds no previous order.
		/// </summary>
		public CpGWellAnalysisSetup( string s2a)
		{
			_createdDate = DateTime.Now;
			_wrapper = new CpG_1_0_Wrapper(s2a);
			Analysis.SetTheAnalysisParametersToDefaultValues( this);
			Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
		}

		/// <summary>
		/// Assigns only the creation date; _wrapper stays null, so every member that reads it will
		/// throw until a wrapper is assigned.
		/// </summary>
		private CpGWellAnalysisSetup()
		{
			_createdDate = DateTime.Now;
		}

		/// <summary>
		/// Wraps the given setup as is, with no defaults applied, so its stored values are kept.
		/// </summary>
		public CpGWellAnalysisSetup( CpGAnalysis setup)
		{
			_createdDate = DateTime.Now;
			_wrapper = new CpG_1_0_Wrapper( setup);
		}

		/// <summary>
		/// Reads the setup from XML without applying defaults, so stored values are kept.
		/// </summary>
		public CpGWellAnalysisSetup( XmlElement xmlElement)
		{
			_createdDate = DateTime.Now;
			_wrapper = new CpG_1_0_Wrapper( xmlElement);
		}

		/// <summary>
		/// Returns true when wellSetup is not an ICpGWellAnalysisSetup (null included), because
		/// retVal starts true and the whole comparison is skipped. Scalar mismatches set retVal but
		/// keep checking; only differing array lengths return at once.
		/// </summary>
		public bool Equal( IWellAnalysisSetup wellSetup, bool includeDispOrder)
		{
			bool retVal = true;
			ICpGWellAnalysisSetup obj = wellSetup as ICpGWellAnalysisSetup;

			if ( obj != null)
			{

				if ( ( this as IWellAnalysisSetupParameters).APeakReductionFactor !=
					( obj as IWellAnalysisSetupParameters).APeakReductionFactor)
					retVal = false;

				if ( ( this as IWellAnalysisSetupParameters).RLUCutOffCheckValue !=
					( obj as IWellAnalysisSetupParameters).RLUCutOffCheckValue)
					retVal = false;

				if ( ( this as IWellAnalysisSetupParameters).RLUCutOffFailedValue !=
					( obj as IWellAnalysisSetupParameters).RLUCutOffFailedValue)
					retVal = false;

				if ( ( this as ICpGWellAnalysisSetupParameters).CpGSumDistanceStringencyValue !=
					( obj as ICpGWellAnalysisSetupParameters).CpGSumDistanceStringencyValue)
					retVal = false;
				
				if ( ( this as ICpGWellAnalysisSetupParameters).CpGPatternDistanceStringencyValue !=
					( obj as ICpGWellAnalysisSetupParameters).CpGPatternDistanceStringencyValue)
					retVal = false;
					
				if ( ( this as ICpGWellAnalysisSetupParameters).BisulfiteTreatmentControlCheckLevel !=
					( obj as ICpGWellAnalysisSetupParameters).BisulfiteTreatmentControlCheckLevel)
					retVal = false;

				if ( ( this as ICpGWellAnalysisSetupParameters).BisulfiteTreatmentControlFailedLevel !=
					( obj as ICpGWellAnalysisSetupParameters).BisulfiteTreatmentControlFailedLevel)
					retVal = false;

				if ( ( this as ICpGWellAnalysisSetupParameters).SequenceBeforeBisulfiteTreatment !=
					( obj as ICpGWellAnalysisSetupParameters).SequenceBeforeBisulfiteTreatment)
					retVal = false;

				if ( ( this as IPolymorphismWellAnalysisSetupParameters).GetS2A() !=
					( obj as IPolymorphismWellAnalysisSetupParameters).GetS2A())
					retVal = false;

				// The dispensation order is compared only when the caller asks for it; the
				// per-dispensation arrays below are still compared either way.
				if ( includeDispOrder && ( this as IWellAnalysisSetupParameters).GetDispOrder() !=
					( obj as IWellAnalysisSetupParameters).GetDispOrder())
					retVal = false;


				// The per-polymorphism loop runs only when both counts match, so indexing obj with
				// polyNr stays within its range.
				if ( (this as IPolymorphismWellAnalysisSetup).GetTotalNrPolymorphisms() !=
					(obj as IPolymorphismWellAnalysisSetup).GetTotalNrPolymorphisms())
					retVal = false;
				else
				{
					for ( int polyNr = 0; polyNr < ( this as IPolymorphismWellAnalysisSetup).GetTotalNrPolymorphisms(); polyNr++)
					{
						if ( ( this as IPolymorphismWellAnalysisSetup).GetAnalyzePolymorphism( polyNr) !=
							( obj as IPolymorphismWellAnalysisSetup).GetAnalyzePolymorphism( polyNr))
						{
							retVal = false;
							break;
						}

						decimal? a = this.GetPolymorphismLowMethylationLimit( polyNr);
						decimal? b = (obj as IPolymorphismWellAnalysisSetup).GetPolymorphismLowMethylationLimit( polyNr);
						// On nullable decimals, != is false when both are null and true when
						// exactly one is. For example, null vs null counts as equal, and 5 vs null
						// differs.
						if ( a != b || a.HasValue != b.HasValue)
						{
							retVal = false;
							break;
						}

						decimal? c = this.GetPolymorphismHighMethylationLimit( polyNr);
						decimal? d = (obj as IPolymorphismWellAnalysisSetup).GetPolymorphismHighMethylationLimit( polyNr);
						if ( c != d || c.HasValue != d.HasValue)
						{
							retVal = false;
							break;
						}
					}
				}

				// Setups whose per-dispensation arrays differ in length are different; otherwise the
				// loops index both setups' arrays with the same index.
				if ( this.NonSpecificSignalSubtraction.Length != ( obj as IPolymorphismWellAnalysisSetupParameters).NonSpecificSignalSubtraction.Length ||
					this.ReferencePeaks.Length != ( obj as IPolymorphismWellAnalysisSetupParameters).ReferencePeaks.Length ||
					this.BisulfiteTreatmentControls.Length != obj.BisulfiteTreatmentControls.Length)
					return false;

				// Stops at the first differing subtraction value; the earlier length check
				// guarantees obj has an element at every index.
				for ( int dispNr = 0; dispNr < ( this as IPolymorphismWellAnalysisSetupParameters).NonSpecificSignalSubtraction.Length; dispNr++)
				{
					if ( ( this as IPolymorphismWellAnalysisSetupParameters).NonSpecificSignalSubtraction[dispNr] !=
						( obj as IPolymorphismWellAnalysisSetupParameters).NonSpecificSignalSubtraction[dispNr])
					{
						retVal = false;
						break;
					}
				}

				int dispensationNr = 0;
				// ReferencePeaks is the element-wise OR of quality and normalization peaks. So a
				// setup with quality true / normalization false at a dispensation equals one with
				// quality false / normalization true there, since both yield true.
				foreach ( bool reference in this.ReferencePeaks)
				{
					if ( reference != ( obj as IPolymorphismWellAnalysisSetupParameters).ReferencePeaks[dispensationNr++])
					{
						retVal = false;
						break;
					}
				}

				// The length check above also covers this array, so the post-incremented index
				// never runs past obj's controls.
				dispensationNr = 0;
				foreach ( bool reference in this.BisulfiteTreatmentControls)
				{
					if ( reference != obj.BisulfiteTreatmentControls[dispensationNr++])
					{
						retVal = false;
						break;
					}
				}			
			}

			return retVal;
		}

		#region Note

		public string Note
		{
			get
			{
				return _wrapper.Note;
			}

			set
			{
				_wrapper.Note = value;
			}
		}

		#endregion

		#region SequenceBeforeBisulfiteTreatment

		public string SequenceBeforeBisulfiteTreatment
		{
			get
			{
				return _wrapper.SequenceBeforeBisulfiteTreatment;
			}

			set
			{
				_wrapper.SequenceBeforeBisulfiteTreatment = value;
			}
		}

		#endregion

		#region General Region/Polymorphism/Dispensation methods
		/// <summary>
		/// These members forward straight to the wrapper with no checks of their own; valid index
		/// ranges are whatever the wrapper accepts.
		/// </summary>
		public int GetTotalNrPolymorphisms()
		{
			return _wrapper.GetTotalNrPolymorphisms();
		}

		public int GetTotalNrCpGs()
		{
			return _wrapper.GetTotalNrCpGs();
		}

		public int[] GetIndexesForPolymorphismsInRegion( int regionNr)
		{
			return _wrapper.GetIndexesForPolymorphismsInRegion( regionNr);
		}

		public int[] GetIndexesForCpGsInRegion( int regionNr)
		{
			return _wrapper.GetIndexesForCpGsInRegion( regionNr);
		}

		public int GetNrCpGsInRegion( int regionNr)
		{
			return _wrapper.GetNrCpGsInRegion( regionNr);
		}

		public int GetNrPolymorphismsInRegion( int regionNr)
		{
			return _wrapper.GetNrPolymorphismsInRegion( regionNr);
		}

		public int GetNrPolymorphismsInDispensation()
		{
			return _wrapper.GetNrPolymorphismsInDispensation();
		}

		public void SetPolymorphismName( string name, int nr)
		{
			_wrapper.SetPolymorphismName( name, nr);
		}

		/// <summary>
		/// If every parameter still holds its default and an s2a exists, there are no user choices
		/// to preserve: the order is stored and dispensation-order and polymorphism defaults are
		/// recomputed for it. Otherwise existing per-dispensation choices are carried over by
		/// SetDispOrderWithoutParameterCheck.
		/// </summary>
		public void SetDispOrder( string dispOrder)
		{
			if ( Analysis.HasTheParametersDefaultValues( this) &&
				!string.IsNullOrEmpty( GetS2A()))
			{
				_wrapper.SetDispOrder( dispOrder);
				Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues( this);
				Analysis.SetThePolymorphismAnalysisParametersToDefaultValues( this);
				return;
			}
			SetDispOrderWithoutParameterCheck( dispOrder);
		}

		/// <summary>
		/// The remapped arrays must be computed before the wrapper's order changes, because the
		/// getters used as input repair themselves against the current order's length. The
		/// condition at 266 and the one at 279 test the same old order, so the arrays assigned
		/// below are non-null.
		/// </summary>
		public void SetDispOrderWithoutParameterCheck( string dispOrder)
		{
			string oldDispOrder = GetDispOrder();
			bool[] oldNormalizationPeaks = null;
			bool[] oldQualityPeak = null;
			decimal[] oldSubtractions = null;
			bool[] oldBisulfiteTreatmentControls = null;
			if ( !string.IsNullOrEmpty( _wrapper.GetDispOrder()))
			{
				// Only these four arrays are remapped from the old order to the new one. BlankFail
				// and BlankCheck are not; their getters replace them with start values once their
				// length stops matching the new order.
				oldNormalizationPeaks = Analysis.NewNormalizationPeakValues( GetS2A(), oldDispOrder, dispOrder, NormalizationPeaks);
				oldQualityPeak = Analysis.NewQualityPeakValues( GetS2A(), oldDispOrder, dispOrder, QualityPeak);
				oldSubtractions = Analysis.NewNonSpecificSignalSubtractionValues( GetS2A(), oldDispOrder, dispOrder, NonSpecificSignalSubtraction);
				oldBisulfiteTreatmentControls = Analysis.NewBisulfiteTreatmentControls( GetS2A(), oldDispOrder, dispOrder, BisulfiteTreatmentControls);
			}

			// With an empty s2a the wrapper's order is left unchanged, but if an old order existed
			// the remapped arrays are still written back below.
			if ( !string.IsNullOrEmpty( GetS2A()))
			{
				_wrapper.SetDispOrder( dispOrder);
			}

			if ( !string.IsNullOrEmpty( oldDispOrder))
			{
				NormalizationPeaks = oldNormalizationPeaks;
				QualityPeak = oldQualityPeak;
				NonSpecificSignalSubtraction = oldSubtractions;
				BisulfiteTreatmentControls = oldBisulfiteTreatmentControls;
			}
			else
			{
				// With no previous order there is nothing to remap, so the dispensation-order
				// parameters get their defaults for the new order.
				Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues( this);
			}
		}

		public string GetDispOrder()
		{
			return _wrapper.GetDispOrder();
		}

		public string GetPolymorphismName( int nr)
		{
			return _wrapper.GetPolymorphismName( nr);
		}

		public PolymorphismType GetPolymorphismType( int polymorphismNr)
		{
			return _wrapper.GetPolymorphismType( polymorphismNr);
		}

		public string GetPolymorphismPattern( int nr)
		{
			return _wrapper.GetPolymorphismPattern( nr);
		}

		public string[] GetPolymorphismAlleles( int nr)
		{
			return _wrapper.GetPolymorphismAlleles( nr);
		}

		public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
		{
			return _wrapper.GetPolymorphismFlagForAllRegions();
		}

		public string GetS2A()
		{
			return _wrapper.GetS2A();
		}

		public XmlElement ToXMLElement()
		{
			return _wrapper.ToXMLElement();
		}

		#endregion

		#region ICpGWellAnalysisSetupParameters Members

		/// <summary>
		/// Lazy repair: when the stored array's length differs from the order's length (say a
		/// 4-letter order with an empty stored array), start values for the current s2a and order
		/// are written into the wrapper. A read can therefore change stored state. The value is
		/// then re-read from the wrapper.
		/// </summary>
		public bool[] NormalizationPeaks
		{
			get 
			{
				bool[] retVal = _wrapper.NormalizationPeaks;
				if ( retVal.Length != GetDispOrder().Length)
				{
					retVal = Analysis.NormalizationPeakStartValues( GetS2A(), GetDispOrder());
					_wrapper.NormalizationPeaks = retVal;
				}
				return _wrapper.NormalizationPeaks;
			}
			set 
			{
				_wrapper.NormalizationPeaks = value;
			}
		}
		
		/// <summary>
		/// Same length repair as NormalizationPeaks; the wrapper spells this member
		/// BisulfitTreatmentControls.
		/// </summary>
		public bool[] BisulfiteTreatmentControls
		{
			get 
			{
				bool[] retVal = _wrapper.BisulfitTreatmentControls;
				if ( retVal.Length != GetDispOrder().Length)
				{
					retVal = Analysis.BisulfitTreatmentControlStartValues( GetS2A(), GetDispOrder());
					_wrapper.BisulfitTreatmentControls = retVal;
				}
				return _wrapper.BisulfitTreatmentControls;
			}
			set 
			{
				_wrapper.BisulfitTreatmentControls = value;
			}
		}

		/// <summary>
		/// Same length repair, using NonSpecificSignalSubtractionStartValues when the length is
		/// off.
		/// </summary>
		public decimal[] NonSpecificSignalSubtraction
		{
			get 
			{
				decimal[] retVal = _wrapper.NonSpecificSignalSubtraction;
				if ( retVal.Length != GetDispOrder().Length)
				{
					retVal = Analysis.NonSpecificSignalSubtractionStartValues( GetS2A(), GetDispOrder());
					_wrapper.NonSpecificSignalSubtraction = retVal;
				}
				return _wrapper.NonSpecificSignalSubtraction;
			}
			set 
			{
				_wrapper.NonSpecificSignalSubtraction = value;
			}
		}

		/// <summary>
		/// Same length repair; BlankFail is refilled from BlankCheckLimitStartValues.
		/// </summary>
		public bool[] BlankFail
		{
			get
			{
				bool[] retVal = _wrapper.BlankFail;
				if ( retVal.Length != GetDispOrder().Length)
				{
					retVal = Analysis.BlankCheckLimitStartValues( GetS2A(), GetDispOrder());
					_wrapper.BlankFail = retVal;
				}
				return _wrapper.BlankFail;
			}
			set 
			{
				_wrapper.BlankFail = value;
			}
		}

		/// <summary>
		/// Same length repair; BlankCheck is refilled from BlankPassLimitStartValues.
		/// </summary>
		public bool[] BlankCheck
		{
			get
			{
				bool[] retVal = _wrapper.BlankCheck;
				if ( retVal.Length != GetDispOrder().Length)
				{
					retVal = Analysis.BlankPassLimitStartValues( GetS2A(), GetDispOrder());
					_wrapper.BlankCheck = retVal;
				}
				return _wrapper.BlankCheck;
			}
			set 
			{
				_wrapper.BlankCheck = value;
			}
		}

		/// <summary>
		/// Same length repair, using QualityPeakStartValues.
		/// </summary>
		public bool[] QualityPeak
		{
			get
			{
				bool[] retVal = _wrapper.QualityPeak;
				if ( retVal.Length != GetDispOrder().Length)
				{
					retVal = Analysis.QualityPeakStartValues( GetS2A(), GetDispOrder());
					_wrapper.QualityPeak = retVal;
				}
				return _wrapper.QualityPeak;
			}
			set 
			{
				_wrapper.QualityPeak = value;
			}
		}

		/// <summary>
		/// Computed fresh on each read and never stored. For example, quality [T,F,F] and
		/// normalization [F,F,T] give [T,F,T]. Both source getters repair their length first, so
		/// indexing up to the order's length stays in range.
		/// </summary>
		public bool[] ReferencePeaks
		{
			get 
			{
				bool[] quality = QualityPeak;
				bool[] normalizationPeaks = NormalizationPeaks;
				int nrDispensations = GetDispOrder().Length;
				bool[] result = new bool[nrDispensations];
				for ( int i = 0; i < nrDispensations; i++)
				{
					result[i] = quality[i] || normalizationPeaks[i];
				}
				return result;
			}
			set 
			{
				bool[] qualityPeaks = QualityPeak;
				bool[] normalizationPeaks = NormalizationPeaks;

				// We need to read the values from the wrapper, since the setting of the
				// quality and normalization can actually change the values stored in the
				// wrapper.
				bool[] validQualities = Analysis.EnableDispensationsForQualityPeak( GetS2A(), GetDispOrder());
				bool[] validNormalizations = Analysis.EnableDispensationsForSelectionAsNormalizationPeak( GetS2A(), GetDispOrder());

				// Each chosen dispensation becomes a quality and/or normalization peak only where
				// the s2a and order allow it, and a false in value clears both. For example, value
				// [T,T], validQualities [T,F] and validNormalizations [F,T] give quality [T,F] and
				// normalization [F,T]. Precondition: value must not be longer than the
				// dispensation order, and entries past value.Length are left unchanged.
				for ( int i = 0; i < value.Length; i++)
				{
					qualityPeaks[i] = validQualities[i] && value[i];
					normalizationPeaks[i] = validNormalizations[i] && value[i];
				}
				// Writing back through the setters stores the adjusted arrays in the wrapper.
				QualityPeak = qualityPeaks;
				NormalizationPeaks = normalizationPeaks;
			}
		}

		/// <summary>
		/// The scalar thresholds and limits from here on pass straight through to the wrapper, with
		/// no validation of range or order (e.g. check versus failed levels).
		/// </summary>
		public decimal APeakReductionFactor
		{
			get
			{
				return _wrapper.APeakReductionFactor;
			}
			set
			{
				_wrapper.APeakReductionFactor = value;
			}
		}

		public decimal BisulfiteTreatmentControlCheckLevel
		{
			get
			{
				return _wrapper.BisulfiteTreatmentControlCheckLevel;
			}
			set
			{
				_wrapper.BisulfiteTreatmentControlCheckLevel = value;
			}
		}
		
		public decimal BisulfiteTreatmentControlFailedLevel
		{
			get
			{
				return _wrapper.BisulfiteTreatmentControlFailedLevel;
			}
			set
			{
				_wrapper.BisulfiteTreatmentControlFailedLevel = value;
			}
		}

		public decimal RLUCutOffCheckValue
		{
			get 
			{
				return _wrapper.RLUCutOffCheckValue;
			}
			set 
			{
				_wrapper.RLUCutOffCheckValue = value;
			}
		}

		public decimal RLUCutOffFailedValue
		{
			get 
			{
				return _wrapper.RLUCutOffFailedValue;
			}
			set 
			{
				_wrapper.RLUCutOffFailedValue = value;
			}
		}

		public int MaximalNrCheckedOrFailedForPassedQuality
		{
			get
			{
				return _wrapper.MaximalNrCheckedOrFailedForPassedQuality;
			}
			set
			{
				_wrapper.MaximalNrCheckedOrFailedForPassedQuality = value;
			}
		}

		public int MaximalNrFailedForCheckedQuality
		{
			get 
			{
				return _wrapper.MaximalNrFailedForCheckedQuality;
			}
			set 
			{
				_wrapper.MaximalNrFailedForCheckedQuality = value;
			}
		}

		public decimal SignalToNoise_TemplateLimit
		{
			get 
			{
				return _wrapper.SignalToNoise_TemplateLimit;
			}
			set 
			{
				_wrapper.SignalToNoise_TemplateLimit = value;
			}
		}

		public decimal SignalToNoise_PolymorphismCheckLimit
		{
			get 
			{
				return _wrapper.SignalToNoise_PolymorphismCheckLimit;
			}
			set 
			{
				_wrapper.SignalToNoise_PolymorphismCheckLimit = value;
			}
		}

		public decimal SignalToNoise_PolymorphismFailedLimit
		{
			get 
			{
				return _wrapper.SignalToNoise_PolymorphismFailedLimit;
			}
			set 
			{
				_wrapper.SignalToNoise_PolymorphismFailedLimit = value;
			}
		}

		#endregion

		#region IPolymorphismWellAnalysisSetupParameters Members

		/// <summary>
		/// The polymorphism accessors forward to the wrapper; a limit that was never set can come
		/// back as null from the getters.
		/// </summary>
		public void SetAnalyzePolymorphism( int polymorphismNr, bool analyze)
		{
			_wrapper.SetAnalyzePolymorphism( polymorphismNr, analyze);
		}

		public bool GetAnalyzePolymorphism( int polymorphismNr)
		{
			return _wrapper.GetAnalyzePolymorphism( polymorphismNr);
		}

		public int[] GetAnalyzePolymorphisms()
		{
			return _wrapper.GetAnalyzePolymorphisms();
		}

		public decimal? GetPolymorphismLowMethylationLimit( int polymorphismNr)
		{
			return _wrapper.GetPolymorphismLowMethylationLimit( polymorphismNr);
		}

		public decimal? GetPolymorphismHighMethylationLimit( int polymorphismNr)
		{
			return _wrapper.GetPolymorphismHighMethylationLimit( polymorphismNr);
		}

		public void SetPolymorphismLowMethylationLimit( int polymorphismNr, decimal limit)
		{
			_wrapper.SetPolymorphismLowMethylationLimit( polymorphismNr, limit);
		}

		public void SetPolymorphismHighMethylationLimit( int polymorphismNr, decimal limit)
		{
			_wrapper.SetPolymorphismHighMethylationLimit( polymorphismNr, limit);
		}

		public bool IgnoreHighPreSequencingSignal
		{
			get 
			{
				return _wrapper.IgnoreHighPreSequencingSignal;
			}
			set 
			{
				_wrapper.IgnoreHighPreSequencingSignal = value;
			}
		}

		public bool SaveIgnoredWarnings
		{
			get 
			{
				return _wrapper.SaveIgnoredWarnings;
			}
			set 
			{
				_wrapper.SaveIgnoredWarnings = value;
			}
		}

		public bool IgnoreLowSignalToNoiseRatio
		{
			get 
			{
				return _wrapper.IgnoreLowSignalToNoiseRatio;
			}
			set 
			{
				_wrapper.IgnoreLowSignalToNoiseRatio = value;
			}			
		}

		public bool IgnoreInitialBaselineDrift
		{
			get 
			{
				return _wrapper.IgnoreInitialBaselineDrift;
			}
			set 
			{
				_wrapper.IgnoreInitialBaselineDrift = value;
			}			
		}

		public bool IgnorePossibleDispensationErrors
		{
			get 
			{
				return _wrapper.IgnorePossibleDispensationErrors;
			}
			set 
			{
				_wrapper.IgnorePossibleDispensationErrors = value;
			}
		}

		public bool IgnoreWidePeaks
		{
			get 
			{
				return _wrapper.IgnoreWidePeaks;
			}
			set 
			{
				_wrapper.IgnoreWidePeaks = value;
			}
		}

		public StringencyLevel StringencyLevel
		{
			get
			{
				return _wrapper.StringencyLevel;
			}
			set
			{
				_wrapper.StringencyLevel = value;
			}
		}

		public StringencyValue CpGPatternDistanceStringencyValue
		{
			get
			{
				return _wrapper.CpGPatternDistanceStringencyValue;
			}
			set
			{
				_wrapper.CpGPatternDistanceStringencyValue = value;
			}
		}

		public StringencyValue CpGSumDistanceStringencyValue
		{
			get
			{
				return _wrapper.CpGSumDistanceStringencyValue;
			}
			set
			{
				_wrapper.CpGSumDistanceStringencyValue = value;
			}
		}

		#endregion

		#region IXmlWrapper Members

		/// <summary>
		/// Reflects construction time only (see _createdDate), never a value stored in the wrapper.
		/// </summary>
		public DateTime CreatedDate
		{
			get
			{
				return _createdDate;
			}
		}

		/// <summary>
		/// Type, MajorVersion and MinorVersion are fixed constants identifying this setup as CpG
		/// version 1.0, regardless of wrapper content.
		/// </summary>
		public string Type
		{
			get
			{
				return "CpG";
			}
		}

		public int MajorVersion
		{
			get
			{
				return 1;
			}
		}

		public int MinorVersion
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// For internal programmatic use, i.e. the namespace will not be stored in the sq2a.
		/// </summary>
		public string Namespace
		{
			get
			{
				return "CpG 1_0";
			}
		}

		#endregion

		#region IWellAnalysisSetup Members

		/// <summary>
		/// The region and dispensation queries are answered entirely by the wrapper.
		/// </summary>
		public Sellezo.PyroSmart.Utils.DispensationRegionType[] RegionTypes()
		{
			return _wrapper.RegionTypes();
		}

		public int[] WhatRegionIsTheDispensationPartOf()
		{
			return _wrapper.WhatRegionIsTheDispensationPartOf();
		}

		public int AnalyzableDispensationOrderLength()
		{
			return _wrapper.AnalyzableDispensationOrderLength();
		}

		public int GetNrRegions()
		{
			return _wrapper.GetNrRegions();
		}

		public int[] WhatDispensationsArePartOfThisRegion( int regionNr)
		{
			return _wrapper.WhatDispensationsArePartOfThisRegion( regionNr);
		}

		#endregion

		/// <summary>
		/// Only the s2a, the pre-bisulfite sequence and the dispensation order survive; notes,
		/// polymorphism settings and all thresholds come from the new wrapper and the defaults. The
		/// order is restored through SetDispOrder before SetParametersToDefault, so the final
		/// defaults run against the restored order and override whichever path SetDispOrder took.
		/// </summary>
		public void ToDefault()
		{
			string oldS2A = GetS2A();
			string oldSbb = SequenceBeforeBisulfiteTreatment;
			string oldDispOrder = GetDispOrder();
			_wrapper = new CpG_1_0_Wrapper( oldS2A);
			if ( !string.IsNullOrEmpty( oldDispOrder))
				SetDispOrder( oldDispOrder);
			SequenceBeforeBisulfiteTreatment = oldSbb;

			SetParametersToDefault();
		}

		/// <summary>
		/// Applies all three default groups in turn: general analysis parameters, polymorphism
		/// parameters, then dispensation-order parameters.
		/// </summary>
		private void SetParametersToDefault()
		{
			Analysis.SetTheAnalysisParametersToDefaultValues( this);
			Analysis.SetThePolymorphismAnalysisParametersToDefaultValues( this);
			Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues( this);
		}
	}
}
