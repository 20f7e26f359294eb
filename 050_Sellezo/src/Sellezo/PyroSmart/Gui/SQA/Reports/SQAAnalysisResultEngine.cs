/*
 * Builds the SQA analysis results report for a run as a single table. The constructor makes its
 * own SQAAnalysisReport form the base report form. GenerateReport writes a heading and passes the
 * wells from WellsToGenerateReportFor to GenerateAnalysisResultReport. That method picks the
 * columns from the form's text options and sequence mode, then adds one row for each well that has
 * an SQA result. The base-class well and result queries are forwarded to the controller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.Utils;
using SQA_1_0_Analysis = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;

namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    public class SQAAnalysisResultEngine : ReportEngine
    {
        SQAAnalysisController controller;
        /// <summary>
        /// The same object is assigned to the base reportForm, so its Settings and its Passed,
        /// PassedChecked and QualityWindow flags are what report generation reads.
        /// </summary>
        SQAAnalysisReport resultsForm = new SQAAnalysisReport();

        /// <summary>
        /// controller.Name is read before the controller is stored, so a null controller throws
        /// here.
        /// </summary>
        public SQAAnalysisResultEngine(SQAAnalysisController controller)
        {
            reportName = "SQA Analysis Results Report";
            runName = controller.Name;
            resultsForm.Text = reportName;

            reportForm = resultsForm;
            this.controller = controller;
        }

        protected override int[] GetUsedWells()
        {
            return controller.GetActiveWellsWithAnalysisSetup();
        }
        protected override int[] GetSelectedWells()
        {
            return controller.View.GetSelectedCells().ToArray();
        }
        protected override bool HasTheRunAnyAnalysisResults()
        {
            return controller.HasAnalysisResults();
        }
        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return controller.HasSelectedWellsAnalysisResults();
        }

        protected override string GenerateReport()
        {
            ReportFormat reportFormat = format;
            // These options decide whether the Note, Analysis Version, quality and Warnings
            // columns appear; each row below tests the same flags so cells line up with headers.
            var options = (Sellezo.PyroSmart.BusinessLayer.Preferences.ITextReportOptions)resultsForm.Settings;

            string resultString = reportFormat.H1_start + reportName + ", Run: " + controller.Name
                + reportFormat.H1_end + reportFormat.NewLine;

            resultString += GenerateAnalysisResultReport(WellsToGenerateReportFor(), reportFormat, options);

            return resultString;
        }

        private string GenerateAnalysisResultReport(int[] wells, ReportFormat reportFormat,
               Sellezo.PyroSmart.BusinessLayer.Preferences.ITextReportOptions options)
        {
            StringBuilder report = new StringBuilder();
            List<string[]> table = new List<string[]>();

            List<string> columns = new List<string>();
            columns.Add("Well");
            columns.Add("Assay");
            columns.Add("Sample ID");

            if (options.IncludeWellNoteColumn) columns.Add("Note");
            if (options.IncludeAnalysisVersionNumber) columns.Add("Analysis Version");

            // Only one sequence column is added; the first true flag in the order Passed,
            // PassedChecked, QualityWindow names it.
            if (resultsForm.Passed) columns.Add("Sequence with Passed Quality");
            else if (resultsForm.PassedChecked) columns.Add("Sequence with Passed and Check Quality");
            else if (resultsForm.QualityWindow) columns.Add("Sequence within Quality Window");
            else columns.Add("Sequence");

            if (options.IncludeQualityColumns)
            {
                columns.Add("Passed");
                columns.Add("Check");
                columns.Add("Failed");
                columns.Add("Quality Window");
                columns.Add("Quality at end of Quality Window");
            }
            columns.Add("Edited result");
            columns.Add("Edited Parameters");

            if (options.IncludeWarningColumns) columns.Add("Warnings");

            // The header is the table's first entry, which is why the empty check below compares
            // the count against 1.
            table.Add(columns.ToArray());

            foreach (int well in wells)
            {
                // Wells whose latest result is not an SQA result get no row at all.
                ISQAWellAnalysisResult result = controller.GetLatestAnalysisResult(well) as ISQAWellAnalysisResult;
                if (result != null)
                {
                    ISQAWellAnalysisSetup setup = result.GetSetup() as ISQAWellAnalysisSetup;

                    List<string> row = new List<string>();

                    string name = controller.RunDocument.WellNrToWellName(well);
                    // Newlines are replaced by spaces so every cell stays on one table line.
                    if (name != null) row.Add(name.Replace(Environment.NewLine, " "));

                    string assay = controller.RunDocument.GetWellSetupName(well);
                    if (assay != null) row.Add(assay.Replace(Environment.NewLine, " "));
                    else row.Add(reportFormat.Space);

                    string sample = controller.RunDocument.GetWellInfoSampleNote(well);
                    if (sample != null)
                    {
                        sample = sample.Replace(Environment.NewLine, " ");
                        row.Add(sample);
                    }
                    else row.Add(reportFormat.Space);

                    if (options.IncludeWellNoteColumn)
                    {
                        String note = controller.RunDocument.GetWellInfoNote(well);
                        if (note != null) row.Add(controller.RunDocument.GetWellInfoNote(well).Replace(Environment.NewLine, " "));
                        else row.Add(reportFormat.Space);
                    }

                    if (options.IncludeAnalysisVersionNumber) row.Add(result.GetMethodVersion().Replace(Environment.NewLine, " "));

                    // sequenceWithout40g starts as the full called sequence and is used unchanged
                    // when no sequence mode flag is set.
                    string sequence = result.GetCurrentBaseCalledSequence(), sequenceWithout40g = sequence;

                    // The truncation tests QualityWindow first, then Passed (the first
                    // GetCurrentGoodBases characters, with a negative count clamped to 0), then
                    // PassedChecked (good plus uncertain bases).
                    if (resultsForm.QualityWindow)
                    {
                        // For example, a 30-base sequence with a window of 40 keeps all 30 bases,
                        // while a 60-base sequence keeps its first 40.
                        int positions = Math.Min(sequence.Length, setup.QualityControlWindow);
                        sequenceWithout40g = sequence.Substring(0, positions);
                    }
                    else if (resultsForm.Passed) sequenceWithout40g = sequence.Substring(0, Math.Max(0, result.GetCurrentGoodBases()));
                    else if (resultsForm.PassedChecked) sequenceWithout40g = sequence.Substring(0, result.GetCurrentGoodBases() + result.GetCurrentUncertainBases());

                    row.Add(sequenceWithout40g);

                    if (options.IncludeQualityColumns)
                    {
                        // Negative counts are printed as "-" by Value2String.
                        row.Add(Value2String(result.GetCurrentGoodBases()));
                        row.Add(Value2String(result.GetCurrentUncertainBases()));
                        row.Add(Value2String(result.GetCurrentFailedBases()));
                        row.Add(Value2String(setup.QualityControlWindow));
                        row.Add(result.GetOverallQuality().ToString());
                    }

                    if (result.IsEdited()) row.Add("Yes");
                    else row.Add("No");

                    // The Edited Parameters cell is "Yes" when HasTheWellAnalysisSetupChanged
                    // reports a changed setup for this well.
                    if (SQA_1_0_Analysis.HasTheWellAnalysisSetupChanged(controller.RunDocument, well, false))
                    {
                        row.Add("Yes");
                    }
                    else
                    {
                        row.Add("No");
                    }

                    if (options.IncludeWarningColumns)
                    {
                        string warningString = string.Empty;

                        var warnings = result.GetWarnings();
                        foreach (var warning in warnings)
                        {
                            // Each message is followed by a space; a result with no warnings gives
                            // an empty cell.
                            warningString += warning.Message + " ";
                        }
                        row.Add(warningString);
                    }


                    List<string> r = new List<string>();
                    r.AddRange(row);
                    table.Add(r.ToArray());
                }
            }

            // A table holding only the header means no well had a result, so the resource message
            // replaces the table.
            if (table.Count <= 1) {
                report.Append(Properties.Resources.NoAnalysisResultsAvailable);
                return report.ToString();
            }

            // ToTable renders the header and rows into the builder in the chosen report format.
            reportFormat.ToTable(report, table);

            return report.ToString();
        }

        protected override int[] WellsToGenerateReportFor()
        {
            int[] wells;

            // In selected-wells mode, only selected wells that are also used wells are kept, in
            // selection order; for example, selected {5, 2, 9} with used {2, 5} gives {5, 2}.
            if (reportForm.SelectedWells)
            {

                List<int> wells2 = new List<int>();
                wells = GetSelectedWells();
                foreach (int w in wells)
                {
                    // GetUsedWells is called again for every selected well.
                    foreach (int w2 in GetUsedWells())
                    {
                        if (w == w2) wells2.Add(w);
                    }
                }
                wells = wells2.ToArray();
            }
            else
            {
                wells = GetUsedWells();
            }

            // The well list is reordered by column unless the form's settings ask for row order,
            // so rows appear in that order.
            if (!resultsForm.Settings.SortedByRows) wells = PlateFormat.ConvertToColumnSorted(wells);

            return wells;
        }
        /// <summary>
        /// Maps a count to text, for example -1 to "-" and 12 to "12".
        /// </summary>
        private string Value2String(int value)
        {
            if (value < 0) return "-";
            else return value.ToString();
        }
    }
}
