/*
 * Builds a delimited text report of methylation analysis results for the wells of a run, taking
 * wells, results and well details from the analysis controller given at construction.
 * GenerateReport writes a title line, asks WellsToGenerateReportFor which wells to include, and
 * passes them to GenerateAnalysisResultReport. That method builds two header rows and then one row
 * per well that has a methylation result, as a list of string arrays. Rows are padded so every
 * well row has as many per-CpG column blocks as the well with the most CpGs. The settings of the
 * text report form decide the optional columns and whether wells are listed in row or column
 * order.
 */
namespace PririRa.Gui.Meth.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using PririRa.BusinessLayer.Analysis;
    using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
    using PririRa.BusinessLayer.Preferences;
    using PririRa.Interfaces;
    using PririRa.Utils;
    using PririRa.Gui.Base;
    using PririRa.Gui.Base.Reports;
    using PririRa.Gui.Meth.Properties;

    /// <summary>
    /// Fills in the ReportEngine hooks with methylation-specific well lookup and report text, and
    /// passes every query to the controller.
    /// </summary>
    public class MethAnalysisResultEngine : ReportEngine
    {
        /// <summary>
        /// Its Settings supply the optional-column switches and the row-versus-column sort flag
        /// read during generation.
        /// </summary>
        private TextReportForm textReportForm;
        /// <summary>
        /// Source of the run document, the active and selected wells, and each well's latest
        /// analysis result.
        /// </summary>
        private MethAnalysisController analysisController;

        /// <summary>
        /// The form is kept here, typed as TextReportForm so its text report settings can be read,
        /// and also in the inherited reportForm field.
        /// </summary>
        public MethAnalysisResultEngine(MethAnalysisController controller)
        {
            textReportForm = new TextReportForm();
            // string.Format with no placeholders just yields the fixed title.
            this.reportName = string.Format("Meth Analysis Result Report");
            textReportForm.Text = this.reportName;
            this.runName = controller.RunDocument.Name;
            this.reportForm = textReportForm;
            analysisController = controller;
        }

        /// <summary>
        /// Only wells that have an analysis setup count as used, and only these can appear in a
        /// report.
        /// </summary>
        protected override int[] GetUsedWells()
        {
            return analysisController.GetActiveWellsWithAnalysisSetup();
        }

        protected override int[] GetSelectedWells()
        {
            // Selection comes from the controller's view and is copied into an array.
            return analysisController.View.GetSelectedCells().ToArray();
        }

        protected override bool HasTheRunAnyAnalysisResults()
        {
            return analysisController.HasAnalysisResults();
        }

        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return analysisController.HasSelectedWellsAnalysisResults();
        }

        /// <summary>
        /// Generates the report and returns it in form of a string.
        /// </summary>
        /// <returns>The report</returns>
        protected override string GenerateReport()
        {
            // Local alias of the inherited format, and the inherited format is also used directly
            // below.
            ReportFormat reportFormat = format;
            ITextReportOptions options = (ITextReportOptions)this.textReportForm.Settings;
            // The title puts the report name and the analysis name inside H1 markers, separated by
            // H2_end, and ends with a newline.
            string reportText = reportFormat.H1_start + reportName + format.H2_end + analysisController.Name + reportFormat.H1_end + format.NewLine;
            reportText += this.GenerateAnalysisResultReport(this.WellsToGenerateReportFor(), reportFormat, options);
            return reportText;
        }

        private string GenerateAnalysisResultReport(int[] wells, ReportFormat reportFormat, ITextReportOptions options)
        {
            StringBuilder text = new StringBuilder();
            List<String[]> lines = new List<String[]>();

            //--- The head line:
            List<string> columns = new List<string>();
            // The largest CpG count among the reported wells sets how many per-CpG column blocks
            // every row gets.
            int nrPolymorphisms = this.analysisController.MaxNrPolymorphisms(wells);
            columns.Add(Resources.POSITION);
            columns.Add(Resources.SETUP);
            columns.Add(Resources.SAMPLE_NOTE);
            
            if (options.IncludeWellNoteColumn)
                columns.Add(Resources.WELL_NOTE);

            if (options.IncludeAnalysisVersionNumber)
                columns.Add(Resources.ANALYSIS_VERSION_NUMBER);

            for (int i = 0; i < nrPolymorphisms; i++)
            {
                // The number is appended to the CpG label, so i = 0 gives the label followed by 1.
                columns.Add((String)(Resources.CPG + (i + 1)));
                if (options.IncludePositionNameColumns)
                    columns.Add(Resources.CPG_NAME);
                if (options.IncludeQualityColumns)
                    columns.Add(Resources.METH_QUALITY);
                if (options.IncludeOriginalQualityColumns)
                    columns.Add(Resources.METH_ORIGINAL_QUALITY);
                if (options.IncludeWarningColumns)
                    columns.Add(Resources.METH_WARNING);
            }

            // The first header row ends with three blank cells under the trailing summary columns.
            columns.Add("");
            columns.Add("");
            columns.Add("");
            lines.Add(columns.ToArray());


            //--- The items line ---
            columns = new List<string>();
            columns.Add(Resources.POSITION);
            columns.Add(Resources.ANALYSIS_SETUP);
            columns.Add(Resources.SAMPLE_NOTE);

            if (options.IncludeWellNoteColumn)
                columns.Add(Resources.WELL_NOTE);

            if (options.IncludeAnalysisVersionNumber)
                columns.Add(Resources.ANALYSIS_VERSION_NUMBER);

            for (int i = 0; i < nrPolymorphisms; i++)
            {
                if (options.IncludePositionNameColumns)
                    columns.Add(Resources.CPG);
                columns.Add(Resources.METH);
                if (options.IncludeQualityColumns)
                    columns.Add(Resources.METH_QUALITY);
                if (options.IncludeOriginalQualityColumns)
                    columns.Add(Resources.METH_ORIGINAL_QUALITY);
                if (options.IncludeWarningColumns)
                    columns.Add(Resources.METH_WARNING);
            }
            // These two headings are literal text, not resource strings.
            columns.Add("Edited");
            columns.Add("Analysis Setup Changed");
            columns.Add(Resources.TOTAL_NR_CPGS);
            columns.Add(Resources.TOTAL_METH);
            columns.Add(Resources.TOTAL_MIN);
            columns.Add(Resources.TOTAL_MAX);
            columns.Add(Resources.TOTAL_STD);
            lines.Add(columns.ToArray());

            //--- The results line ---
            foreach (int wellNr in wells)
            {
                IMethylationWellAnalysisResult analysisResult;
                IMethylationWellAnalysisSetup analysisSetup;
                List<String> analysisResultLine;

                // The as-cast gives null for a result that is not a methylation result, and such
                // wells are skipped without a row.
                analysisResult = analysisController.GetLatestAnalysisResult(wellNr) as IMethylationWellAnalysisResult;
                if (analysisResult != null)
                {
                    analysisSetup = analysisResult.GetPolymorphismSetup() as IMethylationWellAnalysisSetup;
                    analysisResultLine = new List<string>();
                    // A result with no methylation setup adds an empty row and nothing else for
                    // that well.
                    if (analysisSetup == null)
                    {
                        lines.Add(analysisResultLine.ToArray());
                        continue;
                    }

                    // The identifying columns come in the same order as the header: well name,
                    // setup name, sample note, then the optional well note and version.
                    analysisResultLine.Add(analysisController.RunDocument.WellNrToWellName(wellNr));
                    analysisResultLine.Add(analysisController.RunDocument.GetWellSetupName(wellNr));
                    analysisResultLine.Add(analysisController.RunDocument.GetWellInfoSampleNote(wellNr));
                    if (options.IncludeWellNoteColumn)
                        analysisResultLine.Add(analysisController.RunDocument.GetWellInfoNote(wellNr));

                    if (options.IncludeAnalysisVersionNumber)
                        analysisResultLine.Add(analysisResult.ApplicationMajorVersion + "." + analysisResult.ApplicationMinorVersion + "." + analysisResult.ApplicationBuildVersion);
                }
                else
                {
                    continue;
                }

                // This well's own CpG count, which can be below nrPolymorphisms; the padding loop
                // below fills the difference.
                int nrPolymorphisms2 = analysisResult.GetNrPolymorphismsInDispensation();
                for (int i = 0; i < nrPolymorphisms2; i++)
                {
                    if (options.IncludePositionNameColumns)
                        analysisResultLine.Add(analysisSetup.GetPolymorphismName(i));
                    // A null methylation gives EmptyText; otherwise the fraction is scaled to
                    // percent and rounded to 2 places, e.g. 0.4567 becomes 45.67, in en-US format
                    // so the decimal mark is always a dot.
                    decimal? cpgResult = analysisResult.GetPolymorphismMethylation(i);
                    if (cpgResult == null)
                        analysisResultLine.Add(ReportEngine.EmptyText);
                    else
                        analysisResultLine.Add(Math.Round((double)(cpgResult*(decimal) 100.0), 2).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                    if (options.IncludeQualityColumns)
                        analysisResultLine.Add(ReportEngine.GetPolymorphismQuality(analysisResult.GetPolymorphismQuality(i)));
                    if (options.IncludeOriginalQualityColumns)
                        analysisResultLine.Add(ReportEngine.GetPolymorphismQuality(analysisResult.GetOriginalQuality(i)));
                    // Warning messages are joined with three spaces after each one, the last
                    // included; the text is written only when warning columns are enabled.
                    IRegionWarning[] warnings = analysisResult.GetPolymorphismWarnings(i);
                    String warningText = "";
                    foreach (IRegionWarning warning in warnings)
                        warningText += warning.Message + "   ";
                    if (options.IncludeWarningColumns)
                        analysisResultLine.Add(warningText);
                }

                // Empty columns to make all lines have the same number of columns in a delimited text file.
                for (int i = nrPolymorphisms2; i < nrPolymorphisms; i++)
                {
                    analysisResultLine.Add(ReportEngine.EmptyText);
                    if (options.IncludePositionNameColumns)
                        analysisResultLine.Add(ReportEngine.EmptyText);
                    if (options.IncludeQualityColumns)
                        analysisResultLine.Add(ReportEngine.EmptyText);
                    if (options.IncludeOriginalQualityColumns)
                        analysisResultLine.Add(ReportEngine.EmptyText);
                    if (options.IncludeWarningColumns)
                        analysisResultLine.Add(ReportEngine.EmptyText);
                }

                // Same object as analysisResult, which already has the methylation result type.
                IMethylationWellAnalysisResult result = analysisResult as IMethylationWellAnalysisResult;

                if (analysisResult.IsEdited())
                    analysisResultLine.Add(Resources.YES);
                else
                    analysisResultLine.Add(Resources.NO);

                // Whether the well's analysis setup changed since analysis is asked with the run
                // document, the well number and false.
                if (Analysis.HasTheWellAnalysisSetupChanged(this.analysisController.RunDocument, wellNr, false))
                    analysisResultLine.Add(Resources.YES);
                else
                    analysisResultLine.Add(Resources.NO);

                // Totals use FIRST_OR_REPEAT quality; a null count gives an empty cell.
                int? numberMeth = result.GetNumberOfItemsInMethylation(Quality.FIRST_OR_REPEAT);
                if (numberMeth != null)
                    analysisResultLine.Add(numberMeth.ToString());
                else
                    analysisResultLine.Add(ReportEngine.EmptyText);


                // Mean, minimum and maximum are scaled by 100 and rounded to 2 places in decimal
                // arithmetic with en-US formatting.
                decimal? value = result.GetMethylation(Quality.FIRST_OR_REPEAT);
                if (value != null)
                    analysisResultLine.Add(Math.Round(value.Value * (decimal)100.0, 2).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                else
                    analysisResultLine.Add(ReportEngine.EmptyText);

                value = result.GetMinValue(Quality.FIRST_OR_REPEAT);
                if (value != null)
                    analysisResultLine.Add(Math.Round(value.Value * (decimal)100.0, 2).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                else
                    analysisResultLine.Add(ReportEngine.EmptyText);

                value = result.GetMaxValue(Quality.FIRST_OR_REPEAT);
                if (value != null)
                    analysisResultLine.Add(Math.Round(value.Value * (decimal)100.0, 2).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                else
                    analysisResultLine.Add(ReportEngine.EmptyText);

                // The standard deviation is rounded but not scaled by 100, unlike the mean,
                // minimum and maximum.
                value = result.GetStdValue(Quality.FIRST_OR_REPEAT);
                if (value != null)
                    analysisResultLine.Add(Math.Round(value.Value, 2).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                else
                    analysisResultLine.Add(ReportEngine.EmptyText);

                lines.Add(analysisResultLine.ToArray());
            }

            if (lines.Count <= 1)
            {
                text.Append(Resources.NoAnalysisResultsAvailable);
                return text.ToString();
            }

            // The format writes all rows, headers included, into the builder as a table.
            reportFormat.ToTable(text, lines);
            return text.ToString();
        }

        /// <summary>
        /// Returns which well numbers to generate the report for. If only the selected
        /// wells are to be reported, only the selected wells that are in use are returned.
        /// Otherwise all used wells are included.
        /// </summary>
        protected override int[] WellsToGenerateReportFor()
        {
            int[] wells;
            // When the form asks for selected wells only, the selection is cut down to wells in
            // use.
            if (this.reportForm.SelectedWells)
            {
                List<int> selectedWells = new List<int>();
                int[] selectedCells = GetSelectedWells();
                // The result keeps selection order, and a well selected twice appears twice. For
                // example, selected {3, 7} with used {1, 3, 5} gives {3}. The used wells are
                // fetched again for each selected well.
                foreach (int selectedWell in selectedCells)
                {
                    int[] usedWells = GetUsedWells();
                    foreach (int usedWell in usedWells)
                        if (selectedWell == usedWell)
                            selectedWells.Add(selectedWell);
                }
                wells = selectedWells.ToArray();
            }
            else
                wells = GetUsedWells();

            // When the form is not set to sort by rows, the well numbers are put into column order
            // for the run's plate format.
            if (!textReportForm.Settings.SortedByRows)
                wells = PlateFormat.ConvertToColumnSorted(wells, analysisController.AnalysisProv.RunDocument.PlateFormat);

            return wells;
        }
    }
}
