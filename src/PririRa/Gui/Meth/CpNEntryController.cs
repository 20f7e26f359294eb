/*
 * Manages CpN methylation entries for a well setup by extending the methylation entry controller.
 * Setting S2A rebuilds the analysis setup while carrying over the sequence before bisulfite
 * treatment, its direction and the bisulfite treatment controls. Setting the dispensation order
 * also recomputes the document's multi-shot dispensation order. Validation and polymorph lookups
 * go to CpNAnalysis and the CpN sequence constraints. CalcCheckedCpNSitesIndices fills the index
 * list that GenerateSequenceToAnalyze passes on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PyrosequencingAnalysis = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;

using AnalysisStepsMethylationAnalysis = PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
using PririRa.Analysis.Structures;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpN_1_0;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Gui;

namespace PririRa.Gui.Meth {
	public class CpNEntryController : MethEntryController {
		/// <summary>
		/// Holds SBBT positions of the checked CpN sites for sequence-to-analyze generation.
		/// CalcCheckedCpNSitesIndices appends to it and the constructor starts it empty.
		/// </summary>
		private List<int> checkedCpNSitesIndices;
	  public List<int> CheckedCpNSitesIndices {
	    get { return checkedCpNSitesIndices;}
      set { checkedCpNSitesIndices = value; }
	  }
	  public CpNEntryController(IWellSetup document) : base(document) {
      checkedCpNSitesIndices = new List<int>();
		}

		public override string S2A {
			// With no setup the getter returns an empty string, so callers always get a non-null
			// value.
			get { if (AnalysisSetup != null) { return PolyWellAnalysisSetup.GetS2A(); } else { return string.Empty; } }
			set {
				if (AnalysisSetup != null && PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.IsCpNWellAnalysis(AnalysisSetup)) {
					// The early return for an unchanged value happens only when the current setup
					// is a CpN analysis. Any other setup is rebuilt even if its S2A matches.
					if (PolyWellAnalysisSetup.GetS2A() == value) { return; }
					Dirty = true;
				}
				// A null or empty S2A removes the setup from the document. Dirty is set only if a
				// setup existed.
				if (string.IsNullOrEmpty(value)) {
					if (AnalysisSetup != null) {
						AnalysisSetup = null;
						PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.RemoveSetup(_document);
						Dirty = true;
					}
				}
				else {
					bool createsNewSetup = true;

					string sbbt = null;
					bool[] bisTretControls = new bool[0];
					var direction = SequenceDirection.Forward;

					// When a setup already exists, its SBBT, direction and bisulfite controls are
					// reused and createsNewSetup stays false, so the trace log is kept.
					if (MethAnalysisSetup != null) {
						sbbt = MethAnalysisSetup.SequenceBeforeBisulfiteTreatment;
						bisTretControls = MethAnalysisSetup.BisulfiteTreatmentControls;
						direction = MethAnalysisSetup.SBBTDirection;
						createsNewSetup = false;
					}

					// The new setup starts without these values, so each one is copied back
					// afterwards.
					MethAnalysisSetup = CpNAnalysis.NewSetup(value);
					MethAnalysisSetup.SequenceBeforeBisulfiteTreatment = sbbt;
					MethAnalysisSetup.SBBTDirection = direction;

					if (createsNewSetup) { ResetTraceLog(); }
					// The document's dispensation order is applied only when the new setup reports
					// a non-empty S2A.
					if (!string.IsNullOrEmpty(MethAnalysisSetup.GetS2A())) {
            MethAnalysisSetup.SetDispOrder(_document.DispensationOrder);
			}

					MethAnalysisSetup.BisulfiteTreatmentControls = bisTretControls; //This ensures that the old BisTretControl options is kept as the new MethAnalysisSetup has "lost" this information
					Dirty = true;
					SyncDocumentWithSetup();
				}
			}
		}

		public override string DispensationOrder {
			get { return base.DispensationOrder; }
			set {
				if (_document.DispensationOrder != value) {
					// The multi-shot order is rebuilt from the current S2A and SBBT only when the
					// order actually changes, and this happens before the base setter stores the
					// new order.
					_document.MultiShotDispensationOrder = PyrosequencingAnalysis.CpN_1_0.CpNAnalysis.ConvertDispensationOrderToMultiShotDispensationOrder(S2A, value, SequenceBeforeBisulfiteTreatment);
				}

				base.DispensationOrder = value;
			}
		}

    public override string GenerateDispOrder() {
      var dispOrderGen = new AnalysisStepsMethylationAnalysis.DispensationOrderGeneration.CpNDispensationOrderGenerationAnalysis();
      
	    // The S2A is first cut to its valid CpN prefix by GetValidS2A, so the generator never sees
	    // invalid positions.
	    var dispOrderGenData = new AnalysisStepsMethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationInData(new AnalysisStepsMethylationAnalysis.Structure.CpNSequence(GetValidS2A(S2A)), SequenceBeforeBisulfiteTreatment);

      var defaultDispensationOrderGenerationParameters = AnalysisStepsMethylationAnalysis.MethUserScopedDispensationSpecificParameters.Value;
		  // Parameters start from the Q24 defaults, and then the three blank-related settings are
		  // replaced with the user-scoped values.
		  var dispOrderGenParameters = new AnalysisStepsMethylationAnalysis.DispensationOrderGeneration.MethDispensationOrderGenerationParameters((AnalysisStepsMethylationAnalysis.DispensationOrderGeneration.IMethDispensationOrderGenerationDefaultParameterProvider)new PririRa.Analysis.AnalysisMethods.MethylationAnalysis.MethDefaultParametersQ24());
      dispOrderGenParameters.ShortestDistanceBetweenBlanks = defaultDispensationOrderGenerationParameters.ShortestDistanceBetweenBlanks;
      dispOrderGenParameters.PreferredForwardBlankOrder = defaultDispensationOrderGenerationParameters.PreferredForwardBlankOrder;
      dispOrderGenParameters.PreferredReverseBlankOrder = defaultDispensationOrderGenerationParameters.PreferredReverseBlankOrder;
      
			var result = dispOrderGen.Calculate(dispOrderGenData, dispOrderGenParameters);

      DispensationOrderGenerationMessages = result.DispensationGeneretionMessages;
			// Dirty is raised only on a real change. The assignment below goes through the
			// overridden setter, so the multi-shot order is refreshed too.
			if (_document.DispensationOrder != result.DispensationOrder) {
				Dirty = true;
			}

			DispensationOrder = result.DispensationOrder;

			return result.DispensationOrder;
		}

    public override string GenerateSequenceToAnalyze() {
      var seqToAnGen = new AnalysisStepsMethylationAnalysis.SequenceToAnalyzeGeneration.CpNSequenceToAnalyzeGeneration();
      // The checked CpN indices must already be filled by CalcCheckedCpNSitesIndices for them to
      // affect the result.
      return seqToAnGen.Calculate(SequenceBeforeBisulfiteTreatment, SBBTDirectionInMethAnalysisSetup, checkedCpNSitesIndices);
		}

		protected override IMethylationWellAnalysisSetup GetNewWellAnalysisSetup(string s2a) {
			return CpNAnalysis.NewSetup(s2a);
		}

		public override string GetValidS2A(string sequence) {
			ConstraintError error;
			CpNAnalysis.ValidateS2AIsCpN(sequence, out error);
			if (error != null) {
        // The earliest error start sets the cut. For example, with error areas starting at 5 and
        // 12, start becomes 5 and the first five characters are returned.
        int start = int.MaxValue;
        foreach (var errorArea in error.Areas)
        {
          start = Math.Min(start, errorArea.Start);
        }
        return sequence.Substring(0, start);
			}

			return sequence;
		}

		public override bool ValidateSBBT(PririRa.Analysis.Structures.Sequence seq, SequenceDirection direction, out ConstraintError error) {
		  return seq.Validate(out error, new AnalysisStepsMethylationAnalysis.CpNSBBTSequenceConstraint(direction));
		}

		public override bool ValidateS2A(PririRa.Analysis.Structures.Sequence seq, out ConstraintError error) {
      return seq.Validate(out error, new AnalysisStepsMethylationAnalysis.CpNAllelesConstraint(), new AnalysisStepsMethylationAnalysis.CpNSequenceConstraint());
		}

    /// <summary>
    /// Wraps the string in a CpNSequence and uses the same constraints as the overload above.
    /// </summary>
    public override bool ValidateS2A(string seq, out ConstraintError error) {
      return ValidateS2A(new AnalysisStepsMethylationAnalysis.Structure.CpNSequence(seq), out error);
		}

    public override List<int> AnalyzablePolymorphsism(string s2a, string dispensationorder) {
			return CpNAnalysis.AnalyzablePolymorphsism(s2a, dispensationorder);
		}

    public override bool ValidateDispensationOrder(string s2a, string sbbt, string dispensationOrder, out ConstraintError error) {
			return CpNAnalysis.ValidateDispensationOrder(s2a, sbbt, dispensationOrder, out error);
    }

    /// <summary>
    /// A forward SBBT marks each 'Y' in the S2A, and a reverse one marks each 'R'. Each match is
    /// mapped to its SBBT index. For example, a forward S2A of "AYGY" adds the mapped positions of
    /// indices 1 and 3. The list is appended to, not cleared.
    /// </summary>
    public void CalcCheckedCpNSitesIndices() {
      var s2aTempCpN = S2A;

      if (SBBTDirectionInMethAnalysisSetup == SequenceDirection.Forward)
      {
        for (int i = 0; i < s2aTempCpN.Length; i++)
        {
          if ('Y' == s2aTempCpN[i])
            checkedCpNSitesIndices.Add(MapS2AStrechToSbbt(i, 0));
        }
      }
      else if (SBBTDirectionInMethAnalysisSetup == SequenceDirection.Reverse)
      {
        for (int i = 0; i < s2aTempCpN.Length; i++)
        {
          if ('R' == s2aTempCpN[i])
            checkedCpNSitesIndices.Add(MapS2AStrechToSbbt(i, 0));
        }
      }
    }
  }
}
