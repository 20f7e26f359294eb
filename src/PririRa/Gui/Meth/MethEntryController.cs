using System.Collections.Generic;

using PririRa.Analysis.Structures;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Gui.Base;
using PririRa.Interfaces;
using PririRa.Utils;

using MethylationAnalysis = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;

namespace PririRa.Gui.Meth
{
    /// <summary>
    /// Entry-screen controller for methylation assays, shared by the CpG and CpN controllers. It
    /// keeps the well's methylation setup in step with the document; the subclasses supply the
    /// sequence rules of their kind of site.
    /// </summary>
    public abstract class MethEntryController : BaseEntryController
    {
        protected MethEntryController(IWellSetup document)
            : base(document)
        {
            // This type is stored as the document's assay type on save.
            _controllerType = "Methylation";
        }

        /// <summary>
        /// The analysis setup as a methylation setup; null when the setup is missing or of another kind.
        /// </summary>
        public IMethylationWellAnalysisSetup MethAnalysisSetup
        {
            get { return AnalysisSetup as IMethylationWellAnalysisSetup; }
            set { AnalysisSetup = value; }
        }

        /// <summary>
        /// If needed, synchronizes the document with the setup.
        /// </summary>
        protected override void SyncDocumentWithSetup()
        {
            if (AnalysisSetup == null)
            {
                if (_document != null)
                    AnalysisSetup = MethylationAnalysis.GetWellAnalysisSetup(_document);
            }
            else if (Dirty)
            {
                _document.AddOrReplaceWellAnalysisSetup(AnalysisSetup);
            }
        }

        /// <summary>
        /// Gets or sets the sequence before bisulfite treatment. Setting it before any sequence to
        /// analyze creates an empty setup to hold it.
        /// </summary>
        public string SequenceBeforeBisulfiteTreatment
        {
            get
            {
                if (MethAnalysisSetup != null)
                    return ((IMethylationWellAnalysisSetupParameters)MethAnalysisSetup).SequenceBeforeBisulfiteTreatment;
                return string.Empty;
            }
            set
            {
                if (MethAnalysisSetup != null)
                {
                    if (((IMethylationWellAnalysisSetupParameters)MethAnalysisSetup).SequenceBeforeBisulfiteTreatment == value)
                        return;
                }
                else
                {
                    MethAnalysisSetup = GetNewWellAnalysisSetup(string.Empty);
                }
                ((IMethylationWellAnalysisSetupParameters)MethAnalysisSetup).SequenceBeforeBisulfiteTreatment = value;
                SyncDocumentWithSetup();
                Dirty = true;
            }
        }

        /// <summary>
        /// The direction of the sequence before bisulfite treatment stored in the setup.
        /// </summary>
        public SequenceDirection SBBTDirectionInMethAnalysisSetup
        {
            get
            {
                if (MethAnalysisSetup != null)
                    return MethAnalysisSetup.SBBTDirection;
                return SequenceDirection.Forward;
            }
        }

        /// <summary>
        /// Gets or sets the bisulfite treatment controls; without a setup they are ignored.
        /// </summary>
        public bool[] BisulfiteTreatmentControls
        {
            get
            {
                if (MethAnalysisSetup != null)
                    return MethAnalysisSetup.BisulfiteTreatmentControls;
                return new bool[0];
            }
            set
            {
                if (MethAnalysisSetup != null)
                {
                    MethAnalysisSetup.BisulfiteTreatmentControls = value;
                    SyncDocumentWithSetup();
                    Dirty = true;
                }
            }
        }

        /// <summary>
        /// The dispensations that may be chosen as bisulfite treatment controls; empty without a
        /// dispensation order or sequence to analyze.
        /// </summary>
        public bool[] AllowedBisulfiteTreatmentControls()
        {
            string currentDispOrder = DispensationOrder;
            string currentS2A = S2A;
            if (string.IsNullOrEmpty(currentDispOrder) || string.IsNullOrEmpty(currentS2A))
                return new bool[0];
            return MethylationAnalysis.EnableDispensationsForSelectionAsBisulfiteControls(currentS2A, SequenceBeforeBisulfiteTreatment, currentDispOrder);
        }

        /// <summary>
        /// Maps a position of the sequence to analyze to its position in the sequence before
        /// bisulfite treatment.
        /// </summary>
        public int MapS2AStrechToSbbt(int start, int length)
        {
            return BaseAnalysis.MapS2AStrechToSbbt(SequenceBeforeBisulfiteTreatment, SBBTDirectionInMethAnalysisSetup, start, length).Value1;
        }

        public abstract string GenerateSequenceToAnalyze();

        protected abstract IMethylationWellAnalysisSetup GetNewWellAnalysisSetup(string s2a);

        public abstract bool ValidateSBBT(Sequence seq, SequenceDirection direction, out ConstraintError error);

        public abstract bool ValidateS2A(Sequence seq, out ConstraintError error);

        public abstract bool ValidateS2A(string seq, out ConstraintError error);

        public abstract List<int> AnalyzablePolymorphsism(string s2a, string dispensationorder);

        public abstract bool ValidateDispensationOrder(string s2a, string sbbt, string dispensationOrder, out ConstraintError error);
    }
}
