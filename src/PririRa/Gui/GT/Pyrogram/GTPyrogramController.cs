/*
 * Connects one well's GT analysis to its pyrogram control. LoadWellData fetches the latest result
 * from the GT analysis controller and takes the setup from that result, or from the run document
 * when no result exists. The draw helpers then call LoadGTData, which pushes regions, reference
 * peaks, allowed reference peaks, genotype results and the theoretical histogram into the control.
 * Changes flow the other way through two flags: reference-peak changes set Dirty until
 * ApplyAnalysisSetupAndReanalyze succeeds, and quality edits set Edited until Commit stores the
 * result in the run document. Several members use the setup or result without a null check, so
 * LoadWellData has to have set them first.
 */
using System.Collections.Generic;
using PririRa.Gui.Base;
using PririRa.Gui.GT.UserControls.PyroPlot;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis.GT.GT_1_0;
using GTAnalysis = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis;

namespace PririRa.Gui.GT.Pyrogram
{
    /// <summary>
    /// Pyrogram controller of one GT well: loads the well's latest GT result (or its setup) and
    /// draws regions, reference peaks, genotypes and the theoretical histogram on the pyrogram.
    /// </summary>
    public class GTPyrogramController : BasePyrogramController
    {
        public GTPyrogramController(int wellNr, AnalysisPolymorphismController analysisController)
            : base(wellNr, analysisController)
        {
        }

        /// <summary>
        /// Set by the analysis controller to its PyrogramControllerAssayType ("GT_1_0").
        /// </summary>
        public string AssayType { get; set; }

        public IGTWellAnalysisResult GTWellAnalysisResult { get; private set; }

        public IGTWellAnalysisSetup GTWellAnalysisSetup { get; private set; }

        public override void LoadWellData()
        {
            base.LoadWellData();
            GTAnalysisController controller = AnalysisController as GTAnalysisController;
            // A negative well number or a controller that is not a GTAnalysisController returns
            // before either property is assigned, so both keep their earlier values.
            if (WellNr < 0 || controller == null)
            {
                return;
            }

            // The as cast gives null when there is no result or it is not a GT result, and the
            // setup choice below then falls back to the run's setup.
            GTWellAnalysisResult = controller.GetLatestAnalysisResult(WellNr) as IGTWellAnalysisResult;
            // The result's own setup is shown when there is a result, else the run's setup.
            GTWellAnalysisSetup = GTWellAnalysisResult != null
                ? GTWellAnalysisResult.GetPolymorphismSetup() as IGTWellAnalysisSetup
                : GTAnalysis.GetWellAnalysisSetup(controller.RunDocument, WellNr);
        }

        /// <summary>
        /// Only a setter is overridden. It needs a loaded setup, and it sets Dirty so the new flags
        /// wait for ApplyAnalysisSetupAndReanalyze.
        /// </summary>
        public override bool[] ReferencePeaks
        {
            set
            {
                GTWellAnalysisSetup.ReferencePeaks = value;
                Dirty = true;
            }
        }

        public override string GetS2A()
        {
            // An empty sequence to analyze is returned when no setup is loaded.
            return GTWellAnalysisSetup != null ? GTWellAnalysisSetup.GetS2A() : string.Empty;
        }

        /// <summary>
        /// The well setup's current dispensation order is copied into the edited setup before the
        /// setup replaces the one in the well setup and its warnings are cleared. Dirty is cleared
        /// only when the query-and-reanalyze call returns true; when it returns false the change
        /// stays pending.
        /// </summary>
        public override void ApplyAnalysisSetupAndReanalyze()
        {
            IWellSetup currentWellSetup = AnalysisController.RunDocument.GetWellSetup(WellNr);
            GTWellAnalysisSetup.SetDispOrder(currentWellSetup.DispensationOrder);
            currentWellSetup.AddOrReplaceWellAnalysisSetup(GTWellAnalysisSetup);
            GTWellAnalysisSetup.ClearWarnings();
            if (AnalysisController.AnalyzeAndApplyChangeWithQuery(WellNr, currentWellSetup))
            {
                Dirty = false;
            }
        }

        public override void EditPolymorphismQuality(int index, Quality quality)
        {
            GTWellAnalysisResult.EditPolymorphismQuality(index, quality);
            // Edited is read back from the result after each change rather than forced to true, so
            // it follows whatever IsEdited reports.
            Edited = GTWellAnalysisResult.IsEdited();
        }

