/*
 * Connects one well's CpG methylation analysis setup and result to a pyrogram display control.
 * LoadWellData fills the shared fields _last_result and _current_setup from the analysis
 * controller, or derives a setup from the run document. The LoadPyrogramHelper overrides then push
 * the setup into a CpGPyrogramControl: regions, reference peaks and bisulfite treatment controls.
 * They also push the result: per-region percentages, qualities and histograms. The reference-peak
 * and bisulfite setters mark the setup Dirty until ApplyAnalysisSetupAndReanalyze stores it and
 * reanalyzes, while region-quality edits set Edited until Commit writes the result back.
 */
using System.Collections.Generic;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.CpG.UserControls.PyroPlot;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;

namespace Sellezo.PyroSmart.Gui.CpG.Pyrogram
{
    /// <summary>
    /// Pyrogram controller for CpG wells; the held result and setup are read through the
    /// CpGWellAnalysisResult and CpGWellAnalysisSetup properties, whose setters are private, so
    /// only this class replaces them.
    /// </summary>
    public class CpGPyrogramController : BasePyrogramController
    {
        /// <summary>
        /// Backing field of CpGWellAnalysisResult; null when the well has no stored analysis
        /// result.
        /// </summary>
        protected ICpGWellAnalysisResult _last_result;
        /// <summary>
        /// Backing field of CpGWellAnalysisSetup, the setup being edited and displayed, which may
        /// differ from the setup inside _last_result once the user changes it.
        /// </summary>
        protected ICpGWellAnalysisSetup _current_setup;

        public CpGPyrogramController(int wellNr, AnalysisPolymorphismController analysisController)
            : base(wellNr, analysisController) { }

        #region Protected and public methods

        public override void LoadWellData()
        {
            // A negative well number leaves the held result, setup and well data untouched.
            if (WellNr < 0)
            {
                return;
            }

            // Load the last result
            ICpGWellAnalysisResult last_result = null;
            IWellData well_data = null;
            // Without an analysis controller both locals stay null, so the result is cleared and
            // _wellData is set to null at the end.
            if (AnalysisController != null)
            {
                well_data = AnalysisController.RunDocument.GetWellData(WellNr);
                last_result = (ICpGWellAnalysisResult)AnalysisController.GetLatestAnalysisResult(WellNr);
            }
            // Assigned before the branch below, which reads the same backing field through
            // _last_result.
            CpGWellAnalysisResult = last_result;

            // A stored result takes priority: its own setup becomes the current setup, and a
            // result whose setup is not CpG yields a null setup through the as cast.
            if (CpGWellAnalysisResult != null)
            {
                IPolymorphismWellAnalysisSetup setup = _last_result.GetPolymorphismSetup();
                CpGWellAnalysisSetup = setup as ICpGWellAnalysisSetup;
            }
            else if (AnalysisController != null)
            {
                // No stored result yet, so the setup is derived from the run document; a null
                // return keeps whatever setup was held before.
                ICpGWellAnalysisSetup setup = Analysis.GetWellAnalysisSetup(AnalysisController.RunDocument, WellNr);
                if (setup != null)
                {
                    CpGWellAnalysisSetup = setup;
                }
            }

            // Well data is stored last and is null when there is no analysis controller.
            _wellData = well_data;
        }

        #endregion Protected and public methods

        #region Setup handling

        /// <summary>
        /// Gets the latest analysis setup, which is either the current running setup or the last evaluated setup if any. If both is null, a null object is returned.
        /// </summary>
        /// <returns>Setup used or null.</returns>
        private ICpGWellAnalysisSetup GetLatestCpGWellAnalysisSetup()
        {
            ICpGWellAnalysisSetup setup;
            // The result's setup wins over the run document's, matching the order used in
            // LoadWellData; this branch needs AnalysisController to be non-null.
            if (CpGWellAnalysisResult != null)
            {
                setup = CpGWellAnalysisResult.GetPolymorphismSetup() as ICpGWellAnalysisSetup;
            }
            else
            {
                setup = Analysis.GetWellAnalysisSetup(AnalysisController.RunDocument, WellNr);
            }
            return setup;
        }

