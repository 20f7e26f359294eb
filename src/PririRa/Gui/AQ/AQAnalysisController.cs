/*
 * Serves the AQ (AQ_1_0) analysis type for a run's wells. It hands out per-well entry and pyrogram
 * controllers, and keeps a per-well cache of the latest analysis results in the inherited
 * `_results` dictionary. That cache is filled lazily by GetLatestAnalysisResult and refreshed by
 * WellAnalysisUpdated, and every HTML and report builder here reads results through it.
 * GenerateWellInfo and GenerateOverviewInfo produce HTML fragments for the selected well, with
 * GetWarningText sorting a result's warnings into categories. The
 * AddResultAndSetupInformationToAnalysisLog chain writes the setup section and then the result
 * section of the analysis log through a ReportFormat.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Net;
using PririRa.BusinessLayer;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using PririRa.BusinessLayer.Preferences;
using PririRa.Analysis.Structures;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.AQ.Properties;
using AQ_1_0 = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using RegionWarning = PririRa.Interfaces.IRegionWarning;


namespace PririRa.Gui.AQ
{
    /// <summary>
    /// Every run-document query in this controller passes AQ_1_0.Analysis.Type, so wells set up or
    /// analyzed with other methods are left out of its well lists and results.
    /// </summary>
    public class AQAnalysisController : AnalysisPolymorphismController
    {
        /// <summary>
        /// Assay type string given to each pyrogram controller when it is created.
        /// GetPyrogramController copies the current value, so changing it through
        /// PyrogramControllerAssayType only affects controllers created afterwards.
        /// </summary>
        private string _pyroController_assayType;

        public AQAnalysisController(IAnalysisController controller)
            : base(controller)
        {
            _pyroController_assayType = "AQ_1_0"; //default
            // Setting the inherited type lets the base controller's shared logic work on AQ setups
            // and results.
            base.type = AQ_1_0.Analysis.Type;
        }

        /// <summary>
        /// The well setup is first stripped of all its analysis setups, and then only the AQ setup
        /// found for the well is added back. The entry controller therefore works on a setup that
        /// holds at most that one AQ setup.
        /// </summary>
        public override IEntryController GetWellSetupController(int well_nr)
        {
            IWellSetup wellSetup = RunDocument.GetWellSetup(well_nr);
            if (wellSetup != null)
                wellSetup.RemoveAllWellAnalysisSetups();

            AQ_1_0.IAQWellAnalysisSetup wellParams = AQ_1_0.Analysis.GetWellAnalysisSetup(RunDocument, well_nr);
            if (wellParams != null) wellSetup.AddOrReplaceWellAnalysisSetup(wellParams);

            AQEntryController controller = new AQEntryController(wellSetup);

            return controller;
        }

        public override IBasePyrogramController GetPyrogramController(int wellNr)
        {
            // A new pyrogram controller is built on each call, linked back to this controller and
            // stamped with the current assay type.
            Pyrogram.AQPyrogramController pyroContr = new Pyrogram.AQPyrogramController(wellNr, this);
            pyroContr.AssayType = this.PyrogramControllerAssayType;
            return pyroContr;
        }

        /// <summary>
        /// Lazy per-well cache: the first request reads the latest result from the run document and
        /// stores it, even when it is null. Later requests return the stored value without
        /// rereading until WellAnalysisUpdated replaces it. For example, with no result yet for
        /// well 5, a null is cached and returned on every call. The `as` cast also yields null if
        /// the cached object is not an AQ result.
        /// </summary>
        public override IWellAnalysisResult GetLatestAnalysisResult(int idx)
        {
            AQ_1_0.IAQWellAnalysisResult wellResult;
            if (_results.ContainsKey(idx))
            {
                wellResult = _results[idx] as AQ_1_0.IAQWellAnalysisResult;
            }
            else
            {
                wellResult = AQ_1_0.Analysis.GetLatestResult(RunDocument, idx);
                _results[idx] = wellResult;
            }
            return wellResult;
        }

        /// <summary>
        /// Marks the controller dirty, then asks the analysis provider to reanalyze the listed
        /// wells using the AQ setup read from the edited well setup. The wellSetupNr argument is
        /// not used here.
        /// </summary>
        public override void AnalyzeAndApplyAnalysisSetupUpdate(IWellSetup entry_doc, int wellSetupNr, int[] wellsToAnalyze)
        {
            this.Dirty = true;
            AnalysisProv.AnalyzeChangedWells(AQ_1_0.Analysis.GetWellAnalysisSetup(entry_doc), wellsToAnalyze, AssayTypeFlag.AQ);
        }

        /// <summary>
        /// The three well-list queries below delegate to the run document, each filtered to the AQ
        /// analysis type.
        /// </summary>
        public override int[] GetActiveWellsWithAnalysisSetup()
        {
            return this.RunDocument.GetActiveWellsWithWellAnalysisSetup(AQ_1_0.Analysis.Type);
        }

        public override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return this.RunDocument.GetUsedWellsOrActiveWellsForSpecificMode(AQ_1_0.Analysis.Type);
        }

        public override int[] GetActiveWellsWithAnalysisResult()
        {
            return this.RunDocument.GetActiveWellsWithWellAnalysisMethodResult(AQ_1_0.Analysis.Type);
        }

        public override string GenerateWellInfo(int well_number)
        {
            StringBuilder info;

            // Called only for its caching side effect; the returned result is ignored.
            GetLatestAnalysisResult(well_number);
            info = new StringBuilder();
            info.Append("<div class=\"wellinfo clearfix\" id=\"wellinfo\">");
            info.Append("<h4>Info for</h4>");
            info.Append("<p><strong>Well</strong> <span id=\"wellUI\">");
            // The entry ID is appended as is, while the sample ID and the note are HTML-encoded
            // before insertion.
            info.Append(this.GetEntryID(well_number));
            info.Append("</span></p>");

            info.Append("<p><strong>Sample ID</strong> <span id=\"sampleIDUI\">");
            info.Append(WebUtility.HtmlEncode(this.GetSampleID(well_number)));
            info.Append("</span></p>");

            info.Append("<p><strong>Sample Name</strong> <span id=\"sampleNameUI\">");
            info.Append("</span></p>");

            info.Append("<p><strong>Note</strong> <span id=\"wellNoteUI\">");
            info.Append(WebUtility.HtmlEncode(this.GetWellNote(well_number)));
            info.Append("</span></p>");

            info.Append("</div>");

            return info.ToString();
        }

        /// <summary>
        /// Sorts the result's warnings into a poor-quality warning, errors, plain warnings and
        /// per-polymorphism warnings, then hands them to the inherited GenerateWarningText. A
        /// result that is not an AQ result gives an empty string.
        /// </summary>
        public override string GetWarningText(IWellAnalysisResult polyResult)
        {
            AQ_1_0.IAQWellAnalysisResult result = polyResult as AQ_1_0.IAQWellAnalysisResult;
            if (result == null)
                return "";

            StringBuilder warnings = new StringBuilder();
            int[] disps = result.GetIndexesForPolymorphismsInDispensation();

            RegionWarning set_regionWarning = null;
            List<RegionWarning> errors = new List<RegionWarning>();
            List<RegionWarning> warns = new List<RegionWarning>();
            List<RegionWarning[]> polyWarnings = new List<RegionWarning[]>();

            //check if any warnings have been set, and if the error has a severity or not

            //first get overall warnings
            RegionWarning[] wellWarnings = result.GetWarnings();

            //add polymorphism specific warnings
            RegionWarning[] missingWarnings = new RegionWarning[0];
            // Only the single longest general-warning array among the dispensation positions is
            // kept; the arrays are not merged. For lengths 1, 3 and 2, the array of length 3 is
            // used; on equal lengths the earlier one stays.
            foreach (int disp in disps)
            {
                RegionWarning[] currentWarnings = result.GetGeneralPolymorphismWarnings(disp);
                if (currentWarnings.Length > missingWarnings.Length)
                    missingWarnings = currentWarnings;
            }

            // A poor-quality warning is remembered, with the last one seen winning. Nonspecific
            // warnings are split by severity into errors and warnings, and all other types are
            // dropped.
            foreach (RegionWarning warning in wellWarnings)
            {
                switch (warning.Type)
                {
                    case WarningType.POOR_QUALITY:
                        set_regionWarning = warning;
                        continue;
                    case WarningType.NONSPECIFIC:
                        if (warning.Severity == WarningSeverity.ERROR)
                            errors.Add(warning);
                        else
                            warns.Add(warning);
                        continue;
                    default:
                        continue;
                }
            }
            // The same sorting is applied to the chosen polymorphism warnings. A poor-quality
            // warning here overrides one found at the well level.
            foreach (RegionWarning warning in missingWarnings)
            {
                switch (warning.Type)
                {
                    case WarningType.POOR_QUALITY:
                        set_regionWarning = warning;
                        continue;
                    case WarningType.NONSPECIFIC:
                        if (warning.Severity == WarningSeverity.ERROR)
                            errors.Add(warning);
                        else
                            warns.Add(warning);
                        continue;
                    default:
                        continue;
                }
            }

            // Per-polymorphism warnings are collected only when no poor-quality warning was found,
            // so poor quality hides them. One array is added per dispensation index, in the same
            // order as `disps`.
            if (set_regionWarning == null)
            {
                foreach (int disp in disps)
                {
                    RegionWarning[] warning = result.GetPolymorphismWarnings(disp);
                    polyWarnings.Add(warning);
                }
            }

            warnings.Append(GenerateWarningText(set_regionWarning, errors.ToArray(), warns.ToArray(), polyWarnings.ToArray(), result));

            return warnings.ToString();
        }

        /// <summary>
        /// The cache entry for the well is always replaced with the result just read from the run
        /// document, whether or not the well was cached before. Later GetLatestAnalysisResult calls
        /// therefore see the new result.
        /// </summary>
        protected override void WellAnalysisUpdated(int wellNr)
        {
            AQ_1_0.IAQWellAnalysisResult latestResult = AQ_1_0.Analysis.GetLatestResult(this.RunDocument, wellNr);
            if (_results.ContainsKey(wellNr))
            {
                if (_results[wellNr] != null)
                    _results[wellNr] = null;
                _results[wellNr] = latestResult;
            }
            else
                _results.Add(wellNr, latestResult);
        }

        public string PyrogramControllerAssayType
        {
            get { return _pyroController_assayType; }
            set { _pyroController_assayType = value; }
        }

        /// <summary>
        /// The generic result is converted to its AQ form, and both log sections are written only
        /// when its setup is an AQ setup; otherwise nothing is appended. The setup section is
        /// written before the result section.
        /// </summary>
        protected override void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            var result__ = AQ_1_0.Analysis.GetResult(result);
            var setup__ = result__.GetPolymorphismSetup() as AQ_1_0.IAQWellAnalysisSetup;
            if (setup__ != null)
            {
                this.AddAnalysisSetupInformationToAnalysisLog(report, setup__, reportFormat);
                this.AddAnalysisResultInformationToAnalysisLog(report, result__, setup__, reportFormat);
            }
        }

        /// <summary>
        /// Writes the activity-data section: a one-line table with the overall quality, then a
        /// table with a header row and one row per polymorphism in setup order.
        /// </summary>
        protected void AddAnalysisResultInformationToAnalysisLog(StringBuilder report, AQ_1_0.IAQWellAnalysisResult result, AQ_1_0.IAQWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            List<KeyValuePair<string, string>> lst = new List<KeyValuePair<string, string>>();

            report.Append(reportFormat.H3_start);
            report.Append(LocalizedUserMessages.AnalysisReport_Title_AcitvityData);
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            lst.Clear();
            // `r` is reused below for each polymorphism's quality cell.
            string r = AnalysisUtils.ConvertQualityToString(result.GetOverallQuality());
            lst.Add(new KeyValuePair<string, string>(LocalizedUserMessages.Global_QualityAccuracy_title + ": ", r));

            reportFormat.ToTable(report, lst, 1);
            #region analysisresult
            int l = setup.GetTotalNrPolymorphisms();

            List<string[]> rows = new List<string[]>();
            string[] h1 = new[]
                              {
                                  LocalizedUserMessages.Reporting_WellResult_Column_Position,
                                  LocalizedUserMessages.Reporting_WellResult_Column_Region,
                                  LocalizedUserMessages.Reporting_WellResult_Method_Settings_ReferenceQuality,
                                  LocalizedUserMessages.Reporting_WellResult_Column_Warnings
                              };
            rows.Add(h1);
            for (int c = 0; c < l; c++)
            {
                string ge_p = setup.GetPolymorphismName(c);
                r = AnalysisUtils.ConvertQualityToString(result.GetPolymorphismQuality(c));
                // For an edited call, the original quality, the editor and the edit date are
                // appended in parentheses after the current quality.
                if (result.IsEdited(c))
                    r = r + " (" + LocalizedUserMessages.Weasel_LabelOriginalCalledQuality + "=" + AnalysisUtils.ConvertQualityToString(result.GetOriginalQuality(c)) + " edited by: "
                        + result.GetPolymorphismQualityEditedBy(c) + " at " + result.GetPolymorphismQualityEditedDate(c) + ")";

                string algnt = string.Empty;
                string[] pa = setup.GetPolymorphismAlleles(c);
                // Each of the setup's alleles is appended as name=frequency, in the order the
                // setup lists them.
                foreach (string a in pa)
                {
                    algnt = algnt + a + "=" + result.GetAlleleFrequency(c, a);
                }

                // A row has four fixed cells plus one cell per quantification warning, so rows can
                // differ in width. For example, polymorphism index 0 with two warnings gives six
                // cells, starting with position "1".
                RegionWarning[] ws = result.GetAllQuantificationWarnings(c);
                string[] d = new string[4 + ws.Length];
                d[0] = (c + 1).ToString();
                d[1] = ge_p;
                d[2] = r;
                d[3] = algnt;
                for (int x = 0; x < ws.Length; x++)
                    d[4 + x] = ws[x].Message;

                rows.Add(d);
            }
            reportFormat.ToTable(report, rows);
            #endregion
        }

        /// <summary>
        /// Writes the setup section in three tables: positive control, reference peaks and A-peak
        /// reduction factor as key-value pairs; then the nonspecific signal subtraction values;
        /// then the RLU cut-offs and the stringency parameters.
        /// </summary>
        protected void AddAnalysisSetupInformationToAnalysisLog(StringBuilder report, AQ_1_0.IAQWellAnalysisSetup setup, ReportFormat reportFormat)
        {
            List<KeyValuePair<string, string>> tmpList = new List<KeyValuePair<string, string>>();

            report.Append(reportFormat.H3_start);
            report.Append(LocalizedUserMessages.AnalysisLogSetupSection);
            report.Append(reportFormat.H3_end);
            report.Append(reportFormat.NewLine);

            tmpList.Clear();

            tmpList.Add(new KeyValuePair<string, string>(LocalizedUserMessages.L2_SNPMethodSettings_Label_PositiveControl + ":", setup.GetS2A()));

            string controls = string.Empty;
            // Reference peaks are listed as the 1-based indices of the true entries, joined by the
            // format's ItemSeparator. For example, [false, true, true] gives "2", the separator,
            // then "3"; with no true entries the value is an empty string.
            for (int i = 0; i < setup.ReferencePeaks.Length; i++)
            {
                if (setup.ReferencePeaks[i])
                {
                    if (!string.IsNullOrEmpty(controls))
                        controls += reportFormat.ItemSeparator;
                    controls += (i + 1);
                }
            }

            tmpList.Add(new KeyValuePair<string, string>(LocalizedUserMessages.L2_SNPMethodSettings_Label_ReferencePeaks + ":", controls));
            tmpList.Add(new KeyValuePair<string, string>(LocalizedUserMessages.L2_SNPMethodSettings_Label_A_PeakReductionFactor + ":", setup.APeakReductionFactor.ToString()));

            reportFormat.ToTable(report, tmpList, 1);

            List<string[]> rows = new List<string[]>();

            rows.Add(new[] { LocalizedUserMessages.L2_SNPMethodSettings_Label_NonSpecificSignalSubtraction });
            // Only non-zero subtraction values get a row, labelled with their 1-based peak index.
            // If all values are zero, the table holds just its heading row.
            for (int i = 0; i < setup.NonSpecificSignalSubtraction.Length; i++)
            {
                if (setup.NonSpecificSignalSubtraction[i] != 0)
                    rows.Add(new[] { "", LocalizedUserMessages.ReferencePeakA + (i + 1), setup.NonSpecificSignalSubtraction[i].ToString() });
            }

            reportFormat.ToTable(report, rows);

            // A fresh list keeps the subtraction rows from being written again in this last table.
            rows = new List<string[]>();
            rows.Add(new[] { LocalizedUserMessages.L2_SNPMethodSettings_Label_RLU_roundBracket_CCDcounts_roundBracket });
            rows.Add(new[] { "", LocalizedUserMessages.L2_SNPMethodSettings_Label_RLU_CutOffCheck_roundBracket_CCDcounts_roundBracket + ":", setup.RLUCutOffCheckValue.ToString() });
            rows.Add(new[] { "", LocalizedUserMessages.L2_SNPMethodSettings_Label_RLU_CutOffFailed_roundBracket_CCDcounts_roundBracket + ":", setup.RLUCutOffFailedValue.ToString() });
            rows.Add(new[] { LocalizedUserMessages.StringencyParameters });
            rows.Add(new[] { "", LocalizedUserMessages.PeakPatternDistance + ":", setup.SNPPatternDistanceStringencyValue.ToString() });
            rows.Add(new[] { "", LocalizedUserMessages.PeakSumDistance + ":", setup.SNPSumDistanceStringencyValue.ToString() });

            reportFormat.ToTable(report, rows);
        }

        public string GenerateAnalysisStatistics(int[] wells, ReportFormat reportFormat, ITextReportOptions options)
        {
            return string.Empty;
        }

        /// <summary>
        /// This message is passed to the inherited CheckIfAnalysisSetupIsMissing when
        /// GenerateOverviewInfo finds no result for the well.
        /// </summary>
        protected override string GetAnalysisSetupIsMissingString()
        {
            return LocalizedUserMessages.AnalysisSetupIsMissing;
        }

        #region Override functions

        /// <summary>
        /// Builds the overview HTML for one well: a status row, the well info block and, on
        /// request, warnings. A negative well number gives an empty string.
        /// </summary>
        public override string GenerateOverviewInfo(int well_number, bool includeAnalysisResult)
        {
            if (well_number < 0)
                return string.Empty;

            IWellAnalysisResult res = GetLatestAnalysisResult(well_number);
            StringBuilder overview = new StringBuilder();

            overview.Append("<div class=\"overviewinfo clearfix\" id=\"overviewinfo\">");
            overview.Append("<table>");
            overview.Append("<tr valign=\"top\">");
            // The change notice appears only when a result exists and it was edited or the well's
            // setup has changed since the analysis. Every other case, including a missing result,
            // shows the incomplete-steps text.
            if (res != null && (res.IsEdited() || AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(this.RunDocument, well_number, false)))
            {
                overview.Append("<td><img src=\"images/window-Warning-scale-01.png\" width=\"16\" height=\"16\" valign=\"middle\" />");
                overview.Append(" Detected change in setup data in well <span id=\"wellsUI\">" + PlateFormat.WellName(RunDocument.PlateFormat, well_number) + "</span></td>");
            }
            else
            {
                overview.Append("<td>Not all analysis steps completed for well <span id=\"wellsUI\">");
                overview.Append(PlateFormat.WellName(RunDocument.PlateFormat, well_number));
                overview.Append("</span></td>");
            }
            overview.Append("</tr>");

            overview.Append("</table>");
            overview.Append("</div>");

            overview.Append("<div class=\"wellinfo clearfix\" id=\"wellinfo\">");
            overview.Append("<h4>Info for</h4>");
            overview.Append("<p><strong>Well</strong> <span id=\"wellUI\">");
            overview.Append(GetEntryID(well_number));
            overview.Append("</span></p>");
            overview.Append("<span id=\"sampleIDUI\">");

            overview.Append(WebUtility.HtmlEncode(GetSampleID(well_number)));
            overview.Append("</span></p>");

            overview.Append("<p><strong>Sample Name</strong> <span id=\"sampleNameUI\">");
            overview.Append("</span></p>");

            overview.Append("<p><strong>Note</strong> <span id=\"wellNoteUI\">");
            overview.Append(WebUtility.HtmlEncode(GetWellNote(well_number)));
            overview.Append("</span></p>");

            overview.Append("</div>");

            if (includeAnalysisResult)
            {
                // A dispensation-order mismatch adds a general warning row. The "Warnings" title
                // is added only if that word does not already appear anywhere in the text built so
                // far.
                if (!GetDispOrderMatch(well_number))
                {
                    Warning disp_order_state = new Warning(LocalizedUserMessages.Weasel_FailedChangeDispOrder, WarningType.GENERAL);
                    if (!overview.ToString().Contains("Warnings"))
                    {
                        overview.Append(GetWarningTextTitle("Warnings", 2));
                    }
                    overview.Append("<table>");
                    overview.Append("<tr valign=\"top\">" + "<td><img src=\"images/window-Warning-scale-01.png\" width=\"" + 2 + "\" height=\"16\"" + " valign=\"middle\" /></td>");
                    overview.Append("<td>" + disp_order_state.Message + "</td>"); overview.Append("</tr>");
                    overview.Append("</table>");
                }

                // With a result, its sorted warnings are appended. Without one, the inherited
                // helper decides what to show, given the AQ missing-setup message.
                if (res != null)
                {
                    string textWarning = this.GetWarningText(res);
                    overview.Append(textWarning);
                }
                else
                {
                    overview.Append(this.CheckIfAnalysisSetupIsMissing(well_number, this.GetAnalysisSetupIsMissingString()));
                }
            }

            overview.Append("<div class=\"separationline\"> </div>");
            overview.Append("</div>");
            return overview.ToString();
        }

        #endregion
    }
}
