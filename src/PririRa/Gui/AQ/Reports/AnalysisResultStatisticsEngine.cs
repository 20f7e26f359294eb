/*
 * Builds a statistics report of the analysis results for a run's wells, as one string assembled
 * from the markup pieces of a ReportFormat. GenerateReport reads the options from the
 * StatisticsReportForm, rejects a choice with no quality, and passes the wells to the outer
 * GenerateStatistics. That method keeps only wells with a latest result, writes a header, and
 * groups the wells by assay setup name and, unless only assay setup is chosen, also by sample
 * note. For each group, the middle overload checks that the wells share one setup; the table
 * overload then gathers allele frequencies per position through AddToCollection and summarises
 * them in CalculateStatistics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Exceptions;
using StatisticsReportForm = PririRa.Gui.Base.Reports.StatisticsReportForm;
using LocalizedUserMessages = PririRa.Gui.AQ.Properties.LocalizedUserMessages;
using PririRa.Gui.Base.Reports;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using AQAnalysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;

namespace PririRa.Gui.AQ.Reports
{
    public partial class AnalysisResultStatisticsEngine : ReportEngine
    {
        /// <summary>
        /// Options form whose AssaySetupOnly and quality flags are read when the report is
        /// generated; it is also handed to the base class as reportForm.
        /// </summary>
        StatisticsReportForm reportFormObj;
        /// <summary>
        /// Source of the run document, the well lists and the result checks used by every override
        /// below.
        /// </summary>
        AQAnalysisController controller;

        /// <summary>
        /// Sets the report name, the form's title and the run name from the controller, so the base
        /// class can show the form before any report is generated.
        /// </summary>
        public AnalysisResultStatisticsEngine(AQAnalysisController controller)
        {
            this.reportFormObj = new StatisticsReportForm();
            this.reportName = "Analysis Result Report";

            new StatisticsReportForm();
            // reportForm and reportFormObj refer to the same form, so the title set on the next
            // line is the one the user sees.
            this.reportForm = reportFormObj;

            this.reportForm.Text = this.reportName;
            
            this.controller = controller;
            this.runName = controller.Name;
        }

        /// <summary>
        /// Collects the user's options and the wells the base class chose, then delegates all text
        /// building to the outer GenerateStatistics.
        /// </summary>
        protected override string GenerateReport()
        {
            bool assaySetupOnly = this.reportFormObj.AssaySetupOnly;
            QualitiesToIncludeInReportFlag positionsToIncludeInReport = this.reportFormObj.QualitiesToincludeInReportFlag;
            ReportFormat reportFormat = this.format;

            // The base class decides between used and selected wells; the two overrides below
            // supply those lists.
            int[] wells = this.WellsToGenerateReportFor();
            IRun run = this.controller.RunDocument;

            // Stops with a user message when no quality box is ticked; otherwise every position
            // would be filtered out and the quality list in the header would have nothing to show.
            if (positionsToIncludeInReport == QualitiesToIncludeInReportFlag.NoQualityFlagsChosen)
            {
                throw new PyroSmartException(LocalizedUserMessages.Report_noQualitiesChosen);
            }

            string content = GenerateStatistics(run, wells, assaySetupOnly, positionsToIncludeInReport, reportFormat);
            return content;
        }

        /// <summary>
        /// Used wells are the active wells that have an analysis setup, as reported by the
        /// controller.
        /// </summary>
        protected override int[] GetUsedWells()
        {
            return this.controller.GetActiveWellsWithAnalysisSetup();
        }

        /// <summary>
        /// Selected wells are the cells selected in the controller's view, copied into an array.
        /// </summary>
        protected override int[] GetSelectedWells()
        {
            return this.controller.View.GetSelectedCells().ToArray();
        }

        /// <summary>
        /// Both result checks are passed straight to the controller.
        /// </summary>
        protected override Boolean HasTheRunAnyAnalysisResults()
        {
            return (this.controller as AQAnalysisController).HasAnalysisResults();
        }

        protected override Boolean HasTheSelectedWellsAnyAnalysisResults()
        {
            return (this.controller as AQAnalysisController).HasSelectedWellsAnalysisResults();
        }

        /// <summary>
        /// Writes the whole document. It starts with the header and notes, then adds one H1 section
        /// per assay setup name in sorted order. Inside each section it adds either one table, or
        /// one H2 subsection and table per sample note that occurs in that setup.
        /// </summary>
        private string GenerateStatistics(IRun run, int[] inWells, Boolean groupByOnlyAssaySetup, QualitiesToIncludeInReportFlag positionsToIncludeInReport, ReportFormat reportFormat)
        {
            // Only wells with a latest result are kept; the tables and notes below are built from
            // this filtered list.
            List<int> wellsTemp = new List<int>(0);
            foreach (int wellNr in inWells)
            {
                if (AQAnalysis.GetLatestResult(run, wellNr) != null)
                {
                    wellsTemp.Add(wellNr);
                }
            }

            int[] wells = wellsTemp.ToArray();

            // Distinct setup names in first-seen order; they are sorted after the sample notes are
            // collected, so sections appear alphabetically.
            List<string> wellGroupTagsTemp = new List<string>(10);

            string wellGroupTag = String.Empty;
            foreach (int wellNr in wells)
            {
                wellGroupTag = run.GetWellSetupName(wellNr);
                if (!wellGroupTagsTemp.Contains(wellGroupTag))
                {
                    wellGroupTagsTemp.Add(wellGroupTag);
                }
            }

            // Distinct sample notes, kept in the order they are first met and not sorted, so
            // subsections follow well order.
            List<string> sampleInformations = new List<string>(50);

            string sampleInformation;
            foreach (int wellNr in wells)
            {
                sampleInformation = run.GetWellInfoSampleNote(wellNr);
                if (!sampleInformations.Contains(sampleInformation))
                {
                    sampleInformations.Add(sampleInformation);
                }
            }
            wellGroupTagsTemp.Sort();

            string content = String.Empty;

            content += reportFormat.Doc_start;
            content += reportFormat.H1_start_left;
            content += "Run name: " + run.Name;
            content += reportFormat.H1_end;

            // The notes section opens a bold, font-0 block that is closed after the quality list.
            content += reportFormat.B_start + reportFormat.Font_0;
            string wellsThatHaveChangedAssaySetup = "";
            // Lists the wells whose analysis setup has changed, as comma-separated well names, for
            // example "A1, B3, ".
            foreach (int wellNr in wells)
            {
                if (AQAnalysis.HasTheWellAnalysisSetupChanged(run, wellNr, false))
                {
                    wellsThatHaveChangedAssaySetup += PlateFormat.WellName(controller.RunDocument.PlateFormat, wellNr) + ", ";
                }
            }
            if (wellsThatHaveChangedAssaySetup != "")
            {
                // Drops the trailing ", ". A single well leaves no comma, so the message stays
                // singular; "A1, B3" gets an "s" appended.
                wellsThatHaveChangedAssaySetup = wellsThatHaveChangedAssaySetup.Remove(wellsThatHaveChangedAssaySetup.Length - 2);
                string message = PririRa.Gui.Base.Properties.Resources.AssayParametersEditedInWells;
                if (wellsThatHaveChangedAssaySetup.Contains(","))
                {
                    message += "s";
                }

                content += message + ": " + wellsThatHaveChangedAssaySetup + ".";
                content += reportFormat.NewLine;
            }

            string wellsThatHaveBeenEdited = "";
            IAQWellAnalysisResult analysisResult;
            // Lists the wells whose latest result was edited, using the same comma-joining as
            // above but without pluralising.
            foreach (int wellNr in wells)
            {
                analysisResult = (AQAnalysis.GetLatestResult(run, wellNr));
                if (analysisResult != null)
                {
                    if (analysisResult.IsEdited())
                    {
                        wellsThatHaveBeenEdited += PlateFormat.WellName(controller.RunDocument.PlateFormat, wellNr) + ", ";
                    }
                }
            }
            if (wellsThatHaveBeenEdited != "")
            {
                wellsThatHaveBeenEdited = wellsThatHaveBeenEdited.Remove(wellsThatHaveBeenEdited.Length - 2);

                string message = PririRa.Gui.Base.Properties.LocalizedUserMessages.QualityEdited;

                content += message + ": " + wellsThatHaveBeenEdited;
                content += reportFormat.NewLine;
            }

            // Reads the flag from the form again; it holds the same value that was passed in as
            // groupByOnlyAssaySetup.
            if (this.reportFormObj.AssaySetupOnly)
            {
                content += "This report contains the Assay Setup.";
            }
            else
            {
                content += "This report contains the Statistics from all the Analysis Result for the chosen Wells, " +
                    "grouped by Run and Assay Setup and/or Sample Information.";
            }

            content += reportFormat.Br;
            content += "The qualities included in the analysis results are: ";
            // Each chosen quality adds its name followed by ", ", for example "Good, Fail, ".
            if ((this.reportFormObj.QualitiesToincludeInReportFlag & QualitiesToIncludeInReportFlag.IncludeGoodQuality) == QualitiesToIncludeInReportFlag.IncludeGoodQuality)
            {
                content += "Good, ";
            }
            if ((this.reportFormObj.QualitiesToincludeInReportFlag & QualitiesToIncludeInReportFlag.IncludeWarnQuality) == QualitiesToIncludeInReportFlag.IncludeWarnQuality)
            {
                content += "Warning, ";
            }
            if ((this.reportFormObj.QualitiesToincludeInReportFlag & QualitiesToIncludeInReportFlag.IncludeFailQuality) == QualitiesToIncludeInReportFlag.IncludeFailQuality)
            {
                content += "Fail, ";
            }
            // Cuts from the last ", " to the end, turning "Good, Fail, " into "Good, Fail".
            // GenerateReport ensures at least one quality is set, so a ", " is present.
            content = content.Remove(content.LastIndexOf(", "));
            content += reportFormat.NewLine;

            content += reportFormat.P_end + reportFormat.Font_end + reportFormat.B_end;

            // wellsTemp is empty when none of the requested wells has a result; the document then
            // holds only the header and this message.
            if (wellsTemp.Count == 0)
            {
                content += reportFormat.H3_start;
                content += "No analysis result were found.";
                content += reportFormat.NewLine;
                content += reportFormat.H3_end;
            }
            else
            {
                int loop = 0;
                List<int> wellsWithSameTag;
                foreach (string groupTag in wellGroupTagsTemp)
                {
                    // Every tag came from a well in wells, so each group holds at least one well.
                    wellsWithSameTag = new List<int>();
                    foreach (int wellNr in wells)
                    {
                        if (run.GetWellSetupName(wellNr) == groupTag)
                        {
                            wellsWithSameTag.Add(wellNr);
                        }
                    }

                    // loop counts sections so that a line break separates each section from the
                    // one before it, but none precedes the first.
                    if (loop != 0)
                    {
                        content += reportFormat.NewLine;
                    }
                    loop++;
                    content += reportFormat.H1_start_left;
                    content += "Assay Setup Name: " + groupTag;
                    content += reportFormat.NewLine;
                    content += reportFormat.H1_end;

                    if (!groupByOnlyAssaySetup)
                    {
                        // A sample note that no well of this setup carries produces no subsection.
                        foreach (string sampleInformationTemp in sampleInformations)
                        {
                            List<int> wellsWithSameSampleInfo = new List<int>();
                            foreach (int wellNr in wellsWithSameTag)
                            {
                                if (run.GetWellInfoSampleNote(wellNr) == sampleInformationTemp)
                                {
                                    wellsWithSameSampleInfo.Add(wellNr);
                                }
                            }

                            if (wellsWithSameSampleInfo.Count > 0)
                            {
                                content += reportFormat.H2_start;
                                content += "Sample Information: " + sampleInformationTemp;
                                content += reportFormat.H2_end;

                                // Each call gets a non-empty, setup-consistent group; the returned
                                // table or error line is appended directly.
                                content += GenerateStatistics(run, wellsWithSameSampleInfo.ToArray(), positionsToIncludeInReport, reportFormat);
                            }
                        }
                    }
                    else
                    {
                        content += GenerateStatistics(run, wellsWithSameTag.ToArray(), positionsToIncludeInReport, reportFormat);
                    }
                }
            }
            content += reportFormat.Doc_end;

            return content;
        }

        /// <summary>
        /// Turns a group of wells into results and checks that they all share one SNP setup before
        /// the table is built. On the first mismatch it returns a single "Error:" line instead of a
        /// table. Callers pass only non-empty arrays of wells that have results; the dictionary
        /// lookup below relies on that.
        /// </summary>
        private string GenerateStatistics(IRun run, int[] wells, QualitiesToIncludeInReportFlag positionsToIncludeInReport, ReportFormat reportFormat)
        {
            Dictionary<int, IAQWellAnalysisResult> wellsAndResults = new Dictionary<int, IAQWellAnalysisResult>();

            foreach (int wellNr in wells)
            {
                IAQWellAnalysisResult result = AQAnalysis.GetLatestResult(run, wellNr);
                if (result != null)
                {
                    wellsAndResults.Add(wellNr, result);
                }
            }

            // Check that all analysis results has the same setup.
            Dictionary<int, IAQWellAnalysisSetup> wellsAndSetups = new Dictionary<int, IAQWellAnalysisSetup>();

            string nameAs;
            string nameAsTemp = String.Empty;
            string[] polymorphismNames = new string[0];
            int sizePolymorphismNames = -1;
            foreach (int wellNr in wells)
            {
                // The indexer here relies on the caller having kept only wells that returned a
                // result.
                IAQWellAnalysisSetup setup = wellsAndResults[wellNr].GetPolymorphismSetup() as IAQWellAnalysisSetup;
                if (setup == null)
                {
                    return "Error:".PadRight(24) + "Assay Setup is missing (" + reportFormat.NewLine;
                }

                // An empty or missing value is rejected just below as not being an SNP. Because of
                // that check, nameAsTemp is empty only before the first well is processed.
                nameAs = setup.GetS2A();
                if (String.IsNullOrEmpty(nameAs))
                {
                    return "Error:".PadRight(24) + "Not an SNP (" + reportFormat.NewLine;
                }
                if (String.IsNullOrEmpty(nameAsTemp)) // Only the first round.
                {
                    nameAsTemp = nameAs;
                }

                if (nameAsTemp != nameAs)
                {
                    return "Error:".PadRight(24) + "The Analysis results has different Assay Setup Names. (" + reportFormat.NewLine;
                }

                // Collects this well's polymorphism names in dispensation order so they can be
                // compared position by position.
                int nrPolyms = setup.GetNrPolymorphismsInDispensation();
                string[] polymorphismNamesTemp = new string[nrPolyms];
                for (int i = 0; i < nrPolyms; i++)
                {
                    polymorphismNamesTemp[i] = setup.GetPolymorphismName(i);
                }

                // -1 marks that no well has been processed yet; the first well fixes the expected
                // count and names.
                if (sizePolymorphismNames == -1) // Only the first round.
                {
                    sizePolymorphismNames = nrPolyms;
                    polymorphismNames = polymorphismNamesTemp;
                }

                if (nrPolyms != sizePolymorphismNames)
                {
                    return "Error:".PadRight(24) + "The Analysis results has different number of polymorphism in Assay Setup (" + reportFormat.NewLine;
                }

                // Names are compared by index, so the same names in a different order count as a
                // mismatch, for example position 2 differing reports "polymorphism Name 2".
                for (int i = 0; i < sizePolymorphismNames; i++)
                {
                    if (polymorphismNamesTemp[i] != polymorphismNames[i])
                    {
                        return "Error:".PadRight(24) + "The Analysis results has different value on polymorphism Name " + (i + 1) + " (" + reportFormat.NewLine;
                    }
                }

                wellsAndSetups.Add(wellNr, setup);
            }

            // sizePolymorphismNames now equals the shared position count and becomes the number of
            // table rows.
            string content = GenerateStatistics(run, wellsAndResults, positionsToIncludeInReport, sizePolymorphismNames, reportFormat);
            return content;
        }

        /// <summary>
        /// One table over the wells of one assay setup: per position the number of values, mean,
        /// standard deviation, minimum and maximum (with their wells) of the first allele's
        /// frequency in percent, counting only positions of the chosen qualities.
        /// </summary>
        private string GenerateStatistics(IRun run, Dictionary<int, IAQWellAnalysisResult> wellsAndResults, QualitiesToIncludeInReportFlag positionsToIncludeInReport, int nrSites, ReportFormat reportFormat)
        {
            // wells[i] and values[i] are parallel lists for position i: entry k of each belongs to
            // the same well.
            List<List<int>> wells = new List<List<int>>();
            List<List<decimal>> values = new List<List<decimal>>();
            for (int i = 0; i < nrSites; i++)
            {
                wells.Add(new List<int>());
                values.Add(new List<decimal>());
            }

            foreach (KeyValuePair<int, IAQWellAnalysisResult> wellAndResult in wellsAndResults)
            {
                for (int i = 0; i < nrSites; i++)
                {
                    string[] alleles = wellAndResult.Value.GetPolymorphismAlleles(i);
                    // The frequency of the first listed allele is scaled to percent, so 0.4
                    // becomes 40. A position with no alleles gives null, which AddToCollection
                    // ignores.
                    decimal? frequency = alleles.Length > 0 ? wellAndResult.Value.GetAlleleFrequency(i, alleles[0]) * 100 : null;
                    AddToCollection(frequency, wells, values, positionsToIncludeInReport, wellAndResult.Value.GetPolymorphismQuality(i), i, wellAndResult.Key);
                }
            }

            int[] nrValues = new int[nrSites];
            decimal[] max = new decimal[nrSites], min = new decimal[nrSites], mean = new decimal[nrSites], stdDev = new decimal[nrSites];
            int[] maxWell = new int[nrSites], minWell = new int[nrSites];
            CalculateStatistics(nrSites, wells, ref nrValues, values, ref max, ref min, ref maxWell, ref minWell, ref mean, ref stdDev);

            List<string[]> rows = new List<string[]>();
            rows.Add(new[] { "Position", "N", "Mean", "Std dev", "Min", "Min well", "Max", "Max well" });
            // Positions are shown 1-based. A position with no kept values gets N = 0 and empty
            // cells, because its statistics were never computed.
            for (int i = 0; i < nrSites; i++)
            {
                if (nrValues[i] == 0)
                {
                    rows.Add(new[] { (i + 1).ToString(), "0", "", "", "", "", "", "" });
                    continue;
                }
                // Values are rounded to two decimals, and the min and max well numbers are shown
                // as well names.
                rows.Add(new[] { (i + 1).ToString(), nrValues[i].ToString(), Math.Round(mean[i], 2).ToString(), Math.Round(stdDev[i], 2).ToString(),
                                 Math.Round(min[i], 2).ToString(), run.WellNrToWellName(minWell[i]), Math.Round(max[i], 2).ToString(), run.WellNrToWellName(maxWell[i]) });
            }

            System.Text.StringBuilder report = new System.Text.StringBuilder();
            reportFormat.ToTable(report, rows);
            return report.ToString();
        }

        /// <summary>
        /// Fills the per-position arrays in place from the parallel lists. For n values it gives
        /// the mean, the sample standard deviation over n − 1, and the minimum and maximum with the
        /// first well that reached each. Example: 40, 50 and 60 give mean 50; squared deviations
        /// 100 + 0 + 100 = 200, divided by 2 gives 100, whose root is 10. A single value gives that
        /// value as mean and 0 as deviation.
        /// </summary>
        private static void CalculateStatistics(int nrSites, List<List<int>> wells, ref int[] nrValues, List<List<decimal>> values, ref decimal[] max, ref decimal[] min, ref int[] maxWell, ref int[] minWell, ref decimal[] mean, ref decimal[] stdDev)
        {
            // Both lists are empty only when nrSites is 0, in which case there is nothing to fill.
            if (wells.Count == 0 || values.Count == 0) // This is for the cases when nothing has been added.
            {
                return;
            }

            for (int siteNr = 0; siteNr < nrSites; siteNr++)
            {
                // The caller passes freshly allocated arrays, so every mean starts at 0 and this
                // loop sets each maxWell to -1 before any values are used.
                if (mean[siteNr] != 0) // This is checked in case of no values were found, only then the mean = 0. 
                {
                    return;
                }
                maxWell[siteNr] = -1;
            }

            for (int i = 0; i < nrSites; i++)
            {
                if (i < values.Count)
                {
                    // nrValues starts at 0, so this equals the number of kept values for the
                    // position.
                    nrValues[i] = Math.Max(values[i].Count, nrValues[i]);
                    if (values[i].Count != 0)
                    {
                        // The first value seeds min and max. Later comparisons are strict, so on a
                        // tie the earlier well in list order is kept.
                        max[i] = values[i][0];
                        min[i] = values[i][0];
                        minWell[i] = wells[i][0];
                        maxWell[i] = wells[i][0];

                        stdDev[i] = 0;

                        if (nrValues[i] == 1)
                        {
                            mean[i] = values[i][0];
                        }
                        else
                        {
                            // The sum starts from the zero-initialised mean and includes the first
                            // value, so after the division mean holds the plain average.
                            for (int j = 0; j < nrValues[i]; j++)
                            {

                                if (values[i].Count > j)
                                {
                                    mean[i] = mean[i] + values[i][j];
                                    if (values[i][j] < min[i])
                                    {
                                        min[i] = values[i][j];
                                        minWell[i] = wells[i][j];
                                    }

                                    if (values[i][j] > max[i])
                                    {
                                        max[i] = values[i][j];
                                        maxWell[i] = wells[i][j];
                                    }
                                }
                            }

                            mean[i] = mean[i] / nrValues[i];

                            for (int j = 0; j < nrValues[i]; j++)
                            {
                                if (values[i].Count > j)
                                {
                                    decimal value = (values[i][j] - mean[i]);
                                    stdDev[i] = stdDev[i] + value * value;
                                }
                            }

                            // Divides by n − 1, the sample variance; n is at least 2 in this
                            // branch, so the divisor is never zero.
                            stdDev[i] = stdDev[i] / (nrValues[i] - 1);
                            // The variance goes through double for Math.Pow with exponent 0.5 and
                            // back to decimal, so the deviation carries double precision.
                            stdDev[i] = (decimal)Math.Pow(Convert.ToDouble(stdDev[i]), 0.5); // To calcualte the square root.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one well and value to position i only when the value exists, the position has
        /// lists, and the chosen flags include the position's quality. Quality values other than
        /// GOOD, WARNING and FAIL match no case and are not added.
        /// </summary>
        private void AddToCollection(decimal? value, List<List<int>> wells, List<List<decimal>> values, QualitiesToIncludeInReportFlag positionsToIncludeInReport, Quality quality, int i, int wellNr)
        {
            if (value == null || wells.Count <= i || values.Count <= i)
            {
                return;
            }

            switch (quality)
            {
                case Quality.GOOD:
                    if ((positionsToIncludeInReport & QualitiesToIncludeInReportFlag.IncludeGoodQuality) == QualitiesToIncludeInReportFlag.IncludeGoodQuality)
                    {
                        wells[i].Add(wellNr);
                        values[i].Add((decimal)value);
                    }
                    break;
                case Quality.WARNING:
                    if ((positionsToIncludeInReport & QualitiesToIncludeInReportFlag.IncludeWarnQuality) == QualitiesToIncludeInReportFlag.IncludeWarnQuality)
                    {
                        wells[i].Add(wellNr);
                        values[i].Add((decimal)value);
                    }
                    break;
                case Quality.FAIL:
                    if ((positionsToIncludeInReport & QualitiesToIncludeInReportFlag.IncludeFailQuality) == QualitiesToIncludeInReportFlag.IncludeFailQuality)
                    {
                        wells[i].Add(wellNr);
                        values[i].Add((decimal)value);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gives the same flag test as AddToCollection as a yes or no answer: true only for GOOD,
        /// WARNING or FAIL with the matching flag set, false for any other quality.
        /// </summary>
        private Boolean CheckQuality(QualitiesToIncludeInReportFlag positionsToIncludeInReport, Quality quality)
        {
            Boolean result = false;
            switch (quality)
            {
                case Quality.GOOD:
                    if ((positionsToIncludeInReport & QualitiesToIncludeInReportFlag.IncludeGoodQuality) == QualitiesToIncludeInReportFlag.IncludeGoodQuality)
                    {
                        result = true;
                    }
                    break;
                case Quality.WARNING:
                    if ((positionsToIncludeInReport & QualitiesToIncludeInReportFlag.IncludeWarnQuality) == QualitiesToIncludeInReportFlag.IncludeWarnQuality)
                    {
                        result = true;
                    }
                    break;
                case Quality.FAIL:
                    if ((positionsToIncludeInReport & QualitiesToIncludeInReportFlag.IncludeFailQuality) == QualitiesToIncludeInReportFlag.IncludeFailQuality)
                    {
                        result = true;
                    }
                    break;
            }
            return result;
        }
    }
}
