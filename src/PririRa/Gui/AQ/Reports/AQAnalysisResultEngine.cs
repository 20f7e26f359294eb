/*
 * Builds a text report of AQ analysis results as a table with a header row followed by one row per
 * polymorphism of each reported well. WellsToGenerateReportFor picks the wells. GenerateReport
 * writes the heading and calls GenerateAnalysisResultReport, which decides the optional columns
 * from the form's ITextReportOptions and from an indel scan of the same wells, then fills the rows
 * and hands them to ReportFormat.ToTable. Indel frequency cells go through AddIndelColumnsToTable,
 * which wraps allele patterns in PatternRecord arrays for AddIndelColumnToTable. Each row's cells
 * must be appended in the same order as the header columns, so every optional column is guarded by
 * the same option in both places.
 */
using System;
using PririRa.Gui.Base.Reports;
using System.Collections.Generic;
using System.Text;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis.AQ.AQ_1_0;
using System.Windows.Forms;

namespace PririRa.Gui.AQ.Reports
{
    using Analysis = PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis;
	/// <summary>
	/// Report engine for an AQ run, backed by an AQAnalysisController that supplies wells, results
	/// and the run document.
	/// </summary>
	public class AQAnalysisResultEngine : ReportEngine
	{
        /// <summary>
        /// Pairs a list of allele pattern strings with one polymorphism index, so a lookup by index
        /// can tell whether this record applies.
        /// </summary>
        public class PatternRecord
        {
            /// <summary>
            /// Private copy of the patterns passed to the constructor, so later changes to the
            /// caller's array do not affect it.
            /// </summary>
            private string[] patterns;
            /// <summary>
            /// Index of the polymorphism these patterns belong to; NumberOfPatterns compares
            /// against it.
            /// </summary>
            private int polymorphismNumber; 
    
            public PatternRecord(string[] stringPatterns, int number)
            {
                polymorphismNumber = number;
                patterns = new string[stringPatterns.Length];
                for (int i = 0; i < stringPatterns.Length; i++)
                {
                    patterns[i] = stringPatterns[i]; 
                }
            }

            public PatternRecord()
            { 

            }

            /// <summary>
            /// Returns the pattern count only for the matching polymorphism index and 0 for any
            /// other. For example, a record built for index 3 with two patterns gives 2 for
            /// NumberOfPatterns(3) and 0 for NumberOfPatterns(4).
            /// </summary>
            public int NumberOfPatterns(int PolyNumber)
            {
                if (PolyNumber == polymorphismNumber)
                {
                    return patterns.Length;
                }
                else
                {
                    return 0;
                }
                
            }

            /// <summary>
            /// Indexes past the end yield an empty string instead of throwing.
            /// </summary>
            public string GetPatternString(int patternNum)
            {
                if (patternNum < patterns.Length)
                {
                    return patterns[patternNum];
                }
                else
                {
                    return String.Empty;
                }
            }

            
        }
		#region ReportEngine implementation

        /// <summary>
        /// Hides the base class field of the same name; the constructor assigns the same form
        /// instance to both.
        /// </summary>
        TextReportForm reportForm;
        AQAnalysisController aQAnalysisController;

        public AQAnalysisResultEngine(AQAnalysisController controller)
		{
            // The form is created first because its title and the base reference are set from it
            // below.
            reportForm = new TextReportForm();
            reportName = PririRa.Gui.AQ.Properties.Resources.AQAnalysisResultReport;
            runName = controller.Name; 
            reportForm.Text = reportName;
			base.reportForm = reportForm;
            aQAnalysisController = controller;
        }

		protected override int[] GetUsedWells()
		{
            // Wells that are active and have an analysis setup; WellsToGenerateReportFor
            // intersects the selection with this set.
            return this.aQAnalysisController.GetActiveWellsWithAnalysisSetup();
		}

