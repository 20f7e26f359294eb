/*
 * Builds a CpG methylation results table for a run's wells and hands it to a TextReportForm
 * through the ReportEngine base class. The constructor sets the base fields (report name, run
 * name, form), and the overridden query methods answer the base class's questions by asking the
 * CpGAnalysisController. GenerateReport writes a heading, gets its well numbers from
 * WellsToGenerateReportFor, and passes them to GenerateAnalysisResultReport. That method builds
 * rows of strings: two header rows, then one row per well whose latest result is a CpG result. It
 * then renders the rows with ReportFormat.ToTable. The form's option flags decide which optional
 * columns appear in the header rows and in the well rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using System.Globalization;
using Sellezo.PyroSmart.Gui.CpG.Properties;

namespace Sellezo.PyroSmart.Gui.CpG.Reports
{
    /// <summary>
    /// Creates an analysis result report.
    /// </summary>
    public class CpGAnalysisResultEngine : ReportEngine
    {
        /// <summary>
        /// Source of the run document, the view's well selection and the analysis results; set once
        /// in the constructor.
        /// </summary>
        private CpGAnalysisController controller;

        /// <summary>
        /// Created when the field is initialised, so the constructor can set its title and hand it
        /// to the base reportForm; its Settings later drive column choice and well sorting.
        /// </summary>
        private TextReportForm resultsForm = new TextReportForm();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller"></param>
        public CpGAnalysisResultEngine(CpGAnalysisController controller)
            : base()
        {
            // The same name is used as the form title and in the report heading.
            this.reportName = "CpG Analysis Results Report";
            resultsForm.Text = reportName;
            // Reads controller before the field is assigned, so a null controller throws
            // NullReferenceException here.
            this.runName = controller.RunDocument.Name;
            reportForm = resultsForm;
            this.controller = controller;
        }

        /// <summary>
        /// Get wells used in the analysis
        /// </summary>
        /// <returns></returns>
        protected override int[] GetUsedWells()
        {
            // Wells with analysis setup
            return controller.GetActiveWellsWithAnalysisSetup();
        }

        /// <summary>
        /// Get wells that have been selected
        /// </summary>
        /// <returns></returns>
        protected override int[] GetSelectedWells()
        {
            // Returns the cells currently selected in the controller's view, in the order the view
            // returns them.
            return controller.View.GetSelectedCells().ToArray();
        }

        /// <summary>
        /// Checks if the run has results
        /// </summary>
        /// <returns></returns>
        protected override bool HasTheRunAnyAnalysisResults()
        {
            return controller.HasAnalysisResults();
        }

        /// <summary>
        /// Checks if the selected wells has results
        /// </summary>
        /// <returns></returns>
        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return controller.HasSelectedWellsAnalysisResults();
        }

        /// <summary>
        /// Generates the results
        /// </summary>
        /// <returns></returns>
        protected override string GenerateReport()
        {
            // The base format supplies heading tags, the new line and the table rendering used
            // below.
            ReportFormat format = this.format;
            ITextReportOptions settings = resultsForm.Settings;

            // For example, the heading is "CpG Analysis Results Report, Run: " followed by
            // controller.Name, wrapped in the format's H1 tags and followed by a new line.
            string report = format.H1_start + reportName + ", Run: " + controller.Name + format.H1_end + format.NewLine;

            report += GenerateAnalysisResultReport(WellsToGenerateReportFor(), format,
                settings);

            return report;
        }

        /// <summary>
        /// Generates a report with the run analysis result
        /// </summary>
        /// <returns></returns>
        private string GenerateAnalysisResultReport(int[] wells, ReportFormat reportFormat, ITextReportOptions options)
        {
            // Collects the rendered table, or the no-results text.
            StringBuilder sb = new StringBuilder();

            // The first header row(Variations)
            List<string[]> valueTable = new List<string[]>();
            // Rows are built as lists because their length depends on the option flags and the
            // polymorphism count.
            List<string> record = new List<string>();

            // The largest polymorphism count among the wells sets how many per-position column
            // blocks each row gets; wells with fewer positions are padded further down.
            int nrPolymorphism =
                controller.MaxNrPolymorphisms(wells);



            // The fixed columns of the first header row are blank; only the position blocks carry
            // a label.
            record.Add(" ");//Well
            record.Add(" ");//Status
            record.Add(" ");//Sample name
            if (options.IncludeWellNoteColumn)
            {
                record.Add(" ");//Sample note
            }
            if (options.IncludeAnalysisVersionNumber)
            {
                record.Add(" ");//Analysis version
            }
            // Each block starts with "Pos. n", numbered from 1, so the label sits above the
            // block's first column, which is Name when names are shown and Meth. (%) otherwise.
            for (int nr = 0; nr < nrPolymorphism; nr++)
            {
                record.Add("Pos. " + (nr + 1));
                if (options.IncludePositionNameColumns)
                {
                    record.Add(" ");//Name
                }
                
               
                
                if (options.IncludeQualityColumns)
                {
                    record.Add(" ");//Quality
                }
                if (options.IncludeOriginalQualityColumns)
                {
                    record.Add(" ");//Original Quality
                }
                if (options.IncludeWarningColumns)
                {
                    record.Add(" ");//Warnings
                }
            }
            // Result information about the whole well
            record.Add("");
            record.Add("");
            record.Add("");
            // The first header row is stored before record is replaced by a new list for the
            // second header row.
            valueTable.Add(record.ToArray());

            
            // End of the First header row (Variations)

            // The second header row(Observations)
            record = new List<string>();
            // The third column is headed "Sample ID" but is filled from the well's sample note.
            record.Add("Well");
            record.Add("Assay");
            record.Add("Sample ID");

            if (options.IncludeWellNoteColumn)
            {
                record.Add("Note");
            }
            if (options.IncludeAnalysisVersionNumber)
            {
                record.Add("Analysis Version");
            }
            // The column order here (Name, Meth. (%), Quality, Original Quality, Warnings) must
            // match the order in which each well's values are added below.
            for (int nr = 0; nr < nrPolymorphism; nr++)
            {                
               
                if (options.IncludePositionNameColumns)
                {
                    record.Add("Name");//Name
                }
                record.Add("Meth. (%)"); //Status
                
                
                if (options.IncludeQualityColumns)
                {
                    record.Add("Quality");//Quality
                }
                if (options.IncludeOriginalQualityColumns)
                {
                    record.Add("Original Quality");//Original Quality
                }
                if (options.IncludeWarningColumns)
                {
                    record.Add("Warnings");//Warnings
                }
                
            }
            // Seven whole-well columns follow all position blocks, in the same order as the values
            // added at the end of each well row.
            record.Add("Quality Edited");
            record.Add("Parameters Edited");
            record.Add("Number of included CpGs");
            record.Add("Mean");
            record.Add("Min");
            record.Add("Max");
            record.Add("Standard Deviation");
            valueTable.Add(record.ToArray());
            // End of The second header row(Observations)

            // The well information.
            foreach (int wellNr in wells)
            {
                // Retrieve the result from Controller.
                ICpGWellAnalysisResult cpGWellAnalysisResult =
                    controller.GetLatestAnalysisResult(wellNr) as ICpGWellAnalysisResult;

                // A well whose latest result is missing or is not a CpG result gets no row at all.
                if (cpGWellAnalysisResult != null)
                {
                    // use the definition of what was used for the analyses
                    ICpGWellAnalysisSetup analysisSetup =
                        cpGWellAnalysisResult.GetPolymorphismSetup()
                        as ICpGWellAnalysisSetup;

                    // If the result has no CpG setup, the row stays empty but is still added to
                    // the table.
                    record = new List<string>();
                    if (analysisSetup != null)
                    {
                        // Add the well Data itself for row
                        record.Add(controller.RunDocument.WellNrToWellName(wellNr)); // Name of the well
                        record.Add(controller.RunDocument.GetWellSetupName(wellNr));
                        record.Add(controller.RunDocument.GetWellInfoSampleNote(wellNr));
                        if (options.IncludeWellNoteColumn)
                        {
                            record.Add(controller.RunDocument.GetWellInfoNote(wellNr));
                        }
                        if (options.IncludeAnalysisVersionNumber)
                        {
                            // Joined as Major.Minor.Build, for example "1.0.5".
                            record.Add(cpGWellAnalysisResult.ApplicationMajorVersion.ToString()
                                + "." + cpGWellAnalysisResult.ApplicationMinorVersion
                                + "." + cpGWellAnalysisResult.ApplicationBuildVersion);
                        }
                        
                        // Only this well's own positions are filled; the loop after this one pads
                        // the rest up to nrPolymorphism.
                        int nrPolymorphismInDispensation =
                            cpGWellAnalysisResult.GetNrPolymorphismsInDispensation();
                        // Add the methylation value and off position blocking for each methylation.
                        for (int i = 0; i < nrPolymorphismInDispensation; i++)
                        {
                            if (options.IncludePositionNameColumns)
                            {
                                record.Add(analysisSetup.GetPolymorphismName(i));
                            }
                            // The result gives methylation as a fraction, which is shown as a
                            // percentage.
                            decimal? methylation = cpGWellAnalysisResult.GetPolymorphismMethylation(i);

                            if (methylation != null)
                            {
                                // Converted to double before rounding to two places; for example
                                // 0.4567 becomes 45.67. The en-US culture keeps '.' as the decimal
                                // separator whatever the machine's culture.
                                record.Add(Math.Round(
                                    (double)(methylation * 100), 2)
                                    .ToString(CultureInfo.GetCultureInfo("en-US")
                                        ));
                            }
                            else
                            {
                                record.Add("-");
                            }
                            if (options.IncludeQualityColumns)
                            {
                                // The quality value is turned into text by the inherited
                                // GetPolymorphismQuality helper.
                                record.Add(GetPolymorphismQuality(
                                    cpGWellAnalysisResult.GetPolymorphismQuality(i)));
                            }
                            if (options.IncludeOriginalQualityColumns)
                            {
                                record.Add(GetPolymorphismQuality(
                                    cpGWellAnalysisResult.GetOriginalQuality(i)));
                            }
                            IRegionWarning[] regionWarnings = 
                                cpGWellAnalysisResult.GetPolymorphismWarnings(i);

                            // The messages are joined with a space after each, so the text ends in
                            // a space, and an empty string stands for no warnings.
                            string warnings = "";
                            foreach (IRegionWarning regionWarning in regionWarnings)
                            {
                                warnings += regionWarning.Message + " ";
                            }
                            if (options.IncludeWarningColumns)
                            {
                                record.Add(warnings);
                            }

                        }
                        // Add empty cells for none-represented variations.
                        for (int i = nrPolymorphismInDispensation; i < nrPolymorphism; i++)
                        {
                            // A padding block has the same width as a filled block: one cell for
                            // the methylation value plus one cell for each enabled optional
                            // column.
                            record.Add(" ");
                            if (options.IncludePositionNameColumns)
                            {
                                record.Add(" ");
                            }
                            if (options.IncludeQualityColumns)
                            {
                                record.Add(" ");
                            }
                            if (options.IncludeOriginalQualityColumns)
                            {
                                record.Add(" ");
                            }
                            if (options.IncludeWarningColumns)
                            {
                                record.Add(" ");
                            }
                        }
                        // Add record for Quality edits
                        if (cpGWellAnalysisResult.IsEdited())
                        {
                            // This goes in the "Quality Edited" column.
                            record.Add("Yes");
                        }
                        else
                        {
                            record.Add("No");
                        }
                        // This goes in the "Parameters Edited" column and compares the well's
                        // current setup in the run document with the analysed one.
                        if ( Analysis.HasTheWellAnalysisSetupChanged(
                            controller.RunDocument, wellNr, false))
                        {
                            record.Add("Yes");
                        }
                        else
                        {
                            record.Add("No");
                        }

                       
                        // Add amount of CpG
                        int? amountOfCpG = cpGWellAnalysisResult
                            .GetNumberOfItemsInMethylation(Quality.Enabled);
                        
                        // A missing count is shown as "-", the same placeholder used for missing
                        // values in the other columns.
                        if (amountOfCpG != null)
                        {
                            record.Add(amountOfCpG.ToString());
                        }
                        else
                        {
                            record.Add("-");
                        }
                        decimal? value =
                            cpGWellAnalysisResult.GetMeanCpGMethylation(Quality.Enabled);
                        if (value != null)
                        {
                            // Rounding is done on the decimal, which rounds to even by default:
                            // 0.12345 times 100 is 12.345, which becomes 12.34.
                            record.Add((Math.Round(value.Value * 100, 2))
                                .ToString(CultureInfo.GetCultureInfo("en-US")
                                        ));
                        }
                        else
                        {
                            record.Add("-");
                        }
                        // Min and max are scaled to percent in the same way as the mean.
                        value = cpGWellAnalysisResult.GetMinValue(Quality.Enabled);
                        if (value != null)
                        {
                            record.Add((Math.Round(value.Value * 100, 2))
                                .ToString(CultureInfo.GetCultureInfo("en-US")
                                        ));
                        }
                        else
                        {
                            record.Add("-");
                        }
                        value = cpGWellAnalysisResult.GetMaxValue(Quality.Enabled);
                        if (value != null)
                        {
                            record.Add((Math.Round(value.Value * 100, 2))
                                .ToString(CultureInfo.GetCultureInfo("en-US")
                                        ));
                        }
                        else
                        {
                            record.Add("-");
                        }
                        value = cpGWellAnalysisResult.GetStdValue(Quality.Enabled);
                        if (value != null)
                        {
                            // The standard deviation is rounded to two places as returned, without
                            // the ×100 scaling used for mean, min and max.
                            record.Add((Math.Round(value.Value, 2))
                                .ToString(CultureInfo.GetCultureInfo("en-US")));
                        }
                        else
                        {
                            record.Add("-");
                        }

                    }
                    // Each well reaching this point adds exactly one row, which may be empty.
                    valueTable.Add(record.ToArray());
                }
            }
            if (valueTable.Count > 1)
            {
                // Renders the rows in the report's format into the builder.
                reportFormat.ToTable(sb, valueTable);
                return sb.ToString();
            }
            else
            {
                // The text comes from the project's resource file.
                sb.Append(Resources.NoAnalysisResultsAvailable);
                return sb.ToString();
            }
        }

        /// <summary>
        /// Returns wells to generate a report for.
        /// </summary>
        /// <returns>wells</returns>
        protected override int[] WellsToGenerateReportFor()
        {
            // The result holds well numbers in the order the report lists them.
            int[] wells;

            // With "selected wells" chosen, the report keeps only selected wells that also have an
            // analysis setup.
            if (reportForm.SelectedWells)
            {
                // Selection order is kept: with selected {3, 1, 7} and used {1, 3, 5}, the result
                // is {3, 1}. A number appearing twice in either array appears that many more times
                // in the result.
                List<int> wellsList = new List<int>();
                wells = GetSelectedWells();
                foreach (int well in wells)
                {
                    // GetUsedWells is called again for every selected well.
                    foreach (int wellWithAnalysis in GetUsedWells())
                    {
                        if (well == wellWithAnalysis)
                        {
                            wellsList.Add(well);
                        }
                    }
                }
                wells = wellsList.ToArray();
            }
            else
            {
                wells = GetUsedWells();
            }

            // Row-wise order is the default order of the arrays; otherwise PlateFormat reorders
            // the well numbers column by column.
            if (!resultsForm.Settings.SortedByRows)
            {
                wells = PlateFormat.ConvertToColumnSorted(wells);
            }
            return wells;
        }
    }
}