        public override Quality GetPolymorphismQuality(int varPos)
        {
            // This returns the original quality from GetOriginalQuality, not any edited one.
            return GTWellAnalysisResult.GetOriginalQuality(varPos);
        }

        public override void ReloadAnalysisResults(PyrogramControl pyrogram)
        {
            // Passing true means the regions are drawn again along with the results.
            LoadGTData(pyrogram as GTPyrogramControl, true);
        }

        protected override void LoadPyrogramHelper(PyrogramControl pyrogram, bool highlight_variable_region, bool includeWellName)
        {
            base.LoadPyrogramHelper(pyrogram, highlight_variable_region, includeWellName);
            // The base draws the common pyrogram first and the GT overlays go on top. A control
            // that is not a GTPyrogramControl becomes null here, and LoadGTData then draws
            // nothing.
            LoadGTData(pyrogram as GTPyrogramControl, highlight_variable_region);
        }

        protected override void LoadPyrogramHelper(BasePyrogramView pyrogramView, bool highlight_variable_region)
        {
            base.LoadPyrogramHelper(pyrogramView, highlight_variable_region);
            LoadGTData(pyrogramView.Pyrogram as GTPyrogramControl, highlight_variable_region);
        }

        private void LoadGTData(GTPyrogramControl pyrogram, bool highlight_variable_region)
        {
            if (pyrogram == null || WellData == null)
            {
                return;
            }

            string disporder;
            string backdisporder;
            // Only the first output, disporder, is used below, to size the reference-peak and
            // allowed-peak flags.
            AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out disporder, out backdisporder);
            if (GTWellAnalysisSetup != null)
            {
                if (highlight_variable_region)
                {
                    pyrogram.SetRegions(GTWellAnalysisSetup.RegionTypes(), GTWellAnalysisSetup.WhatRegionIsTheDispensationPartOf());
                }
                // Flags beyond the dispensation order are dropped; a shorter array is not drawn.
                bool[] refpeaks = GTWellAnalysisSetup.ReferencePeaks;
                if (refpeaks != null && refpeaks.Length >= disporder.Length)
                {
                    // For example, 12 setup flags and a 10-letter order give a new array holding
                    // the first 10 flags.
                    bool[] referencePeaks = new bool[disporder.Length];
                    System.Array.Copy(refpeaks, referencePeaks, disporder.Length);
                    pyrogram.SetReferencePeaks(referencePeaks);
                }
                // The allowed flags are computed from the sequence to analyze and the order, and
                // are set even when no matching reference peaks were drawn.
                pyrogram.SetAllowedReferencePeaks(GTAnalysis.EnableDispensationsForSelectionAsReferencePeak(GetS2A(), disporder));
            }

            if (GTWellAnalysisResult != null)
            {
                List<List<int>> dispIndexList;
                List<List<int>> dispIndexListForWhole;
                List<List<string>> variableList;
                List<List<Quality>> qualityList;
                List<List<string>> toolTipList;
                List<List<bool>> editedList;
                // GetResult fills six parallel per-polymorphism lists. SetResults takes them in a
                // different order, with variableList before dispIndexListForWhole.
                GetResult(GTWellAnalysisResult, out dispIndexList, out dispIndexListForWhole, out variableList, out qualityList, out toolTipList, out editedList);
                pyrogram.SetResults(dispIndexList, variableList, dispIndexListForWhole, qualityList, toolTipList, editedList);

                // Moments are cut to the analyzable length so they pair with the peak heights.
                int[] moments = WellData.GetDispensationMomentsWithoutES();
                decimal[] heights = GTWellAnalysisResult.GetCompensatedTheoreticalPeakHeights();
                // With 40 moments and an analyzable length of 35, the first 35 moments are kept.
                // With an analyzable length of 50, all 40 are kept, so the copy never reads past
                // the array.
                int length = System.Math.Min(moments.Length, GTWellAnalysisResult.AnalyzableDispensationOrderLength());
                int[] analyzableMoments = new int[length];
                System.Array.Copy(moments, analyzableMoments, length);
                // An empty height array leaves the histogram unset.
                if (heights.Length > 0)
                {
                    pyrogram.SetHistograms(analyzableMoments, heights);
                }
            }
        }

        public override void Commit()
        {
            // The result is stored together with any quality edits. Only Edited is reset here;
            // Dirty is left unchanged.
            AnalysisController.RunDocument.AddWellAnalysisResult(WellNr, GTWellAnalysisResult);
            Edited = false;
        }
    }
}