		protected override int[] GetSelectedWells()
		{
            // Cells currently selected in the controller's view, copied into an array.
            return this.aQAnalysisController.View.GetSelectedCells().ToArray();
		}

		protected override bool HasTheRunAnyAnalysisResults()
		{
			return aQAnalysisController.HasAnalysisResults();
		}

		protected override bool HasTheSelectedWellsAnyAnalysisResults()
		{
			return aQAnalysisController.HasSelectedWellsAnalysisResults();
		}

        /// <summary>
        /// The heading is always returned; if building the table throws, the error message follows
        /// the heading.
        /// </summary>
        protected override string GenerateReport()
        {
            ReportFormat reportFormat = format;
            PririRa.BusinessLayer.Preferences.ITextReportOptions options = (PririRa.BusinessLayer.Preferences.ITextReportOptions)reportForm.Settings;

            // The heading is built before the try block so it is present even when the table
            // fails.
            string report = reportFormat.H1_start + reportName + " " + runName + aQAnalysisController.Name + reportFormat.H1_end + reportFormat.NewLine;

            try
            {
                
               
                // Any exception from well selection or table building, including a null frequency
                // value in GenerateAnalysisResultReport, lands in the catch below.
                int[] wells = WellsToGenerateReportFor();
                report += GenerateAnalysisResultReport(wells, reportFormat, options);
                
                
            }
            catch (Exception ex)
            {
                report += "The report could not be generated: " + ex.Message + reportFormat.NewLine;
            }

            return report;
        }

