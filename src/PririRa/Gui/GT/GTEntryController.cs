/*
 * Controls the editing of a GT assay setup held in an IWellSetup document. Setting S2A creates,
 * replaces or removes the GT well analysis setup, and copies the document's dispensation order
 * into it. Setting DispensationOrder also derives the multi-shot order from the sequence. Dirty
 * tracks unsaved edits, and SyncDocumentWithSetup writes a dirty setup back into the document.
 * Save logs the changes against the last ResetTraceLog snapshot, syncs, and then saves through the
 * business object factory.
 */
using System;
using PririRa.BusinessLayer.Analysis.GT.GT_1_0;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.Gui.GT
{
    using Analysis = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis;
    /// <summary>
    /// Entry controller of a GT (SNP) assay setup: sequence to analyze, dispensation order and
    /// the GT well analysis setup held in the well setup document.
    /// </summary>
    public class GTEntryController : BaseEntryController
    {
        public GTEntryController(IWellSetup document) : base(document)
        {
            // The setup as loaded from the document is kept at construction.
            loadedAnalysisSetup = Analysis.GetWellAnalysisSetup(_document);

            _controllerType = "GT Sequencing";
        }

        public IGTWellAnalysisSetup GTAnalysisSetup
        {
            get { return AnalysisSetup as IGTWellAnalysisSetup; }
            private set { AnalysisSetup = value; }
        }

        protected override void SyncDocumentWithSetup()
        {
            // Without a setup one is taken from the document; with edits the setup is written back.
            if (GTAnalysisSetup == null)
            {
                // With no document nothing is loaded, and the setup stays null.
                if (_document != null)
                {
                    GTAnalysisSetup = Analysis.GetWellAnalysisSetup(_document);
                }
                return;
            }

            // Only a dirty setup is written back, replacing the one already in the document.
            if (Dirty)
            {
                _document.AddOrReplaceWellAnalysisSetup(GTAnalysisSetup);
            }
        }

        public override string S2A
        {
            get { return GTAnalysisSetup != null ? PolyWellAnalysisSetup.GetS2A() : String.Empty; }
            set
            {
                if (GTAnalysisSetup != null)
                {
                    // Entering the sequence already held returns early, so the setup is neither
                    // marked dirty nor rebuilt.
                    if (PolyWellAnalysisSetup.GetS2A() == value)
                    {
                        return;
                    }
                    Dirty = true;
                }

                // This is captured before the setup is replaced. The trace snapshot is therefore
                // reset only when a setup is created from none; a replacement keeps the earlier
                // snapshot for the change log.
                bool wasNull = GTAnalysisSetup == null;

                // An empty sequence removes the GT setup from the document.
                if (string.IsNullOrEmpty(value))
                {
                    if (GTAnalysisSetup != null)
                    {
                        GTAnalysisSetup = null;
                        // The setup is removed from the document as well, so a later sync cannot
                        // bring the old one back.
                        Analysis.RemoveSetup(_document);
                        Dirty = true;
                    }
                    return;
                }

                // Each new sequence gets a fresh setup that takes the document's dispensation order.
                GTAnalysisSetup = Analysis.NewSetup(value);
                if (wasNull)
                {
                    ResetTraceLog();
                }
                // The new setup takes the document's current order before syncing. When an
                // existing setup was replaced, Dirty is already true, so the sync writes the new
                // setup into the document straight away.
                GTAnalysisSetup.SetDispOrder(_document.DispensationOrder);
                SyncDocumentWithSetup();
                Dirty = true;
            }
        }

        public override string DispensationOrder
        {
            get { return base.DispensationOrder; }
            set
            {
                if (_document.DispensationOrder != value)
                {
                    // The multi-shot order is derived from the current sequence and the new order
                    // before the plain order is stored. Setting an unchanged order does nothing.
                    _document.MultiShotDispensationOrder = Analysis.ConvertDispensationOrderToMultiShotDispensationOrder(S2A, value);
                    base.DispensationOrder = value;
                }
            }
        }

        public override string GenerateDispOrder()
        {
            // The order is generated from GetValidS2A applied to the current sequence.
            string dispensationOrder = Analysis.GenerateDispensationOrder(GetValidS2A(S2A));
            // Assigned through the property so that the multi-shot order follows.
            DispensationOrder = dispensationOrder;
            return dispensationOrder;
        }

        public override void Save()
        {
            // Changes are logged and the snapshot retaken before syncing and saving. Dirty is
            // cleared only after the save call returns, so a save that throws leaves it set.
            LogAndResetChanges();
            SyncDocumentWithSetup();
            PyroSmartBOFactory.Instance().Save(Document);
            Dirty = false;
        }

        public override bool[] AllowedReferencePeaks()
        {
            if (string.IsNullOrEmpty(DispensationOrder) || string.IsNullOrEmpty(S2A))
            {
                // This returns an empty array, not null, when either the order or the sequence is
                // missing.
                return new bool[0];
            }
            return Analysis.EnableDispensationsForSelectionAsReferencePeak(S2A, DispensationOrder);
        }

        public override int[] WhatRegionIsTheDispensationPartOf()
        {
            // The result is null when no GT setup exists.
            return GTAnalysisSetup != null ? PolyWellAnalysisSetup.WhatRegionIsTheDispensationPartOf() : null;
        }

        public override DispensationRegionType[] RegionTypes()
        {
            return GTAnalysisSetup != null ? PolyWellAnalysisSetup.RegionTypes() : null;
        }

        public override void LogAndResetChanges()
        {
            // The comparison runs against the snapshot from the last ResetTraceLog; the reset then
            // makes the current values the new baseline.
            LogChanges(PreviousValues, GTAnalysisSetup);
            ResetTraceLog();
        }

        /// <summary>
        /// Takes the snapshot the next change log compares against; the lock state is always kept.
        /// </summary>
        public override void ResetTraceLog()
        {
            if (GTAnalysisSetup != null)
            {
                // The snapshot holds the setup's thresholds, reference peaks, stringency values,
                // analyzed polymorphisms, sequence and dispensation order. It is taken only when a
                // setup exists, so without one the previous snapshot stays.
                PreviousValues = new GTAssaySetupValues(GTAnalysisSetup.APeakReductionFactor, GTAnalysisSetup.RLUCutOffCheckValue, GTAnalysisSetup.RLUCutOffFailedValue,
                                                        GTAnalysisSetup.NonSpecificSignalSubtraction, GTAnalysisSetup.ReferencePeaks,
                                                        GTAnalysisSetup.SNPSumDistanceStringencyValue, GTAnalysisSetup.GenotypeStringencyValue, GTAnalysisSetup.GetAnalyzePolymorphisms(),
                                                        GTAnalysisSetup.GetS2A(), GTAnalysisSetup.GetDispOrder());
            }
            previousLockStatus = _document.Locked;
        }
    }
}