        /// <summary>
        /// Write-only override; the current setup must be non-null, and each assignment marks the
        /// setup as unsaved through Dirty.
        /// </summary>
        public override bool[] ReferencePeaks
        {
            set
            {
                CpGWellAnalysisSetup.ReferencePeaks = value;
                Dirty = true;
            }
        }

        /// <summary>
        /// Same pattern as ReferencePeaks: writes the flags into the current setup and marks it
        /// Dirty.
        /// </summary>
        public override bool[] BisulfiteTreatmentControls
        {
            set
            {
                CpGWellAnalysisSetup.BisulfiteTreatmentControls = value;
                Dirty = true;
            }
        }

        private void RevertEditing()
        {
            if (AnalysisController != null)
            {
                // Replaces the held result with whatever the controller reports as latest for the
                // well.
                CpGWellAnalysisResult = (ICpGWellAnalysisResult)AnalysisController.GetLatestAnalysisResult(_wellNr);
            }
            Edited = false;
        }

        /// <summary>
        /// Returns the current setup to the one embedded in the held result and clears Dirty.
        /// </summary>
        private void RevertSetupChanges()
        {
            if (CpGWellAnalysisResult != null)
            {
                CpGWellAnalysisSetup = CpGWellAnalysisResult.GetPolymorphismSetup() as ICpGWellAnalysisSetup;
            }
            else
            {
                // With no result there is no evaluated setup to return to, so the setup is
                // cleared.
                CpGWellAnalysisSetup = null;
            }
            Dirty = false;
        }

        /// <summary>
        /// Save new setup and reanalyze.
        /// </summary>
        public override void ApplyAnalysisSetupAndReanalyze()
        {
            // Looks up the setup the result or run document would supply.
            GetLatestCpGWellAnalysisSetup();

            // The setup is written into the well setup taken from the run document, so
            // AnalysisController and CpGWellAnalysisSetup must both be non-null here.
            IWellSetup well_setup = AnalysisController.RunDocument.GetWellSetup(WellNr);
            // Copies the well's current dispensation order into the analysis setup before it is
            // stored, so analysis runs against that order.
            CpGWellAnalysisSetup.SetDispOrder(well_setup.DispensationOrder);

            // Save the setup in the rundocument
            well_setup.AddOrReplaceWellAnalysisSetup((ICpGWellAnalysisSetup)CpGWellAnalysisSetup);

            // Analyze the well
            bool analyzed = AnalysisController.AnalyzeAndApplyChangeWithQuery(WellNr, well_setup);

            // Dirty is cleared only when the controller reports the analysis as applied; otherwise
            // the setup stays marked as unsaved.
            if (analyzed)
            {
                Dirty = false;
            }
        }

        #endregion Setup handling

        #region Protected and public properties

        /// <summary>
        /// The held analysis result; null until LoadWellData or RevertEditing finds one.
        /// </summary>
        public ICpGWellAnalysisResult CpGWellAnalysisResult
        {
            get { return _last_result; }
            private set { _last_result = value; }
        }

        /// <summary>
        /// The held CpG setup; null when neither a result nor the run document provides one.
        /// </summary>
        public ICpGWellAnalysisSetup CpGWellAnalysisSetup
        {
            get { return _current_setup; }
            private set { _current_setup = value; }
        }

        /// <summary>
        /// Requires a held result; the index is passed straight to the result's EditRegionQuality.
        /// </summary>
        public override void EditRegionQuality(int index, Quality quality)
        {
            CpGWellAnalysisResult.EditRegionQuality(index, quality);
            // Edited mirrors the result's own IsEdited after the change, so an edit that leaves
            // the result counted as unedited clears the flag.
            if (!CpGWellAnalysisResult.IsEdited())
            {
                Edited = false;
            }
            else
            {
                Edited = true;
            }
        }