        /// <summary>
        /// Builds the header row first and then one row per polymorphism, in region order, for each
        /// well that has a latest result. Wells without a result add no rows.
        /// </summary>
        private string GenerateAnalysisResultReport(int[] wells, ReportFormat reportFormat, PririRa.BusinessLayer.Preferences.ITextReportOptions options)
        {
            bool containsIndels = false;
            bool notOnlyIndels = true;
            StringBuilder rpt = new StringBuilder();
            List<String[]> rows = new List<String[]>();
            List<string> columns = new List<string>();
            // The first three columns map to the three well cells added per row: well name, setup
            // name and sample note.
            columns.Add(PririRa.Gui.AQ.Properties.Resources.Well);
            columns.Add(PririRa.Gui.AQ.Properties.Resources.WellName);
            columns.Add(PririRa.Gui.AQ.Properties.Resources.WellNote);

            if (options.IncludeWellNoteColumn)
            {
                columns.Add(PririRa.Gui.AQ.Properties.Resources.AnalysisWellNote);
            }


            if (options.IncludeAnalysisVersionNumber)
            {
                columns.Add(PririRa.Gui.AQ.Properties.Resources.AQVersion);
            }
            columns.Add(PririRa.Gui.AQ.Properties.Resources.Position);
            if (options.IncludePositionNameColumns)
            { 
                columns.Add(PririRa.Gui.AQ.Properties.Resources.PositionName);
            }
            columns.Add(PririRa.Gui.AQ.Properties.Resources.SNPPattern);

            if (options.IncludeQualityColumns)
            {
                columns.Add(PririRa.Gui.AQ.Properties.Resources.PositionQuality);
            }

            if (options.IncludeOriginalQualityColumns)
            {
                columns.Add(PririRa.Gui.AQ.Properties.Resources.OriginalPositionQuality);
            }

            if (options.IncludeWarningColumns)
            {
                columns.Add(PririRa.Gui.AQ.Properties.Resources.PolymorphismReport);
            }

            columns.Add(PririRa.Gui.AQ.Properties.Resources.IsEdited);
            columns.Add(PririRa.Gui.AQ.Properties.Resources.PositionSettingsChanged);

            // The allele frequency columns are left out only when every polymorphism in the
            // reported wells is an indel. With no results at all, ExistsOnlyIndels returns true,
            // so these columns are omitted.
            notOnlyIndels = !ExistsOnlyIndels(wells);

            if (notOnlyIndels)
            {
                columns.Add(PririRa.Gui.AQ.Properties.Resources.Allele1Freq);
                columns.Add(PririRa.Gui.AQ.Properties.Resources.Allele2Freq);
                columns.Add(PririRa.Gui.AQ.Properties.Resources.Allele3Freq);
                columns.Add(PririRa.Gui.AQ.Properties.Resources.Allele4Freq);
            }

            // The two indel columns appear if at least one polymorphism in any reported well is an
            // indel.
            containsIndels = ExistsIndels(wells);

            if (containsIndels)
            {
                columns.Add(PririRa.Gui.AQ.Properties.Resources.IndelPattern);
                columns.Add(PririRa.Gui.AQ.Properties.Resources.IndelFreqPattern);
            }

            // The header row is rows[0]; the later rows.Count check relies on this.
            rows.Add(columns.ToArray());

            foreach (int wellNr in wells)
            {
                var result = aQAnalysisController.GetLatestAnalysisResult(wellNr) as IAQWellAnalysisResult;
                if (result != null)
                {
                    // May be null; the position name and pattern cells, as well as the frequency
                    // cells, are added only when the setup is available.
                    var polyAnalysisSetup = result.GetPolymorphismSetup() as IAQWellAnalysisSetup;

                    // Per-well cells, built once and prepended to every polymorphism row of this
                    // well.
                    var wellInfo = new List<string>();
                    wellInfo.Add(aQAnalysisController.RunDocument.WellNrToWellName(wellNr));
                    wellInfo.Add(aQAnalysisController.RunDocument.GetWellSetupName(wellNr));
                    wellInfo.Add(aQAnalysisController.RunDocument.GetWellInfoSampleNote(wellNr));

                    if (options.IncludeWellNoteColumn)
                    {
                        wellInfo.Add(aQAnalysisController.RunDocument.GetWellInfoNote(wellNr));
                    }

                    if (options.IncludeAnalysisVersionNumber)
                    {
                        wellInfo.Add(result.ApplicationMajorVersion + "." + result.ApplicationMinorVersion + "." + result.ApplicationBuildVersion);
                    }

                    for (int nrRegions = result.GetNrRegions(), regionIndex = 0; regionIndex < nrRegions; ++regionIndex)
                    {
                        foreach (int polyNumber in result.GetIndexesForPolymorphismsInRegion(regionIndex))
                        {
                            var polymorphismInfo = new List<string>();
                            // Positions are shown 1-based, so polymorphism index 0 prints as 1.
                            polymorphismInfo.Add((polyNumber + 1).ToString());

                            if (polyAnalysisSetup != null)
                            {
                                if (options.IncludePositionNameColumns)
                                {
                                    polymorphismInfo.Add(polyAnalysisSetup.GetPolymorphismName(polyNumber));
                                }

                                // Indel patterns are shown as given; other patterns are converted
                                // to an IUPAC code, with the raw pattern as fallback if the
                                // conversion throws.
                                string seq = polyAnalysisSetup.GetPolymorphismPattern(polyNumber);
                                PolymorphismType type = polyAnalysisSetup.GetPolymorphismType(polyNumber);
                                try
                                {
                                    if (type == PolymorphismType.Indel)
                                    {
                                        polymorphismInfo.Add(seq);
                                    }
                                    else
                                    {
                                        polymorphismInfo.Add(IUPACCodes.ToIUPAC(seq).ToString());
                                    }

                                }
                                catch (Exception)
                                {
                                    // Should not happen - but leave as is not that important
                                    polymorphismInfo.Add(seq);
                                }


                            }

                            // The final quality decides below whether the original quality and the
                            // frequency cells carry values or NA.
                            Quality final = result.GetPolymorphismQuality(polyNumber);
                            if (options.IncludeQualityColumns)
                            {
                                polymorphismInfo.Add(GetPolymorphismQuality(final));
                            }

                            // For these three qualities the original quality is shown; for any
                            // other quality the column gets NA when it is enabled.
                            if (final == Quality.Failed || final == Quality.Acceptable || final == Quality.Excellent)
                            {
                                // If these we only have a log quality
                                if (options.IncludeOriginalQualityColumns)
                                {
                                    polymorphismInfo.Add(GetPolymorphismQuality(result.GetOriginalQuality(polyNumber)));
                                }
                            }
                            else if (options.IncludeOriginalQualityColumns)
                            {
                                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                            }

                            // Each warning message is followed by a newline. The text is built
                            // even when the warning column is off, but only added when it is on.
                            string polyWarning = string.Empty;
                            PririRa.Interfaces.IRegionWarning[] warnings = result.GetAllQuantificationWarnings(polyNumber);
                            foreach (var warning in warnings)
                            {
                                polyWarning += warning.Message + "\n";
                            }

                            if (options.IncludeWarningColumns)
                            {
                                polymorphismInfo.Add(polyWarning);
                            }

                            if (result.IsEdited(polyNumber))
                            {
                                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.yes);
                            }
                            else
                            {
                                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.no);
                            }

                            // Evaluated per polymorphism, but it depends only on the well, so
                            // every row of one well gets the same value.
                            if (Analysis.HasTheWellAnalysisSetupChanged(aQAnalysisController.RunDocument, wellNr, false))
                            {
                                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.yes);
                            }
                            else
                            {
                                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.no);
                            }

                            // NOTE:
                            // Do not print frequency results if this is not a valid assay or hte
                            // analysis failed. Be aware that this might give a empty string, but that
                            // is ok as we at least then print the quality 

                            if (final == Quality.Failed || final == Quality.Acceptable || final == Quality.Excellent)
                            {
                                // Without a setup no frequency cells are added for this row.
                                if (polyAnalysisSetup != null)
                                {
                                    if (notOnlyIndels)
                                    {
                                        // Order the alleles first..
                                        List<string> alleles = new List<string>();
                                        // Sorting here does not change the output order, which
                                        // follows the fixed A, C, T, G list below.
                                        alleles.AddRange(polyAnalysisSetup.GetPolymorphismAlleles(polyNumber));
                                        alleles.Sort();

                                        List<string> alleleNames = new List<string>();
                                        // The fixed order maps each base onto one of the four
                                        // allele columns: A, C, T, G to Allele1 through Allele4. A
                                        // base absent from this polymorphism's alleles gets NA.
                                        alleleNames.AddRange(new string[] { "A", "C", "T", "G" });
                                        // ..to be sure that they are showned
                                        foreach (string name in alleleNames)
                                        {
                                            if (alleles.Contains(name))
                                            {
                                                if (result.GetPolymorphismType(polyNumber) != PolymorphismType.Indel)
                                                {
                                                    // The fraction is scaled to percent and rounded to
                                                    // two decimals away from zero, formatted with en-US
                                                    // so the decimal separator is a point. For example,
                                                    // 0.123456 becomes 12.3456 and then 12.35. A null
                                                    // frequency makes .Value throw, which aborts the
                                                    // whole table.
                                                    polymorphismInfo.Add(Math.Round((result.GetAlleleFrequency(polyNumber, name) * 100).Value, 2, MidpointRounding.AwayFromZero).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                                                }
                                                else
                                                {
                                                    polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                                }
                                            }
                                            else
                                            {
                                                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                            }
                                        }
                                    }
                                    // Adds the two indel cells: frequencies for an indel
                                    // polymorphism, or two NA cells for any other type.
                                    if (containsIndels)
                                    {
                                        AddIndelColumnsToTable(result, ref polymorphismInfo, polyNumber);
                                    }
                                }
                            }
                            else
                            {
                                // The run failed - but we need the to have the same nr of columns
                                // The failed branch adds four NA cells when the allele columns
                                // exist, one per allele column, and two more when the indel
                                // columns exist.
                                if (notOnlyIndels)
                                {
                                    polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                    polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                    polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                    polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                }
                                if (containsIndels)
                                {
                                    polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                    polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                                }
                            }

                            var totalInfo = new List<string>();
                            totalInfo.AddRange(wellInfo);
                            totalInfo.AddRange(polymorphismInfo);

                            rows.Add(totalInfo.ToArray());
                        }
                    }
                }
            }
            // Only the header row present means no well produced a polymorphism row.
            if (rows.Count <= 1)
            {
                rpt.Append(PririRa.Gui.AQ.Properties.Resources.NoAnalysisResultsAvailable);
                return rpt.ToString();
            }
            reportFormat.ToTable(rpt, rows);
            return rpt.ToString();

        }

        /// <summary>
        /// Returns true at the first indel found in the latest result of any listed well. It walks
        /// GetNrPolymorphismsInDispensation indexes rather than the region indexes used for rows.
        /// </summary>
        private bool ExistsIndels(int[] wells)
        {
            foreach (int wellNr in wells)
            {
                var result = aQAnalysisController.GetLatestAnalysisResult(wellNr) as IAQWellAnalysisResult;
                if (result != null)
                {
                    for (int polyIndex = 0; polyIndex < result.GetNrPolymorphismsInDispensation(); ++polyIndex)
                    {
                        if (result.GetPolymorphismType(polyIndex) == PolymorphismType.Indel)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false at the first non-indel polymorphism. Wells without results are skipped, so
        /// an empty list or wells with no results give true.
        /// </summary>
        private bool ExistsOnlyIndels(int[] wells)
        {
            foreach (int wellNr in wells)
            {
                var result = aQAnalysisController.GetLatestAnalysisResult(wellNr) as IAQWellAnalysisResult;
                if (result != null)
                {
                    for (int polyIndex = 0; polyIndex < result.GetNrPolymorphismsInDispensation(); ++polyIndex)
                    {
                        if (result.GetPolymorphismType(polyIndex) != PolymorphismType.Indel)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Adds the frequency cell for polymorphism j from the record matching j. With one pattern,
        /// it adds the percentage only when that allele exists and the original quality is not
        /// None. With several patterns, it adds one cell of "pattern:percent" entries separated by
        /// newlines, using the same conditions per pattern and the same rounding as the allele
        /// columns.
        /// </summary>
        private void AddIndelColumnToTable(IAQWellAnalysisResult result, PatternRecord[] patternArray, ref List<string> polymorphismInfo, int j)
        {
            if (patternArray != null)
            {
                PatternRecord PRecord = GetPatternRecordFromPolyNumber(patternArray, j);

                if (PRecord.NumberOfPatterns(j) == 1)
                {
                    if (result.ExistsAllele(j, PRecord.GetPatternString(0)) && result.GetOriginalQuality(j) != PririRa.Utils.Quality.None)
                    {
                        polymorphismInfo.Add(Math.Round((result.GetAlleleFrequency(j, PRecord.GetPatternString(0)) * 100).Value, 2, MidpointRounding.AwayFromZero).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                    }
                }
                else if (PRecord.NumberOfPatterns(j) > 1)
                {
                    string report = "";

                    for (int k = 0; k < PRecord.NumberOfPatterns(j); k++)
                    {
                        if (result.ExistsAllele(j, PRecord.GetPatternString(k)) && result.GetOriginalQuality(j) != PririRa.Utils.Quality.None)
                        {
                            report += PRecord.GetPatternString(k) + ":" + Math.Round((result.GetAlleleFrequency(j, PRecord.GetPatternString(k)) * 100).Value, 2, MidpointRounding.AwayFromZero).ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                            // k is always below the count inside this loop, so every included
                            // entry is followed by a newline.
                            if (k < PRecord.NumberOfPatterns(j))
                            {
                                report += Environment.NewLine;
                            }
                        }
                    }
                    polymorphismInfo.Add(report); 
                }
            }
        }

        /// <summary>
        /// Returns the first non-null record whose polymorphism index equals PolyNumber and that
        /// holds at least one pattern. A null array, or no match, gives null.
        /// </summary>
        public PatternRecord GetPatternRecordFromPolyNumber(PatternRecord[] PatternRecordArray, int PolyNumber)
        {
            if (PatternRecordArray != null)
            {
                foreach (PatternRecord record in PatternRecordArray)
                {
                    if (record != null)
                    {
                        if (record.NumberOfPatterns(PolyNumber) != 0)
                        {
                            return record;
                        }
                    }
                }
            }
            return null; 
        }
        

        /// <summary>
        /// For an indel, the first call reports the frequencies of the non-empty allele patterns
        /// and the second call reports the frequency of the empty-string allele. For any other
        /// type, the two indel columns get NA.
        /// </summary>
        private void AddIndelColumnsToTable(IAQWellAnalysisResult result, ref List<string> polymorphismInfo, int j)
        {
            if (result.GetPolymorphismType(j) == PolymorphismType.Indel)
            {

                string[] sortArray = result.GetPolymorphismAlleles(j);
                // Sized one smaller than the allele list, which assumes exactly one empty allele
                // is dropped. For example, {"", "AT", "ATT"} becomes {"AT", "ATT"}.
                string[] cleanArray = new string[sortArray.Length - 1];


                int index = 0, cleanindex = 0; 
                while (index < sortArray.Length)
                {
                    if (String.Compare(sortArray[index], "") != 0)
                    {
                        cleanArray[cleanindex] = sortArray[index];
                        cleanindex++;
                    }
                    index++;

                }

                PatternRecord[] indelcolumn1 = new PatternRecord[32];
                PatternRecord[] indelsFreq2 = new PatternRecord[32];

                int k = 0;                                                          //I only want a simple k-pair. 
                // Record for the non-empty patterns, found by AddIndelColumnToTable through its
                // polymorphism index j.
                indelcolumn1[k++] = new PatternRecord(cleanArray, j);          //Patterns Can only be 1 per position. 
                // Single empty-string pattern stored at slot j; the lookup matches it by its
                // polymorphism index, not by slot.
                indelsFreq2[j] = new PatternRecord(new string[]{""},  j); 
               
                AddIndelColumnToTable(result, indelcolumn1,  ref polymorphismInfo, j);
                AddIndelColumnToTable(result, indelsFreq2,  ref polymorphismInfo, j);
            }
            else
            {
                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
                polymorphismInfo.Add(PririRa.Gui.AQ.Properties.Resources.NA);
            }
        }

        /// <summary>
        /// With the selected-wells option on, keeps the selected wells that are also used wells, in
        /// selection order. For example, selection {5, 2, 9} with used wells {2, 5} gives {5, 2}.
        /// Otherwise all used wells are taken.
        /// </summary>
        protected override int[] WellsToGenerateReportFor()
        {
            int[] wells;

            if (reportForm.SelectedWells)
            {
                List<int> intermediatewells = new List<int>();

                foreach (int i in GetSelectedWells())
                {
                    foreach (int j in GetUsedWells())
                    {
                        if (i == j)
                        {
                            intermediatewells.Add(i);                        
                        }
                    }
                }
                wells = intermediatewells.ToArray(); 
            }
            else
            {
                wells = GetUsedWells();
            }

            // Unless the settings ask for row order, wells are reordered column by column
            // according to the run's plate format.
            if (!reportForm.Settings.SortedByRows)
            {
                wells = PlateFormat.ConvertToColumnSorted(wells, aQAnalysisController.AnalysisProv.RunDocument.PlateFormat);
            }

            return wells;
        }

		#endregion
	}
}
