/*
 * Adapts the generic analysis controller to SQA wells. Latest results are cached per well in the
 * inherited _results dictionary. GetLatestAnalysisResult fills that cache lazily from the run
 * document, and WellAnalysisUpdated re-reads a well and overwrites its entry so later reads see
 * the new result. GetWellSetupController rebuilds a well's setup list around its SQA setup before
 * wrapping it. AnalyzeAndApplyAnalysisSetupUpdate marks the controller dirty and passes the
 * changed setup to the analysis provider. The remaining methods turn cached results into text:
 * information lines, HTML warning text and an HTML overview table per well.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.BusinessLayer;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.BusinessLayer.Analysis;
using PririRa.Gui.SQA.Pyrogram;
using PririRa.Gui.SQA.Histogram;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.SQA.Reports;

namespace PririRa.Gui.SQA
{
    using SqaAnalysis = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
    /// <summary>
    /// GUI controller for the SQA analysis.
    /// </summary>
    public class SQAAnalysisController : AnalysisPolymorphismController
    {
        #region Constructor(s)

        /// <summary>
        /// Initializes a new instance of the <see cref = "PririRa.Gui.SQA.SQAAnalysisController" /> class.
        /// </summary>
        /// <param name="controller">
        /// Controller.
        /// </param>
        public SQAAnalysisController(IAnalysisController controller)
            : base(controller)
        {
            // Names the assay type this controller handles.
            this.type = "SQA";
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the well setup controller.
        /// Important: This must be enough, the detailed well parameters are fetched when saving.
        /// </summary>
        /// <param name="well_nr">
        /// Well nr.
        /// </param>
        /// <returns>
        /// The well controller for the well.
        /// </returns>
        public override IEntryController GetWellSetupController(int well_nr)
        {
            // The well's setup object from the run document is changed in place: every analysis
            // setup it holds is removed and only the SQA one, if any, is added back. The
            // SQAEntryController built on each call therefore sees at most that single setup.
            IWellSetup entry_doc = this.RunDocument.GetWellSetup(well_nr);

            //Remove all old well analysis setups
            entry_doc.RemoveAllWellAnalysisSetups();

            //Add the current ones
            //There will be max one for this type
            ISQAWellAnalysisSetup setup = SqaAnalysis.GetWellAnalysisSetup(this.RunDocument, well_nr);
            if (setup != null)
            {
                entry_doc.AddOrReplaceWellAnalysisSetup(setup);
            }

            return new SQAEntryController(entry_doc);
        }

        public override void Save()
        {
            base.Save();
        }
        
        /// <summary>
        /// Gets the SQA pyrogram controller.
        /// </summary>
        /// <returns>
        /// The SQA pyrogram controller.
        /// </returns>
        /// <param name='wellNr'>
        /// Well number.
        /// </param>
        public IBasePyrogramController GetSQAPyrogramController(int wellNr)
        {
            // A new pyrogram controller bound to this controller is created on every call; nothing
            // is cached.
            SQAPyrogramController PyrogramController = new SQAPyrogramController(wellNr, this);
            return PyrogramController;
        }

        /// <summary>
        /// Analyzes a run and applies changes to the run.
        /// </summary>
        /// <param name="entry_doc">
        /// Entry doc.
        /// </param>
        public override void AnalyzeAndApplyAnalysisSetupUpdate(IWellSetup entry_doc, int wellSetupNr, int[] wellsToAnalyze)
        {
            // Marks unsaved changes, then passes the SQA setup taken from entry_doc, the wells to
            // re-analyse and the SQA flag to the analysis provider.
            this.Dirty = true;
            this.AnalysisProv.AnalyzeChangedWells(SqaAnalysis.GetWellAnalysisSetup((IWellSetup)entry_doc), wellsToAnalyze, AssayTypeFlag.SQA);
        }

        /// <summary>
        /// Method that put the well results in the internal well results dictionary.
        /// </summary>
        /// <param name="wellNr">
        /// Well number.
        /// </param>
        protected override void WellAnalysisUpdated(int wellNr)
        {
            // A null result is stored too, and GetLatestAnalysisResult then returns that cached
            // null without reading the document again.
            ISQAWellAnalysisResult wellResult = SqaAnalysis.GetLatestResult(this.RunDocument, wellNr);
            if (_results.ContainsKey(wellNr))
            {
                if (_results[wellNr] != null)
                {
                    _results[wellNr] = null;
                }
                _results[wellNr] = wellResult;
            }
            else
            {
                _results.Add(wellNr, wellResult);
            }
        }

        /// <summary>
        /// Finds the longest length any used well needs. For each well that has an SQA result with
        /// a sequence and a setup, the larger of its quality control window and its sequence length
        /// counts; e.g. a window of 50 with a 42-base sequence counts as 50. Returns 0 when no well
        /// qualifies.
        /// </summary>
        public int GetPlateMaxBaseCalledSequenceLength()
        {
            int maxLength = 0;
            foreach (int well in this.GetUsedWells())
            {
                // Casts to the concrete result class, so a result of any other type is skipped.
                SQAWellAnalysisResult polyResult = this.GetLatestAnalysisResult(well) as SQAWellAnalysisResult;
                if (polyResult != null && polyResult.GetCurrentBaseCalledSequence() != null)
                {
                    SQAWellAnalysisSetup setup = polyResult.GetSetup() as SQAWellAnalysisSetup;
                    if (setup != null)
                    {
                        int totalSequenceLength = Math.Max(setup.QualityControlWindow, polyResult.GetCurrentBaseCalledSequence().Length);

                        if (totalSequenceLength > maxLength)
                        {
                            maxLength = totalSequenceLength;
                        }
                    }
                }
            }
            return maxLength;
        }

        /// <summary>
        /// Gets the latest analysis result.
        /// </summary>
        /// <returns>
        /// The latest analysis result.
        /// </returns>
        /// <param name='idx'>
        /// Index.
        /// </param>
        public override IWellAnalysisResult GetLatestAnalysisResult(int idx)
        {
            ISQAWellAnalysisResult polyResult;
            // A cached entry is returned even when it is null, and an entry that is not an
            // ISQAWellAnalysisResult comes back null through the as cast; only a well missing from
            // the cache is read from the run document and added to it.
            if (_results.ContainsKey(idx))
            {
                polyResult = _results[idx] as ISQAWellAnalysisResult;
            }
            else
            {
                polyResult = SqaAnalysis.GetLatestResult(this.RunDocument, idx);
                _results[idx] = polyResult;
            }
            return polyResult;
        }

        public override int[] GetActiveWellsWithAnalysisSetup()
        {
            // This and the next two queries filter the run document's wells by the SQA assay type
            // name.
            return this.RunDocument.GetActiveWellsWithWellAnalysisSetup(AssayType.SQA.ToString());
        }

        public override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return this.RunDocument.GetUsedWellsOrActiveWellsForSpecificMode(AssayType.SQA.ToString());
        }

        public override int[] GetActiveWellsWithAnalysisResult()
        {
            return this.RunDocument.GetActiveWellsWithWellAnalysisMethodResult(AssayType.SQA.ToString());
        }

        /// <summary>
        /// Collects the messages of polymorphism information warnings whose severity is
        /// DataAboveTreshold, one per line; a null or non-SQA result gives an empty string.
        /// </summary>
        public string GetInformation(IWellAnalysisResult polyResult)
        {
            ISQAWellAnalysisResult polyResultPoly = polyResult as ISQAWellAnalysisResult;
            StringBuilder sb = new StringBuilder();
            if (polyResultPoly is null)
            {
                return "";
            }

            IRegionWarning[] warnings = polyResultPoly.GetWarnings();
            for (int i = 0; i < warnings.Length; i++)
            {
                WarningType type = warnings[i].Type;

                if (type == WarningType.PolymorphismInformation)
                {
                    if (warnings[i].Severity == WarningSeverity.DataAboveTreshold)
                    {
                        sb.Append(warnings[i].Message + Environment.NewLine);
                    }

                   
                }

            }
            // Drops the last two characters to strip the line break after the final message,
            // matching Environment.NewLine where that is a carriage return and line feed.
            if (sb.Length > 2)
            {
                sb.Remove(sb.Length - 2, 2);
            }
            return sb.ToString();

        }

        /// <summary>
        /// Sorts the result's warnings for GenerateWarningText: a signal problem fills the single
        /// signal slot, so of several only the last is kept. Polymorphism information above the
        /// threshold counts as an error and any other severity as a warning, and all other types
        /// are ignored. The HTML starts with a line break, and a null or non-SQA result gives an
        /// empty string.
        /// </summary>
        public override string GetWarningText(IWellAnalysisResult polyResult)
        {
            ISQAWellAnalysisResult polyResultPoly = polyResult as ISQAWellAnalysisResult;
            if (polyResultPoly is null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<br/>");
            IRegionWarning wanrning = null;
            List<IRegionWarning> errors = new List<IRegionWarning>();
            List<IRegionWarning> warnings = new List<IRegionWarning>();
            IRegionWarning[] allWarnings = polyResultPoly.GetWarnings();
            foreach (IRegionWarning regionWarning in allWarnings)
            {
                WarningType type = regionWarning.Type;
                switch (type)
                {
                   
                    case WarningType.SignalProblem:
                        wanrning = regionWarning;
                        break;
                    case WarningType.PolymorphismInformation:
                        if (regionWarning.Severity == WarningSeverity.DataAboveTreshold)
                        {
                            errors.Add(regionWarning);
                        }
                        else
                        {
                            warnings.Add(regionWarning);
                        }
                        break;
                }
               
            }
            sb.Append(GenerateWarningText(wanrning, errors.ToArray(), warnings.ToArray(), null));
            return sb.ToString();
        }

		/// <summary>
        /// Generates the overview info.
        /// </summary>
        /// <returns>
        /// The overview info.
        /// </returns>
        /// <param name='well_number'>
        /// Well number.
        /// </param>
        public override string GenerateOverviewInfo(int well_number, bool includeAnalysisResult)
        {
            // A negative well number gives an empty string. Otherwise an HTML table is built with
            // a header row naming the well, then rows for assay, sample ID and note. When
            // includeAnalysisResult is set, the warning text or a missing-setup message follows.
            if (well_number >= 0)
            {
                IWellAnalysisResult polyResult = this.GetLatestAnalysisResult(well_number);
                StringBuilder sb = new StringBuilder();
                sb.Append("<html>");
                sb.Append("<body>");
                sb.Append("<table style=\"width=100%\">");
                if (polyResult != null)
                {
                    // The header gets "(Edited)" when the result reports itself edited or
                    // SqaAnalysis reports a changed setup for the well; wells without a result
                    // never get the mark.
                    if (polyResult.IsEdited() || 
                        SqaAnalysis.HasTheWellAnalysisSetupChanged(this.RunDocument, well_number, false))
                    {
                        sb.Append("<tr  style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                        sb.Append("<th colspan=\"2\" align=\"left\">");
                        sb.Append(PlateFormat.WellName(this.RunDocument.PlateFormat, well_number) + " (Edited)");
                        sb.Append("</th>");
                    }
                    else
                    {
                        sb.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                        sb.Append("<th colspan=\"2\" align=\"left\">");
                        sb.Append(PlateFormat.WellName(this.RunDocument.PlateFormat, well_number));
                        sb.Append("</th>");
                    }
                }
                else
                {
                    sb.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                    sb.Append("<th colspan=\"2\" align=\"left\">");
                    sb.Append(PlateFormat.WellName(this.RunDocument.PlateFormat, well_number));
                    sb.Append("</th>");
                }
                sb.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                sb.Append("<td style=\"width=50%\" valign=\"top\"><B>Assay:<B></td>");
                sb.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                sb.Append(this.GetEntryID(well_number));
                sb.Append("</td>");
                sb.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                sb.Append("<td style=\"width=50%\" valign=\"top\"><B>Sample ID:<B></td>");
                sb.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                sb.Append(this.GetSampleID(well_number));
                sb.Append("</td>");
                sb.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                sb.Append("<td style=\"width=50%\" valign=\"top\"><B>Note:<B></td>");
                sb.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                sb.Append(this.GetWellNote(well_number));
                sb.Append("</td>");

                // Without a result, CheckIfAnalysisSetupIsMissing supplies the text, given this
                // controller's missing-setup message.
                if (includeAnalysisResult)
                {
                    if (polyResult != null)
                    {
                        sb.Append(GetWarningText(polyResult));
                    }
                    else
                    {
                        sb.Append(CheckIfAnalysisSetupIsMissing(well_number, this.GetAnalysisSetupIsMissingString()));
                    }
                }
                sb.Append("</table>");
                sb.Append("</body>");
                sb.Append("</html>");
                return sb.ToString();
            }
            return string.Empty;
        }

        #endregion

	}
}
