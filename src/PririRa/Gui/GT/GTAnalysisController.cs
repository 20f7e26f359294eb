/*
 * Adds genotyping (GT) behaviour to a shared polymorphism analysis controller. It builds entry and
 * pyrogram controllers for a well and keeps a per-well cache of the latest GT analysis result in
 * the base class's _results map. GetLatestAnalysisResult fills that cache lazily, and
 * WellAnalysisUpdated overwrites it after a reanalysis. The cached result feeds the HTML well
 * info, the overview panel and the warning text. Setup edits go through
 * AnalyzeAndApplyAnalysisSetupUpdate, which flags the run as dirty before sending the wells to the
 * analysis provider. For the analysis log, the settings section is written before the result
 * section.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PririRa.Analysis.Structures;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls;
using PririRa.Gui.Base.Reports;
using io = System.IO;
using PririRa.Utils;
using System.Windows.Forms;
using PririRa.Interfaces;
using PririRa.BusinessLayer.Analysis.GT.GT_1_0;
using PririRa.Gui.GT.Pyrogram;
using PririRa.BusinessLayer.Analysis;

namespace PririRa.Gui.GT
{
    /// <summary>
    /// GT form of the polymorphism controller; the constructor fixes the analysis type and the
    /// assay type string that pyrogram controllers receive.
    /// </summary>
    public class GTAnalysisController : AnalysisPolymorphismController
    {
        public GTAnalysisController(IAnalysisController controller) : base(controller)
        {
            // The inherited type field gets the GT analysis type string, the same key the well
            // queries below pass to RunDocument.
            type = BusinessLayer.Analysis.GT.GT_1_0.Analysis.Type;
            // The following value is supposed to give some more flexibility in AssayTypes
            PyrogramControllerAssayType = "GT_1_0";
        }

        /// <summary>
        /// Clears every analysis setup from the well's setup document, then re-adds only the GT
        /// setup found for that well, so the returned entry controller sees at most one GT setup.
        /// </summary>
        public override IEntryController GetWellSetupController(int well_nr)
        {
            //get a new entry controller
            IWellSetup entry_doc = RunDocument.GetWellSetup(well_nr);

            //delete/clear off all other well analysis setups
            if (entry_doc != null)
                entry_doc.RemoveAllWellAnalysisSetups();

            //well is an old analysis, use the old well analysis setup
            //if no well analysis setup is defined for an analysed well use the already analysed setup
            IGTWellAnalysisSetup analysis_setup = BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetup(RunDocument, well_nr);
            // With no GT setup for the well, the document is left with no analysis setups at all
            // after the clear above.
            if (analysis_setup != null)
            {
                //add newly set analysis setup
                entry_doc.AddOrReplaceWellAnalysisSetup(analysis_setup);
            }

            return new GTEntryController(entry_doc);
        }

        public override IBasePyrogramController GetPyrogramController(int wellNr)
        {
            // The assay type is copied from PyrogramControllerAssayType on each call, so a later
            // change to that property affects only controllers created after it.
            GTPyrogramController pc = new GTPyrogramController(wellNr, this);
            pc.AssayType = PyrogramControllerAssayType;
            return pc;
        }

        /// <summary>
        /// Lazy per-well cache: the first call for a well asks the run document and stores the
        /// answer, and later calls return the stored object. For example, two calls for well 5
        /// query RunDocument only once.
        /// </summary>
        public override IWellAnalysisResult GetLatestAnalysisResult(int idx)
        {
            IGTWellAnalysisResult analysis_result;

            if (_results.ContainsKey(idx))
            {
                // The "as" cast gives null if the cached entry is not a GT result, so callers
                // receive null rather than an exception.
                analysis_result = _results[idx] as IGTWellAnalysisResult;
            }
            else
            {
                analysis_result = BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetLatestResult(RunDocument, idx);
                // A null lookup is stored too, so the key exists and later calls return null
                // without querying again until WellAnalysisUpdated replaces the entry.
                _results[idx] = analysis_result;
            }

            return analysis_result;
        }

        public override void AnalyzeAndApplyAnalysisSetupUpdate(IWellSetup entry_doc, int wellSetupNr, int[] wellsToAnalyze)
        {
            // The dirty flag is set before analysis starts, so the run is marked changed even if
            // the analysis call below throws.
            Dirty = true;
            // The GT setup is read from the edited entry document passed in, not from the run
            // document, so the unsaved edits are what get analysed.
            BusinessLayer.Analysis.GT.GT_1_0.IGTWellAnalysisSetup analysis_setup = BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetWellAnalysisSetup(entry_doc);
            // Every well in wellsToAnalyze is reanalysed with this one setup; the GT flag tells
            // the provider which assay logic to apply.
            AnalysisProv.AnalyzeChangedWells(analysis_setup, wellsToAnalyze, PririRa.Utils.AssayTypeFlag.GT);
        }

        public override int[] GetActiveWellsWithAnalysisSetup()
        {
            // Only wells that are active and carry a setup of the GT type are returned.
            return RunDocument.GetActiveWellsWithWellAnalysisSetup(BusinessLayer.Analysis.GT.GT_1_0.Analysis.Type);
        }

        public override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return RunDocument.GetUsedWellsOrActiveWellsForSpecificMode(BusinessLayer.Analysis.GT.GT_1_0.Analysis.Type);
        }

        public override int[] GetActiveWellsWithAnalysisResult()
        {
            // Stored results carry the result type ("GT"), as setups carry the setup type.
            String MethodType = BusinessLayer.Analysis.GT.GT_1_0.Analysis.Type;
            // Wells are matched on the result's method type, which is the same GT type string used
            // for setups.
            return RunDocument.GetActiveWellsWithWellAnalysisMethodResult(MethodType);
        }

        #region IBasicWellInfo (GT)

        /// <summary>
        /// generates an html string with basic information about this well
        /// </summary>
        public override string GenerateWellInfo(int well_number)
        {
            BusinessLayer.Analysis.GT.GT_1_0.IGTWellAnalysisResult gt_result = (IGTWellAnalysisResult)GetLatestAnalysisResult(well_number);
            
            // The HTML has three captioned blocks (Entry, Sample, Sample Note). Each value is
            // inserted exactly as the base helpers return it.
            StringBuilder well_info = new StringBuilder();
            well_info.Append("<html><body><font size =\"2\" face=\"Verdana, Arial, Helvetica, sans-serif\">");
            well_info.Append("<table width=\"276\" class=\"TableArea\" cellspacing=\"0\" cellpadding=\"0\">");
            well_info.Append("<tr><td><p class=\"Tablecaptionblue\"><b>Well: </b></p></td></tr>");
            well_info.Append("<tr><td>&nbsp;</td></tr>");


            well_info.Append("<tr><td bgcolor=\"#d2e0e1\"><font color=\"#003366\"><strong>Entry</strong></font></td></tr>");
            well_info.Append("<tr><td bgcolor=\"#f4efef\">");
            well_info.Append(     "<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">");
            well_info.Append(          "<tr><td width=\"100%\" nowrap=\"nowrap\">Entry ID:&nbsp;</td>");
            well_info.Append(              "<td width=\"100%\" nowrap=\"nowrap\">" + GetEntryID(well_number) + "</td>");
            well_info.Append(          "</td></tr>");
            well_info.Append(          "<tr><td colspan=\"2\">&nbsp;</td></tr>");
            well_info.Append(     "</table>");
            well_info.Append("</td></tr>");
            well_info.Append("<tr><td>&nbsp;</td></tr>");


            well_info.Append("<tr><td bgcolor=\"#d2e0e1\"><font color=\"#003366\"><strong>Sample</strong></font></td></tr>");
            well_info.Append("<tr><td bgcolor=\"#f4efef\">");
            well_info.Append(     "<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">");
            well_info.Append(          "<tr><td width=\"100%\" nowrap=\"nowrap\">Sample ID:&nbsp;</td>");
            well_info.Append(              "<td width=\"100%\" nowrap=\"nowrap\">" + GetSampleID(well_number) + "</td>");
            well_info.Append(          "</td></tr>");
            well_info.Append(          "<tr><td colspan=\"2\">&nbsp;</td></tr>");
            well_info.Append(     "</table>");
            well_info.Append("</td></tr>");
            well_info.Append("<tr><td>&nbsp;</td></tr>");


            well_info.Append("<tr><td bgcolor=\"#d2e0e1\"><font color=\"#003366\"><strong>Sample Note</strong></font></td></tr>");
            well_info.Append("<tr><td bgcolor=\"#f4efef\">");
            well_info.Append(     "<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">");
            well_info.Append(          "<tr><td bgcolor=\"#f2f2f2\">" + GetWellNote(well_number) + "</td></tr>");
            well_info.Append(     "</table>");
            well_info.Append("</td></tr>");

            well_info.Append("</table>");
            well_info.Append("</font></body></html>");
            return well_info.ToString();
        }
        #endregion

        #region IGTAnalysisController (GT)
        /// <summary>
        /// Returns an empty string when the result is null or not a GT result. Otherwise it
        /// collects warnings and hands them to the base GenerateWarningText.
        /// </summary>
        public override String GetWarningText(IWellAnalysisResult polyResult)
        {
            IGTWellAnalysisResult result = polyResult as IGTWellAnalysisResult;
            if (result == null)
                return "";

            StringBuilder warning_text = new StringBuilder();

            // These dispensation indexes drive both the general polymorphism warning lookup and
            // the per-polymorphism warning lookup below.
            int[] dispIndex = result.GetIndexesForPolymorphismsInDispensation();

            // Holds the assay-level warning. Each AssayWarning seen replaces the previous one, so
            // the last one wins, and one in the non-specific list overrides one in the general
            // list.
            IRegionWarning warningReporter = null;
            List<IRegionWarning> allWarnings = new List<IRegionWarning>();
            List<IRegionWarning> allSevereWarnings = new List<IRegionWarning>();
            List<IRegionWarning[]> listWarningsAT = new List<IRegionWarning[]>();
            IRegionWarning[] generalWarnings = result.GetWarnings();

            // Starts as an empty array, so with no dispensation indexes, or only empty warning
            // arrays, the second sorting loop adds nothing.
            IRegionWarning[] nonSpecificWarnings = new IRegionWarning[0];
            foreach (int idx in dispIndex)
            {
                IRegionWarning[] warningsPoly = result.GetGeneralPolymorphismWarnings(idx);
                // Only the longest general polymorphism warning set is kept, and ties keep the
                // first one found. For example, sets of sizes 1, 3, 3 at indexes 0, 2, 4 keep the
                // set from index 2.
                if (warningsPoly.Length > nonSpecificWarnings.Length)
                {
                    nonSpecificWarnings = warningsPoly;
                }
            }

            foreach (IRegionWarning warn in generalWarnings)
            {
                // Warnings of any other type are dropped; only assay and analysis warnings are
                // sorted.
                switch (warn.Type)
                {
                    case WarningType.AssayWarning:
                        warningReporter = warn;
                        break;
                    case WarningType.AnalysisWarning:
                        // Only Harmless analysis warnings go to the normal list; every other
                        // severity counts as severe.
                        if (warn.Severity == WarningSeverity.Harmless)
                        {
                            allWarnings.Add(warn);
                        }
                        else
                        {
                            allSevereWarnings.Add(warn);
                        }
                        break;
                }
            }

            // Same sorting as above for the chosen non-specific set, so its warnings are appended
            // after the general ones.
            foreach (IRegionWarning warn in nonSpecificWarnings)
            {
                switch (warn.Type)
                {
                    case WarningType.AssayWarning:
                        warningReporter = warn;
                        break;
                    case WarningType.AnalysisWarning:
                        if (warn.Severity == WarningSeverity.Harmless)
                        {
                            allWarnings.Add(warn);
                        }
                        else
                        {
                            allSevereWarnings.Add(warn);
                        }
                        break;
                }
            }

            // Per-polymorphism warnings are gathered only when no assay warning was found;
            // otherwise listWarningsAT stays empty.
            if (warningReporter == null)
            {
                foreach (int idx in dispIndex)
                {
                    IRegionWarning[] warningsPoly = result.GetPolymorphismWarnings(idx);
                    // One array is added per dispensation index in dispIndex order, so an entry's
                    // position matches its position in dispIndex, not the index value.
                    listWarningsAT.Add(warningsPoly);
                }
            }

            warning_text.Append(GenerateWarningText(warningReporter, 
                                                    allWarnings.ToArray(), 
                                                    allSevereWarnings.ToArray(), 
                                                    listWarningsAT.ToArray(), 
                                                    result));
            return warning_text.ToString();
        }
        #endregion

        #region AnalysisPolymorphismController (GT)
        /// <summary>
        /// Called after a well is reanalysed; it refetches the latest GT result and either
        /// overwrites the cached entry or adds one, replacing any null or stale value left by
        /// GetLatestAnalysisResult.
        /// </summary>
        protected override void WellAnalysisUpdated(int wellNr)
        {
            IGTWellAnalysisResult wa = BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetLatestResult(RunDocument, wellNr);
            if (_results.ContainsKey(wellNr))
            {
                if (_results[wellNr] != null)
                    _results[wellNr] = null;
                _results[wellNr] = wa;
            }
            else
                _results.Add(wellNr, wa);
        }

        #endregion

        #region GTAnalysisController (GT)
        /// <summary>
        /// Assay type passed to each new pyrogram controller; the constructor sets it to "GT_1_0".
        /// </summary>
        public string PyrogramControllerAssayType { get; set; }
        #endregion

        #region AnalysisPolymorphismController (GT)
        /// <summary>
        /// The generic result is converted to a GT result and its own setup is taken from it. If
        /// that setup is not a GT setup, nothing is written; otherwise settings come first, then
        /// results.
        /// </summary>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            // Get the GT_result and GT_setup
            IGTWellAnalysisResult gt_result = BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetResult(result);
            IGTWellAnalysisSetup gt_setup = gt_result.GetPolymorphismSetup() as IGTWellAnalysisSetup;
            if (gt_setup != null)
            {
                AddAnalysisSetupInformationToAnalysisLog(report, gt_setup, reportFormat);
                AddAnalysisResultInformationToAnalysisLog(report, gt_result, gt_setup, reportFormat);
            }
        }

        /// <summary>
        /// Writes a heading, a one-row table with the overall quality, then a table with a header
        /// row and one row per polymorphism.
        /// </summary>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, IGTWellAnalysisResult result, IGTWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            List<KeyValuePair<String, String>> keypairs = new List<KeyValuePair<String, String>>();

            report.Append(reportFormat.H3_start);
            report.Append("Analysis result");
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            keypairs.Clear();

            string quality = AnalysisUtils.ConvertQualityToString(result.GetOverallQuality());
            keypairs.Add(new KeyValuePair<string, string>("Overall analysis quality", quality));
            reportFormat.ToTable(report, keypairs, 1);

            // The row count comes from the setup, and the result is indexed by the same positions
            // 0..n-1.
            int nrOfPoly = setup.GetTotalNrPolymorphisms();

            List<string[]> rows = new List<string[]>();

            string[] header = new string[3];
            // Build the information base
            header[0] = "Row";
            header[1] = "SNP assay name";
            header[2] = "Assay analysis quality";
            rows.Add(header);

            for (int i = 0; i < nrOfPoly; i++)
            {
                String name = setup.GetPolymorphismName(i);
                quality = AnalysisUtils.ConvertQualityToString(result.GetPolymorphismQuality(i));
                // Edited polymorphisms show the current quality followed by the original quality,
                // the editor and the edit date.
                if (result.IsEdited(i))
                {
                    String editedString = AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(i));
                    quality = quality + " (manually edited from " + editedString + " by " + 
                              result.GetPolymorphismQualityEditedBy(i) + " at " + result.GetPolymorphismQualityEditedDate(i) + ")";
                }

                IRegionWarning[] regionWarnings = result.GetPolymorphismWarnings(i);
                // Each row is three fixed cells plus one cell per warning message, so rows can
                // differ in length. For example, the first polymorphism with two warnings yields
                // "1", name, quality, message 1, message 2.
                header = new String[3 + regionWarnings.Length];
                header[0] = (i+1).ToString();
                header[1] = name;
                header[2] = quality;
                for (int j = 0; j < regionWarnings.Length; j++)
                {
                    header[3 + j] = regionWarnings[j].Message;
                }

                rows.Add(header);
            }

            reportFormat.ToTable(report, rows);
        }

        /// <summary>
        /// Writes a heading, a key/value table (S2A, reference peaks, peak reduction factor), a
        /// subtraction-factor table and an algorithm-settings table.
        /// </summary>
        protected void AddAnalysisSetupInformationToAnalysisLog(
                        StringBuilder report,
                        IGTWellAnalysisSetup setup,
                        ReportFormat reportFormat)
        {
            List<KeyValuePair<String, String>> keypairs = new List<KeyValuePair<String, String>>();

            report.Append(reportFormat.H3_start);
            report.Append("Analysis settings");
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            keypairs.Clear();
            keypairs.Add(new KeyValuePair<string, string>("S2A",
                setup.GetS2A()));

            // Lists the 1-based positions of true entries, with ItemSeparator only between items.
            // For example, [true, false, true] gives "1", separator, "3"; with no true entries the
            // value is empty.
            string referencePeaks = string.Empty;
            for (int i = 0; i < setup.ReferencePeaks.Length; i++)
            {
                if (setup.ReferencePeaks[i])
                {
                    if (!string.IsNullOrEmpty(referencePeaks))
                    {
                        referencePeaks += reportFormat.ItemSeparator;
                    }
                    referencePeaks += (i + 1);
                }
            }
            keypairs.Add(new KeyValuePair<string, string>(
                "Reference peaks", referencePeaks));
            // The peak reduction factor is read through the parameters interface, so the setup
            // object must also implement IWellAnalysisSetupParameters.
            keypairs.Add(new KeyValuePair<string, string>("Peak reduction factor",
                (((IWellAnalysisSetupParameters)setup).APeakReductionFactor).ToString()));

            reportFormat.ToTable(report, keypairs, 1);

            List<string[]> rows = new List<string[]>();
            // A one-cell title row is followed by rows whose empty first cell indents them under
            // it. Only non-zero factors are listed, numbered from 1, so [0, 0.5] gives a single
            // "Nucleotide 2" row, and all zeros leave only the title.
            rows.Add(new String[] { "Subtraction factors" });
            for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
            {
                if (setup.NonSpecificSignalSubtraction[i] != 0)
                {
                    rows.Add(new String[] { "", "Nucleotide " + (i + 1),
                                            setup.NonSpecificSignalSubtraction[i].ToString() });
                }
            }
            reportFormat.ToTable(report, rows);

            // A fresh list starts the second table, so the subtraction rows are not repeated.
            rows = new List<string[]>();
            rows.Add(new String[] { "CAQ algorithm settings" });
            rows.Add(new String[] { "", "RLU cutoff check value", setup.RLUCutOffCheckValue.ToString() });
            rows.Add(new String[] { "", "RLU cutoff failed value", setup.RLUCutOffFailedValue.ToString() });

            rows.Add(new String[] { "Genotyper algorithm settings" });
            // Both stringency values come through the GT parameters interface, so the setup must
            // also implement it.
            rows.Add(new String[] { "", "Genotyping stringency", "" + ((IGTWellAnalysisSetupParameters)setup).GenotypeStringencyValue });
            rows.Add(new String[] { "", "SNP stringency", "" + ((IGTWellAnalysisSetupParameters)setup).SNPSumDistanceStringencyValue });
            reportFormat.ToTable(report, rows);
        }

        /// <summary>
        /// Returns an empty string for any wells, format and options.
        /// </summary>
        public string GenerateAnalysisStatistics(
            int[] wells, ReportFormat reportFormat,
            PririRa.BusinessLayer.Preferences.ITextReportOptions options)
        {
            return string.Empty;
        }      

        #endregion

        /// <summary>
        /// The localized message that GenerateOverviewInfo passes to CheckIfAnalysisSetupIsMissing
        /// when a well has no result.
        /// </summary>
        protected override string GetAnalysisSetupIsMissingString()
        {
            return PririRa.Gui.GT.Properties.LocalizedUserMessages.AnalysisSetupIsMissing;
        }

        #region Overview info
        /// <summary>
        /// generates an html string with basic information about this well (overview.)
        /// </summary>
        public override string GenerateOverviewInfo(int well_number, bool includeAnalysisResult)
        {
            IGTWellAnalysisResult result;

            // A negative well number yields an empty string before any result lookup or HTML is
            // built.
            if (well_number < 0)
                return "";

            // Goes through the per-well cache, so the overview reuses a result already fetched for
            // this well.
            result = (IGTWellAnalysisResult)GetLatestAnalysisResult(well_number);

            StringBuilder overview_info = new StringBuilder();
            overview_info.Append("<html><body><font size =\"2\" face=\"Verdana, Arial, Helvetica, sans-serif\"><table width=\"276\" class=\"TableArea\" cellspacing=\"0\" cellpadding=\"0\">");
            overview_info.Append("<table width=\"276\" class=\"TableArea\" cellspacing=\"0\" cellpadding=\"0\">");

            overview_info.Append( "<tr>");
            overview_info.Append(( "<td>"));
            overview_info.Append(( "<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">"));
            overview_info.Append(( "<tr>"));

            // The properties icon with a reanalysis hint goes before the well name only when a
            // result exists and was edited or its setup changed since analysis; otherwise only the
            // plain well name is shown.
            if (result != null)
            {
                // createt the warning message of the filter icon if an analysis 
                // setup has changed
                if ((result.IsEdited()) || (BusinessLayer.Analysis.GT.GT_1_0.Analysis.HasTheWellAnalysisSetupChanged(RunDocument, well_number, false)))
                {
                    overview_info.Append("<td width=\"40%\"><img src=\"properties.png\"");
                    overview_info.Append("alt=\"Analysis Setup has changed, but was not reanalyzed.");
                    overview_info.Append("Please select \"Analysis Setup > Analyze all changed wells\" from the main menu\"");
                    overview_info.Append("height=\"16\" hspace=\"0\" vspace=\"0\" border=\"0\" align=\"left\">");
                    overview_info.Append((PririRa.Utils.PlateFormat.WellName(RunDocument.PlateFormat, well_number) + "</td>"));
                }
                else
                {
                    overview_info.Append(("<td width=\"40%\">"+PririRa.Utils.PlateFormat.WellName(RunDocument.PlateFormat, well_number)+"</td>"));
                }
            }
            else
            {
                overview_info.Append(("<td width=\"40%\">" + PririRa.Utils.PlateFormat.WellName(RunDocument.PlateFormat, well_number) + "</td>"));
            }
           
            overview_info.Append(("</tr>"));
            overview_info.Append(("</table>"));
            overview_info.Append(( "</td>"));
            overview_info.Append(("</tr>"));
            
            overview_info.Append(("<tr>"));
            overview_info.Append(("<td>"));
            overview_info.Append(("<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">"));
            overview_info.Append(("<tr>"));
            overview_info.Append(("<td width=\"40%\" nowrap=\"nowrap\">"));
            overview_info.Append(("Entry ID:"));
            overview_info.Append(("</td>"));
            overview_info.Append(("<td width=\"100%\" nowrap=\"nowrap\">"));
            overview_info.Append((GetEntryID(well_number)));
            overview_info.Append(("</td>"));
            overview_info.Append(("</tr>"));
            overview_info.Append(("</table>"));
            overview_info.Append(("</td>"));
            overview_info.Append(("</tr>"));
            
            overview_info.Append(("<tr>"));
            overview_info.Append(("<td>"));
            overview_info.Append(("<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">"));
            overview_info.Append(("<tr>"));
            overview_info.Append(("<td width=\"40%\" nowrap=\"nowrap\">"));
            overview_info.Append(("Sample ID:"));
            overview_info.Append(("</td>"));
            overview_info.Append(("<td width=\"100%\" nowrap=\"nowrap\">"));
            overview_info.Append((GetSampleID(well_number)));
            overview_info.Append(("</td>"));
            overview_info.Append(("</tr>"));
            overview_info.Append(("</table>"));
            overview_info.Append(("</td>"));
            overview_info.Append(("</tr>"));

            overview_info.Append(("<tr>"));
            overview_info.Append(( "<td>"));
            overview_info.Append(( "<table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\">"));
            overview_info.Append(("<tr>"));
            overview_info.Append(("<td width=\"100%\" nowrap=\"nowrap\">" + GetWellNote(well_number) + "</td>"));
            overview_info.Append(("</tr>"));
            overview_info.Append(("</table>"));
            overview_info.Append(( "</td>"));
            overview_info.Append(("</tr>"));

            // When includeAnalysisResult is true, a dispensation-order mismatch row is added if
            // the order does not match, followed by the warning text or the missing-setup message.
            if (includeAnalysisResult)
            {
                // Check if dispensation order does match
                if (!GetDispOrderMatch(well_number))
                {
                    // The Warning object supplies only its Message, used both as the icon's alt
                    // text and as the row text.
                    var warningDispensationOrder = new Warning(PririRa.Analysis.Structures.PyroGram.Utils.DISPENSE_ORDER_MISMATCH_MESSAGE, 0);
                    // The "Analysis warnings:" title is added only if the mismatch message text
                    // does not already appear in the HTML built so far.
                    if (!overview_info.ToString().Contains(PririRa.Analysis.Structures.PyroGram.Utils.DISPENSE_ORDER_MISMATCH_MESSAGE))
                    {
                        overview_info.Append(GetWarningTextTitle(
                            "Analysis warnings:",
                            2));
                    }

                    overview_info.Append("<tr>");
                    // column for the warning mark of the overview window
                    overview_info.Append("<td width=\"40%\">");
                    overview_info.Append(String.Format("<img src=\"question.gif\" alt=\"{0}\" width=\"{1}\" hspace=\"0\" vspace=\"0\" border=\"0\" align=\"left\">",
                                    warningDispensationOrder.Message,
                                    2));
                    //Close column with warning mark
                    overview_info.Append("</td>");
                    // column colspan 2 with warning entry
                    overview_info.Append(String.Format("<td colspan=\"{0}\">", 2));
                    overview_info.Append(warningDispensationOrder.Message);
                    overview_info.Append("</td>");
                    overview_info.Append("</tr>");
                }

                // A well with a result gets its sorted warning text; a well without one gets the
                // base check for a missing analysis setup.
                if (result != null)
                {
                    overview_info.Append(GetWarningText(result));
                }
                else
                {
                    overview_info.Append(CheckIfAnalysisSetupIsMissing(well_number, GetAnalysisSetupIsMissingString()));
                }
            }
            // Closes the outer table and the font, body and html elements opened at the start.
            overview_info.Append(
                (
                "</table>" +
                "</font></body></html>"
                ));
            return overview_info.ToString();
        }
        #endregion

    }
}