        /// <summary>
        /// Returns the quality the analysis produced, not one changed through EditRegionQuality.
        /// </summary>
        public override Quality GetRegionQuality(int varPos)
        {
            return _last_result.GetOriginalQuality(varPos);
        }

        /// <summary>
        /// Returns an empty string when no setup is held, so callers always get a non-null string.
        /// </summary>
        public override string GetS2A()
        {
            if (CpGWellAnalysisSetup != null)
            {
                return CpGWellAnalysisSetup.GetS2A();
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds five parallel lists with one entry per region that has both dispensations and
        /// polymorphism indexes; skipped regions add nothing, so index i refers to the same region
        /// in every list.
        /// </summary>
        public void GetResult(ICpGWellAnalysisResult result, out List<int> dispensionIndices, out List<string> results, out List<Quality> qualities, out List<string> toolTipTexts, out List<bool> isEdited)
        {
            dispensionIndices = new List<int>();
            qualities = new List<Quality>();
            results = new List<string>();
            toolTipTexts = new List<string>();
            isEdited = new List<bool>();
            int nrRegions = result.GetNrRegions();
            string resultString;
            bool edited;
            Quality quality;
            IRegionWarning[] regionWarnings;
            int sequenceDescriptionNumber = 1;
            for (int j = 0; j < nrRegions; j++)
            {
                int[] dispensationsPartOfRegion = result.WhatDispensationsArePartOfThisRegion(j);
                if (dispensationsPartOfRegion != null && dispensationsPartOfRegion.Length > 0)
                {
                    // Quality, warnings and the edited flag below are all read from the first
                    // polymorphism index of the region.
                    int[] dispensationIndicesPerRegion = result.GetIndexesForPolymorphismsInRegion(j);

                    if (dispensationIndicesPerRegion.Length > 0)
                    {
                        // The region's first dispensation is the position where its result is
                        // placed on the pyrogram.
                        dispensionIndices.Add(dispensationsPartOfRegion[0]);

                        resultString = AnalysisUtils.UnAnalyzedSiteString;
                        quality = result.GetPolymorphismQuality(dispensationIndicesPerRegion[0]);
                        regionWarnings = result.GetPolymorphismWarnings(dispensationIndicesPerRegion[0]);
                        edited = result.IsEdited(dispensationIndicesPerRegion[0]);

                        // The counter is passed by ref to the tooltip builder, and this loop also
                        // increments it once per listed region, starting from 1.
                        string hintString = BasePyrogramController.GenerateResultToolStripText(result, dispensationIndicesPerRegion, regionWarnings, ref sequenceDescriptionNumber);
                        // LOW, NOT_SUPPORTED and UNANALYZED map to fixed strings; any other
                        // quality shows the methylation percentage.
                        switch (quality)
                        {
                            case Quality.LOW: resultString = AnalysisUtils.InsufficientDataString;
                                break;

                            case Quality.NOT_SUPPORTED: resultString = AnalysisUtils.NotSupportedSiteString;
                                break;

                            case Quality.UNANALYZED: resultString = AnalysisUtils.UnAnalyzedSiteString;
                                break;

                            default:
                                // A missing methylation value leaves the default unanalyzed string
                                // in place.
                                decimal? pm = result.GetPolymorphismMethylation(dispensationIndicesPerRegion[0]);
                                if (pm.HasValue)
                                {
                                    // Fraction to whole percent with halves rounded away from
                                    // zero: 0.125 becomes 12.5, then 13, shown as "13%".
                                    resultString = System.Math.Round(pm.Value * 100, 0, System.MidpointRounding.AwayFromZero).ToString() + "%";
                                }
                                break;
                        }
                        qualities.Add(quality);
                        results.Add(resultString);
                        toolTipTexts.Add(hintString);
                        isEdited.Add(edited);

                        sequenceDescriptionNumber++;
                    }
                }
            }
        }

        #endregion Protected and public properties

        #region Synchronize the analysis result and setup with pyrogram

        /// <summary>
        /// Load the stored analysis result again.
        /// </summary>
        /// <param name="pyrogram"></param>
        public override void ReloadAnalysisResults(PyrogramControl pyrogram)
        {
            // Only CpG controls are reloaded; any other control type is ignored.
            CpGPyrogramControl pyro = pyrogram as CpGPyrogramControl;
            if (pyro != null)
            {
                this.Load_AnalysisResult_To_Pyrogram_Helper(pyro, true);
            }
        }

        /// <summary>
        /// Pushes setup-driven markers to the control; both the setup and well data must be
        /// present, else nothing is drawn.
        /// </summary>
        private void Load_AnalysisSetup_To_Pyrogram_Helper(CpGPyrogramControl pyrogram, bool highlight_variable_region)
        {
            if (CpGWellAnalysisSetup != null && this.WellData != null)
            {
                string nucleotides;
                string analysisPriorities;
                AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out nucleotides, out analysisPriorities);

                // do not show dispensation for es in histogram char
                this.WellData.GetDispensationMomentsWithoutES();

                // Region shading is applied only when highlighting is requested.
                if (highlight_variable_region)
                {
                    int[] regionForDispensation = CpGWellAnalysisSetup.WhatRegionIsTheDispensationPartOf();
                    DispensationRegionType[] crdt = CpGWellAnalysisSetup.RegionTypes();
                    pyrogram.SetRegions(crdt, regionForDispensation);
                }
                // Remove extra peaks (9-10 peak)
                bool[] referencePeaks = CpGWellAnalysisSetup.ReferencePeaks;
                bool[] referencePeaksTruncated = new bool[0];
                // The flags must line up with the nucleotide string: equal length is used as is, a
                // longer array is cut to the first nucleotides.Length entries (12 flags and 10
                // nucleotides keep the first 10), and a shorter array sets no reference peaks.
                if (referencePeaks.Length == nucleotides.Length)
                {
                    referencePeaksTruncated = referencePeaks;
                    pyrogram.SetReferencePeaks(referencePeaksTruncated);
                }
                else if (referencePeaks.Length > nucleotides.Length)
                {
                    referencePeaksTruncated = new bool[nucleotides.Length];
                    for (int i = 0; i < referencePeaksTruncated.Length; i++)
                    {
                        referencePeaksTruncated[i] = referencePeaks[i];
                    }
                    pyrogram.SetReferencePeaks(referencePeaksTruncated);
                }
                // The allowed reference-peak positions are always set, whichever length branch ran
                // above.
                pyrogram.SetAllowedReferencePeaks(Analysis.EnableDispensationsForSelectionAsReferencePeak(GetS2A(), nucleotides));

                // The same length rules as for reference peaks are applied to the bisulfite
                // treatment control flags.
                referencePeaks = this.CpGWellAnalysisSetup.BisulfiteTreatmentControls;

                if (referencePeaks.Length == nucleotides.Length)
                {
                    referencePeaksTruncated = referencePeaks;
                    pyrogram.SetBisulfiteTreatmentControl(referencePeaksTruncated);
                }
                else if (referencePeaks.Length > nucleotides.Length)
                {
                    referencePeaksTruncated = new bool[nucleotides.Length];
                    for (int i = 0; i < referencePeaksTruncated.Length; i++)
                    {
                        referencePeaksTruncated[i] = referencePeaks[i];
                    }
                    pyrogram.SetBisulfiteTreatmentControl(referencePeaksTruncated);
                }
                // The allowed bisulfite positions are likewise set regardless of the flag array's
                // length.
                pyrogram.SetAllowedBisulfiteTreatmentControl(Analysis.EnableDispensationsForSelectionAsBisulfiteTreatmentControl(GetS2A(), nucleotides));
            }
        }

        /// <summary>
        /// Loads the selected well from the analysiscontroller then redraws the pyrogram.
        /// </summary>
        private void Load_AnalysisResult_To_Pyrogram_Helper(CpGPyrogramControl pyrogram, bool highlight_variable_region)
        {
            // Pushes the result's per-region values and histograms; skipped when no result or well
            // data is held.
            if (CpGWellAnalysisResult != null && this.WellData != null)
            {
                // get the result (sites with flags,everything)
                List<int> varPoss;
                List<string> results;
                List<Quality> qualities;
                List<string> toolTipTexts;
                List<bool> isEdited;
                // GetResult fills the parallel lists that SetResults places on the pyrogram.
                GetResult(CpGWellAnalysisResult, out varPoss, out results, out qualities, out toolTipTexts, out isEdited);

                pyrogram.SetResults(varPoss, results, qualities, toolTipTexts, isEdited);

                string nucleotides;
                string analysisPriorities;
                AnalysisUtils.ConvertDispensationOrders(WellData.GetDispensationOrder(), out nucleotides, out analysisPriorities);

                // do not show dispensation for es in histogram char
                int[] dispensationOrder = WellData.GetDispensationMomentsWithoutES();
                // Theoretical peak heights from the result are drawn as the histogram against the
                // dispensation moments below.
                decimal[] theoreticalPeaks = CpGWellAnalysisResult.GetCompensatedTheoreticalPeakHaights();
                int nrDispensationsAnalyzed = CpGWellAnalysisResult.AnalyzableDispensationOrderLength();

                // Moments beyond the analyzable length are dropped: 14 moments with 12 analyzable
                // keep the first 12.
                if (dispensationOrder.Length > nrDispensationsAnalyzed)
                {
                    int[] dsOrderTruncated = new int[nrDispensationsAnalyzed];
                    for (int i = 0; i < nrDispensationsAnalyzed; i++)
                    {
                        dsOrderTruncated[i] = dispensationOrder[i];
                    }
                    dispensationOrder = dsOrderTruncated;
                }
                // An empty peak array leaves the histograms unchanged on the control.
                if (theoreticalPeaks.Length > 0)
                {
                    pyrogram.SetHistograms(dispensationOrder, theoreticalPeaks);
                }
            }
        }

        /// <summary>
        /// Display the Pyrogram with the given Pyrogramcontrol with CpG specific details.
        /// </summary>
        /// <param name="pyrogram"></param>
        protected override void LoadPyrogramHelper(PyrogramControl pyrogram, bool highlight_variable_region, bool includeWellName)
        {
            // The base draws the common pyrogram first; the CpG setup markers are then added
            // before the result values.
            base.LoadPyrogramHelper(pyrogram, highlight_variable_region, includeWellName);

            CpGPyrogramControl pyro = pyrogram as CpGPyrogramControl;
            if (pyro != null)
            {
                Load_AnalysisSetup_To_Pyrogram_Helper(pyro, highlight_variable_region);
                Load_AnalysisResult_To_Pyrogram_Helper(pyro, highlight_variable_region);
            }
        }

        protected override void LoadPyrogramHelper(BasePyrogramView pyrogramView, bool highlight_variable_region)
        {
            base.LoadPyrogramHelper(pyrogramView, highlight_variable_region);

            // Same sequence as the overload above, taking the control from the view.
            CpGPyrogramControl pyro = pyrogramView.Pyrogram as CpGPyrogramControl;
            if (pyro != null)
            {
                Load_AnalysisSetup_To_Pyrogram_Helper(pyro, highlight_variable_region);
                Load_AnalysisResult_To_Pyrogram_Helper(pyro, highlight_variable_region);
            }
        }

        #endregion Synchronize the analysis result and setup with pyrogram

        /// <summary>
        /// Commit changes done by the user by transfering the changes to the analysisController rundocument.
        /// </summary>
        public override void Commit()
        {
            // Stores the held result in the run document and clears Edited; a result must be held,
            // and AnalysisController must be non-null.
            AnalysisController.RunDocument.AddWellAnalysisResult(WellNr, CpGWellAnalysisResult);
            Edited = false;
        }
    }
}
