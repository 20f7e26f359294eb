using System;
using System.Collections.Generic;


using PririRa.BusinessLayer.Analysis;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.SequenceToAnalyzeGeneration;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.DispensationOrderGeneration;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Analysis.AnalysisMethods.MethylationAnalysis;
using PririRa.Utils.Instrument;

namespace PririRa.Gui.Meth
{
	/// <summary>
	/// Controller for methylation analysis
	/// </summary>
	public class CpGEntryController : MethEntryController
	{
		#region Constructors
		/// <summary>
		/// The constructor
		/// </summary>
		/// <param name="document"></param>
		public CpGEntryController(IWellSetup document)
			: base(document)
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Retrieves/sets the sequence to analyze in the analysis model
		/// </summary>
		public override string S2A
		{
			// Returns an empty string rather than null when no setup exists, so callers can
			// compare and test the value without a null check.
			get
			{
				if (AnalysisSetup != null)
				{
					return this.PolyWellAnalysisSetup.GetS2A();
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				// For a CpN well analysis the equality check is skipped, so an unchanged value
				// still rebuilds the setup below.
				if (AnalysisSetup != null)
				{
					//Dirty check
					if (!(PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.IsCpNWellAnalysis(AnalysisSetup)))
					{
						if (this.PolyWellAnalysisSetup.GetS2A() == value)
						{
							return;
						}
						else
						{
							Dirty = true;
						}
					}
				}
				// An empty or null sequence removes the setup from the document entirely instead
				// of storing a blank sequence.
				if (string.IsNullOrEmpty(value))
				{
					if ((AnalysisSetup != null))
					{
						AnalysisSetup = null;
						PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.RemoveSetup(_document);
						Dirty = true;
					}
					return;
				}

				// True only when no methylation setup existed before this assignment; then the
				// trace log is reset after the new setup is created.
				bool notNull = true;
				string txt = null;
				bool[] controls = new bool[0];
				SequenceDirection dir = SequenceDirection.Forward;
				// The sequence before bisulfite treatment, its direction and the controls live on
				// the old setup, so they are copied out before it is replaced.
				if (MethAnalysisSetup != null)
				{
					txt = ((IMethylationWellAnalysisSetupParameters)MethAnalysisSetup).SequenceBeforeBisulfiteTreatment;
					controls = MethAnalysisSetup.BisulfiteTreatmentControls;
					dir = ((IMethylationWellAnalysisSetupParameters)MethAnalysisSetup).SBBTDirection;
					notNull = false;
				}
				// Replacing the setup discards every other setting on the old one; only the three
				// values captured above carry over.
				this.MethAnalysisSetup = CpGAnalysis.NewSetup(value);
				((IMethylationWellAnalysisSetupParameters)MethAnalysisSetup).SequenceBeforeBisulfiteTreatment = txt;
				((IMethylationWellAnalysisSetupParameters)MethAnalysisSetup).SBBTDirection = dir;

				if (notNull)
				{
					ResetTraceLog();
				}

				// The document's dispensation order is attached only when the new setup holds a
				// sequence to analyze.
				if (!string.IsNullOrEmpty(this.MethAnalysisSetup.GetS2A()))
				{
					((IWellAnalysisSetup)this.MethAnalysisSetup).SetDispOrder(_document.DispensationOrder);
				}
				this.MethAnalysisSetup.BisulfiteTreatmentControls = controls;
				// Syncs after all fields are set so the document sees the complete new setup.
				SyncDocumentWithSetup();
				Dirty = true;
			}
		}

		/// <summary>
		/// Gets/sets the dispensation order
		/// </summary>
		public override string DispensationOrder
		{
			set
			{
				// The multi-shot order is recomputed only on a real change, using the current
				// sequence to analyze and the sequence before bisulfite treatment.
				if (_document.DispensationOrder != value)
				{
					///	must tell document how the relationship between
					///	the sequence to analyze and the dispensation order is.
					_document.MultiShotDispensationOrder = CpGAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder(S2A, value, SequenceBeforeBisulfiteTreatment);
				}
				// The base setter runs even when the value is unchanged.
				base.DispensationOrder = value;
			}
			get
			{
				return base.DispensationOrder;
			}
		}

		#endregion

		#region Public methods
		/// <summary>
		/// Generate a dispensation order from the current sequence to analyse
		/// </summary>
		/// <returns>A generated dispensation order</returns>
		public override string GenerateDispOrder()
		{
			// Only the valid prefix of the sequence to analyze is used, so generation works on a
			// partly invalid sequence.
			ConvertedSequence s2a = new CpGSequence(GetValidS2A(S2A));

			IMethDefaultParameterProvider defaultParameterProvider = null;

			// Default parameters depend on the instrument type; every system other than Q24 uses
			// the Id defaults.
			if (SystemSettings.Value.SystemType == SystemType.Q24)
			{
				defaultParameterProvider = new MethDefaultParametersQ24();
			}
			else
			{
				defaultParameterProvider = new MethDefaultParametersId();
			}

			MethUserScopedDispensationSpecificParameters userScopedData = MethUserScopedDispensationSpecificParameters.Value;
			MethDispensationOrderGenerationParameters parameters = new MethDispensationOrderGenerationParameters((IMethDispensationOrderGenerationDefaultParameterProvider)defaultParameterProvider);

			// User-scoped blank settings override the defaults for these three values.
			parameters.ShortestDistanceBetweenBlanks = userScopedData.ShortestDistanceBetweenBlanks;
			parameters.PreferredForwardBlankOrder = userScopedData.PreferredForwardBlankOrder;
			parameters.PreferredReverseBlankOrder = userScopedData.PreferredReverseBlankOrder;

			MethDispensationOrderGenerationInData analysisInData = new MethDispensationOrderGenerationInData(s2a, SequenceBeforeBisulfiteTreatment);
			MethDispensationOrderGenerationAnalysis analysis = new CpGDispensationOrderGenerationAnalysis();
			MethDispensationOrderGenerationResult result = analysis.Calculate(analysisInData, parameters);

			DispensationOrderGenerationMessages = result.DispensationGeneretionMessages;

			// Dirty is set only when the generated order differs from the document's order.
			if (_document.DispensationOrder != result.DispensationOrder)
			{
				Dirty = true;
			}

			// Dispensation order can now safely be set to automatically generated value
			DispensationOrder = result.DispensationOrder;

			return result.DispensationOrder;
		}

		/// <summary>
		/// Generate sequence to analyze in the passed sequence using the passed direction.
		/// </summary>
		/// <returns>A generated sequence to analyze</returns>
		public override string GenerateSequenceToAnalyze()
		{
			CpGSequenceToAnalyzeGeneration generator = new CpGSequenceToAnalyzeGeneration();
			return generator.Calculate(SequenceBeforeBisulfiteTreatment, SBBTDirectionInMethAnalysisSetup);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Create a new CpGAnalysis setup.
		/// </summary>
		/// <returns>A new setup</returns>
		protected override IMethylationWellAnalysisSetup GetNewWellAnalysisSetup(string s2a)
		{
			return CpGAnalysis.NewSetup(s2a);
		}
		#endregion

		#region Public validation methods
		/// <summary>
		/// Valids to a.
		/// </summary>
		/// <param name="sequence">The sequence.</param>
		/// <returns></returns>
		public override string GetValidS2A(string sequence)
		{
			ConstraintError pError = null;
			CpGAnalysis.ValidateS2AIsCpG(sequence, out pError);
			if (pError != null)
			{
				// Find the area with the lowest start value. All sequence prior to this must be valid.
				int lowestStart = int.MaxValue;
				// Example: error areas starting at 12 and 7 give 7, so the first seven characters
				// are returned.
				foreach (SequenceArea errorArea in pError.Areas)
				{
					lowestStart = Math.Min(lowestStart, errorArea.Start);
				}
				// An error with no areas leaves int.MaxValue here, and Substring would then throw.
				return sequence.Substring(0, lowestStart);
			}
			return sequence;
		}

		/// <summary>
		/// Validations to SBBT.
		/// </summary>
		/// <param name="seq">The seq.</param>
		/// <param name="direction">The direction.</param>
		/// <param name="error">The error.</param>
		/// <returns></returns>
		public override bool ValidateSBBT(Sequence seq, SequenceDirection direction, out ConstraintError error)
		{
			Sequence seqN = seq;

			return seqN.Validate(out error, new CpGSBBTSequenceConstraint(direction),
				new CpGSBBTCpGSiteConstraint(direction));
		}

		/// <summary>
		/// Validations to S2A.
		/// </summary>
		/// <param name="seq">The seq.</param>
		/// <param name="error">The error.</param>
		/// <returns></returns>
		public override bool ValidateS2A(Sequence seq, out ConstraintError error)
		{
			return seq.Validate(out error, new CpGAllelesConstraint(), new CpGSequenceConstraint());
		}

		/// <summary>
		/// Validations to S2A.
		/// </summary>
		/// <param name="seq">The seq.</param>
		/// <param name="error">The error.</param>
		/// <returns></returns>
		public override bool ValidateS2A(string seq, out ConstraintError error)
		{
			return ValidateS2A(new CpGSequence(seq), out error);
		}

		/// <summary>
		/// Analyzables the polymorphsism.
		/// </summary>
		/// <param name="s2a">The s2a.</param>
		/// <param name="dispensationorder">The dispensationorder.</param>
		/// <returns></returns>
		public override List<int> AnalyzablePolymorphsism(string s2a, string dispensationorder)
		{
			return CpGAnalysis.AnalyzablePolymorphsism(s2a, dispensationorder);
		}

		/// <summary>
		/// Validations the disp order.
		/// </summary>
		/// <param name="s2a">The s2a.</param>
		/// <param name="sbbt">The sbbt.</param>
		/// <param name="dispensationOrder">The dispensation order.</param>
		/// <param name="error">The error.</param>
		/// <returns></returns>
		public override bool ValidateDispensationOrder(string s2a, string sbbt, string dispensationOrder, out ConstraintError error)
		{
			return CpGAnalysis.ValidateDispensationOrder(s2a, sbbt, dispensationOrder, out error);
		}
		#endregion
	}
}
