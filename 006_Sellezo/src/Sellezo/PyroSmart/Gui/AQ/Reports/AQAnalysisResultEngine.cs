/*
 * Builds the text table of AQ or SNP analysis results for a run, overriding the well-list and
 * result-check hooks of its ReportEngine base. The constructor's flag picks the report kind, and
 * that flag then gates every AQ-only column in both the header and the rows. GenerateReport writes
 * a title line and asks GenerateAnalysisResultReport for the table over the wells from
 * WellsToGenerateReportFor, which filters and orders them using the results form's settings. The
 * table is a list of string rows with the header first, so each row must add its cells in the same
 * order and under the same option checks as the header for the columns to line up. Indel
 * frequencies go through AddIndelColumnsToTable, which wraps allele lists in PatternRecord objects
 * and finds them again by polymorphism number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using Sellezo.PyroSmart.BusinessLayer.Preferences;
using Sellezo.PyroSmart.Gui.AQ.Properties;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.AQ.Reports
{
    /// <summary>
    /// Report engine for one run's analysis results, shown in a TextReportForm that also supplies
    /// the column and sort options read while building the table.
    /// </summary>
    public class AQAnalysisResultEngine : ReportEngine
    {
        /// <summary>
        /// Source of the run document, the well lists and the latest analysis result per well;
        /// every row value is read through it.
        /// </summary>
        private AQAnalysisController controller;
        /// <summary>
        /// Form that shows this report; its Settings are read on each generation, so a change to
        /// the options takes effect on the next build.
        /// </summary>
        private TextReportForm resultsForm = new TextReportForm();
        /// <summary>
        /// True for an AQ report and false for an SNP report; it decides which quality, warning and
        /// frequency or genotype columns appear.
        /// </summary>
        private bool aq = true;

        /// <summary>
        /// The flag is stored first because the report name and the hidden Original Quality column
        /// both depend on it.
        /// </summary>
        public AQAnalysisResultEngine(AQAnalysisController controller, bool aq)
        {
            this.aq = aq;
            if (this.aq)
            {
                this.reportName = "AQ Analysis Results Report";
            }
            else
            {
                this.reportName = "SNP Analysis Results Report";
                // SNP reports never write an Original Quality column, so the form hides it as
                // well.
                this.resultsForm.HideOrginalQualityColumn();
            }

            this.runName = controller.Name;
            this.resultsForm.Text = reportName;
            // The base class's reportForm and this class's resultsForm refer to the same form, so
            // the SelectedWells check and the Settings reads see one object.
            this.reportForm = resultsForm;
            this.controller = controller;
        }

        /// <summary>
        /// Wells that have an analysis setup; these are the candidates for the report before any
        /// selection filter is applied.
        /// </summary>
        protected override int[] GetUsedWells()
        {
            return this.controller.GetActiveWellsWithAnalysisSetup();
        }

        /// <summary>
        /// Cells currently selected in the controller's view, in the view's order; they may include
        /// wells without a setup.
        /// </summary>
        protected override int[] GetSelectedWells()
        {
            return this.controller.View.GetSelectedCells().ToArray();
        }

        protected override bool HasTheRunAnyAnalysisResults()
        {
            return this.controller.HasAnalysisResults();
        }

        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return this.controller.HasSelectedWellsAnalysisResults();
        }


        /// <summary>
        /// Returns the full report text: an H1 title with the report name and run name, followed by
        /// the table or an error message.
        /// </summary>
        protected override string GenerateReport()
        {
            // Setting report settings
            ReportFormat reportFormat = format;
            ITextReportOptions options = this.resultsForm.Settings;

            // Title
            string report = reportFormat.H1_start + reportName + ", Run: " + this.controller.Name + reportFormat.H1_end + reportFormat.NewLine;

            // Any exception while building the table is reported after the title line.
            try
            {
                // The well list is computed here, so the selection filter and the row or column
                // sort order are applied before any row is built.
                report += GenerateAnalysisResultReport(WellsToGenerateReportFor(), reportFormat, options);
            }
            catch (Exception ex)
            {
                // A failure anywhere in building the table drops the whole table and leaves only
                // the title plus this one-line message.
                report += "The report could not be generated: " + ex.Message + reportFormat.NewLine;
            }

            return report;
        }

        /// <summary>
        /// Builds a header row and then one row per polymorphism of each well that has an AQ
        /// result, and renders them through reportFormat.ToTable. The well's cells are repeated at
        /// the start of each of its polymorphism rows, so a well with three polymorphisms gives
        /// three rows that share the same Well, Assay and Sample ID.
        /// </summary>
        private string GenerateAnalysisResultReport(int[] wells, ReportFormat reportFormat, ITextReportOptions options)
        {
            // Set only for AQ reports; when true, every row carries the two indel frequency
            // columns.
            bool existsIndels = false;
            // Starts as true so that SNP reports, which never call ExistsOnlyIndels, keep the same
            // value; AQ reports overwrite it before it is read.
            bool onlyIndels = true;

            StringBuilder reportsb = new StringBuilder();
            List<string[]> polymorphisms = new List<string[]>();

            List<string> header = new List<string>();
            header.Add("Well");
            header.Add("Assay");
            header.Add("Sample ID");
            if (options.IncludeWellNoteColumn)  header.Add("Note");
            if (options.IncludeAnalysisVersionNumber) header.Add("Analysis Version");
            header.Add("Position");
            if (options.IncludePositionNameColumns) header.Add("Position Name");
            header.Add("Var. Pos.");
            if (options.IncludeQualityColumns) header.Add("Quality");
            if (this.aq)
            {
                if (options.IncludeOriginalQualityColumns) header.Add("Original Quality");
            }
            if (options.IncludeWarningColumns) header.Add("Warnings");
            if (this.aq) header.Add("Quality Edited");
            header.Add("Parameters Edited");
            if (this.aq)
            {
                // Computed over all wells in the report: the A/C/G/T columns are left out only
                // when no well has any non-indel polymorphism.
                onlyIndels = ExistsOnlyIndels(wells);
                if (!onlyIndels)
                {
                    header.Add("A Frequency (%)");
                    header.Add("C Frequency (%)");
                    header.Add("G Frequency (%)");
                    header.Add("T Frequency (%)");
                }

                // If any well has an indel, all rows get the Insertion and Deletion columns,
                // including rows for wells that have no indels.
                existsIndels = ExistsIndels(wells);
                if (existsIndels)
                {
                    header.Add("Insertion Frequency (%)");
                    header.Add("Deletion Frequency (%)");
                }
            }
            else
            {
                header.Add("Genotype");
            }

            // The header is the first entry, so a list with a count of 1 later means no well
            // produced a row.
            polymorphisms.Add(header.ToArray());

            // wells
            foreach (int wellNr in wells)
            {
                // Wells whose latest result is missing or not an AQ result are skipped silently
                // and add no rows.
                IAQWellAnalysisResult result = this.controller.GetLatestAnalysisResult(wellNr) as IAQWellAnalysisResult;
                if (result != null)
                {
                    IAQWellAnalysisSetup setup = result.GetPolymorphismSetup() as IAQWellAnalysisSetup;

                    List<string> wellInfo = new List<string>();
                    // Well-level cells, built once per well and copied in front of each
                    // polymorphism row below.
                    wellInfo.Add(controller.RunDocument.WellNrToWellName(wellNr)); // Well
                    wellInfo.Add(controller.RunDocument.GetWellSetupName(wellNr));  // Assay
                    wellInfo.Add(controller.RunDocument.GetWellInfoSampleNote(wellNr));   // Sample ID
                    if (options.IncludeWellNoteColumn)
                        wellInfo.Add(this.controller.RunDocument.GetWellInfoNote(wellNr));   // Note
                    if (options.IncludeAnalysisVersionNumber)
                    {
                        // Formats the analysis version as major.minor.build, e.g. 1.2.30 for a
                        // result with versions 1, 2 and 30.
                        wellInfo.Add(result.ApplicationMajorVersion + "." + result.ApplicationMinorVersion + "." +
                                     result.ApplicationBuildVersion);
                    }
                    // regions
                    for (int i = 0; i < result.GetNrRegions(); i++)
                    {
                        // polymorphisms
                        IList<int> polyIndexList = result.GetIndexesForPolymorphismsInRegion(i);
                        // Only the polymorphism indexes in each region are listed; j is the
                        // polymorphism index passed to every later per-polymorphism lookup.
                        foreach (int j in polyIndexList)
                        {
                            // The 1-based index j+1 added next sits under the Position header, and
                            // with a setup the optional name and the pattern follow under Position
                            // Name and Var. Pos.
                            List<string> polymorphismInfo = new List<string>();
                            // 1st column
                            polymorphismInfo.Add((j + 1).ToString()); // Var. Pos.
                            if (setup != null)
                            {
                                if (options.IncludePositionNameColumns)
                                    polymorphismInfo.Add(setup.GetPolymorphismName(j));    // Position Name
                                string p = setup.GetPolymorphismPattern(j);
                                PolymorphismType type = setup.GetPolymorphismType(j);
                                // Indel patterns are written as they are, while other patterns are
                                // turned into their IUPAC code.
                                try
                                {
                                    if (type == PolymorphismType.Indel)
                                        polymorphismInfo.Add(p);
                                    else
                                        polymorphismInfo.Add(IUPACCodes.ToIUPAC(p).ToString());
                                }
                                catch
                                {
                                    // If the IUPAC conversion throws for a pattern, the raw
                                    // pattern text is written instead, so one odd pattern does not
                                    // abort the report.
                                    polymorphismInfo.Add(p);
                                }
                            }

                            Quality quality;
                            if (this.aq)
                            {
                                // AQ reports use the polymorphism quality; this value also decides
                                // below whether frequencies or placeholders are written.
                                quality = result.GetPolymorphismQuality(j);
                                if (options.IncludeQualityColumns)
                                    polymorphismInfo.Add(GetPolymorphismQuality(quality));      // Quality

                                // Only the three edited quality values show the quality from
                                // before the edit; any other quality gets "--" so the column keeps
                                // its width.
                                if (quality == Quality.Edited || quality == Quality.IndelEdited || quality == Quality.SNPEdited)
                                {
                                    if (options.IncludeOriginalQualityColumns)
                                        polymorphismInfo.Add(GetPolymorphismQuality(result.GetOriginalQuality(j))); // Original Quality
                                }
                                else
                                {
                                    if (options.IncludeOriginalQualityColumns)
                                        polymorphismInfo.Add("--"); // Original Quality
                                }

                            }
                            else
                            {
                                // SNP reports take the quality of the result pattern instead of
                                // the polymorphism quality.
                                quality = result.GetPolymorphismPatternQuality(j);
                                if (options.IncludeQualityColumns)
                                    polymorphismInfo.Add(GetPolymorphismQuality(quality));      // Quality
                            }

                            // Warnings, aq: all warnings, and pattern warnings
                            string warnings = string.Empty;
                            if (this.aq)
                            {
                                // AQ warnings are joined with a space after each message, so the
                                // text ends in a space when there is any warning.
                                IRegionWarning[] qwarnings = result.GetAllQuantificationWarnings(j);
                                foreach (IRegionWarning wng in qwarnings)
                                {
                                    warnings += wng.Message + " ";
                                }
                            }
                            else
                            {
                                // SNP pattern warnings are joined with no separator between
                                // messages.
                                IRegionWarning[] patternWarnings = result.GetAllResultPatternWarnings(j);
                                foreach (IRegionWarning wng in patternWarnings)
                                {
                                    warnings += wng.Message;
                                }
                            }

                            // The warning text is always built but is added only when the Warnings
                            // column is enabled, matching the header check.
                            if (options.IncludeWarningColumns)
                                polymorphismInfo.Add(warnings);

                            // Quality Edited, aq only
                            if (this.aq)
                            {
                                // Yes or No for whether the quality of this polymorphism was
                                // edited; AQ only, matching the AQ-only header column.
                                if (result.IsEdited(j))
                                    polymorphismInfo.Add("Yes");   // Quality Edited
                                else
                                    polymorphismInfo.Add("No");
                            }

                            // Parameters Edited
                            if (Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(controller.RunDocument, wellNr, false))
                            {
                                // The setup-change check depends only on the well, so every
                                // polymorphism row of one well gets the same Yes or No.
                                polymorphismInfo.Add("Yes");
                            }
                            else
                            {
                                polymorphismInfo.Add("No");
                            }

                            // Frequency or genotype values are written unless the quality is
                            // Missing. Otherwise a "-" placeholder is written for each column.
                            if (quality != Quality.Missing)
                            {
                                // AQ with a setup writes frequency columns; otherwise the result
                                // pattern is written as the single genotype cell.
                                if (this.aq && setup != null)
                                {
                                    if (!onlyIndels)
                                    {
                                        // Alleles come from the setup; a base is given a frequency
                                        // only if it is one of these alleles.
                                        List<string> alleles = new List<string>();
                                        alleles.AddRange(setup.GetPolymorphismAlleles(j));
                                        alleles.Sort();

                                        List<string> bases = new List<string>();
                                        bases.AddRange(new string[] { "A", "C", "G", "T" });
                                        // The fixed A, C, G, T order matches the four header
                                        // columns, whatever order the alleles are listed in.
                                        foreach (string base_ in bases)
                                        {
                                            if (alleles.Contains(base_))
                                            {
                                                if (result.GetPolymorphismType(j) != PolymorphismType.Indel)
                                                {
                                                    // The frequency fraction is turned into a percentage
                                                    // rounded to two decimals with midpoints away from
                                                    // zero and printed with a dot decimal separator,
                                                    // e.g. 0.123456 becomes 12.3456 and then "12.35".
                                                    polymorphismInfo.Add(Math.Round(result.GetAlleleFrequency(j, base_).Value * 100, 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.GetCultureInfo("en-US"))); // X Frequency (%)
                                                }
                                                else
                                                {
                                                    polymorphismInfo.Add("-");
                                                }
                                            }
                                            else
                                            {
                                                polymorphismInfo.Add("-");
                                            }
                                        }
                                    }

                                    if (existsIndels)
                                    {
                                        AddIndelColumnsToTable(result, ref polymorphismInfo, j);
                                    }
                                }
                                else
                                {
                                    // SNP genotype cell: the result pattern for this polymorphism.
                                    polymorphismInfo.Add(result.GetPolymorphismResultPattern(j));
                                }
                            }
                            else
                            {
                                // One "-" per header column: the genotype column, or the four
                                // A/C/G/T columns and the two indel columns that the header has.
                                if (!this.aq)
                                {
                                    // For Missing quality, one "-" per value column the header
                                    // has: the single genotype column for SNP, or four base
                                    // columns and two indel columns as enabled for AQ.
                                    polymorphismInfo.Add("-");
                                }
                                else
                                {
                                    if (!onlyIndels)
                                    {
                                        polymorphismInfo.Add("-");
                                        polymorphismInfo.Add("-");
                                        polymorphismInfo.Add("-");
                                        polymorphismInfo.Add("-");
                                    }
                                    if (existsIndels)
                                    {
                                        polymorphismInfo.Add("-");
                                        polymorphismInfo.Add("-");
                                    }
                                }
                            }
                            // all combined
                            List<string> sm = new List<string>();
                            // Well cells come first and polymorphism cells after them, matching
                            // the header order.
                            sm.AddRange(wellInfo);
                            sm.AddRange(polymorphismInfo);
                            polymorphisms.Add(sm.ToArray());
                        }
                    }
                }
            }

            // Only the header row present means no well had an AQ result with polymorphisms, so
            // the resource message replaces the table.
            if (polymorphisms.Count <= 1)
            {
                reportsb.Append(Resources.NoAnalysisResultsAvailable);
                return reportsb.ToString();
            }

            // Renders all rows, header included, into the builder in the chosen report format.
            reportFormat.ToTable(reportsb, polymorphisms);
            return reportsb.ToString();
        }

        /// <summary>
        /// Chooses the report's wells: either the selected cells that also have an analysis setup,
        /// or all wells with a setup; then orders them by rows or by columns.
        /// </summary>
        protected override int[] WellsToGenerateReportFor()
        {
            int[] wellsToGenerateReportFor;

            // When the form asks for selected wells only, the result keeps the selection order and
            // drops selected cells that have no setup.
            if (reportForm.SelectedWells)
            {
                List<int> lwells = new List<int>();
                wellsToGenerateReportFor = GetSelectedWells(); // Cells

                // Each selected well is compared with every used well; a selection of 3 wells
                // against 10 used wells means 30 comparisons and 3 calls to GetUsedWells.
                foreach (int selWell in wellsToGenerateReportFor)
                {
                    foreach (int usedWell in GetUsedWells())
                    {
                        if (selWell == usedWell)
                            lwells.Add(selWell);
                    }
                }

                wellsToGenerateReportFor = lwells.ToArray();
            }
            else
            {
                wellsToGenerateReportFor = GetUsedWells();
            }

            if (!resultsForm.Settings.SortedByRows)
            {
                // Without row sorting, the list is reordered by plate columns through PlateFormat.
                wellsToGenerateReportFor = PlateFormat.ConvertToColumnSorted(wellsToGenerateReportFor);
            }
                        
            return wellsToGenerateReportFor;
        }

        /// <summary>
        /// True as soon as any polymorphism of any well's latest AQ result is an indel; wells
        /// without such a result are skipped, and an empty list gives false.
        /// </summary>
        private bool ExistsIndels(int[] wells)
        {
            foreach (int wellNr in wells)
            {
                IAQWellAnalysisResult result = this.controller.GetLatestAnalysisResult(wellNr) as IAQWellAnalysisResult;
                if (result != null)
                {
                    for (int i = 0; i < result.GetNrPolymorphismsInDispensation(); i++)
                    {
                        if (result.GetPolymorphismType(i) == PolymorphismType.Indel)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// False as soon as any polymorphism is not an indel; an empty list, or wells with no AQ
        /// results, give true, which leaves out the A/C/G/T columns.
        /// </summary>
        private bool ExistsOnlyIndels(int[] wells)
        {
            foreach (int wellNr in wells)
            {
                IAQWellAnalysisResult result = this.controller.GetLatestAnalysisResult(wellNr) as IAQWellAnalysisResult;
                if (result != null)
                {
                    for (int i = 0; i < result.GetNrPolymorphismsInDispensation(); i++)
                    {
                        if (result.GetPolymorphismType(i) != PolymorphismType.Indel)
                        {
                            return false;
                        }
                    }
                }
            }

            // Reached only when no non-indel polymorphism was found in any checked result.
            return true;
        }

        /// <summary>
        /// Saving patterns, and frequences in arrays, which the patterns are taken from in every polymorphism of a well
        /// </summary>
        private void AddIndelColumnToTable(IAQWellAnalysisResult result, PatternRecord[] patternArray, ref List<string> polymorphismInfo, int j)
        {
            // Finds the record in the array whose polymorphism number equals j; the count checks
            // below use the same j.
            PatternRecord pattern = GetPatternRecordFromPolyNumber(patternArray, j);

            // With one pattern, a single frequency cell is added, but only if that allele exists
            // in the result and the original quality is not Missing.
            if (pattern.NumberOfPatterns(j) == 1)
            {
                if (result.ExistsAllele(j, pattern.GetPatternString(0)) && result.GetOriginalQuality(j) != Quality.Missing)
                {
                    polymorphismInfo.Add(Math.Round(result.GetAlleleFrequency(j, pattern.GetPatternString(0)).Value * 100, 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.GetCultureInfo("en-US")));
                }
            }
            else
                if (pattern.NumberOfPatterns(j) > 1)
                {
                    // With several patterns the cell holds "pattern:frequency" pairs, each
                    // followed by a space, e.g. two patterns at 0.25 and 0.75 give "P1:25 P2:75 ".
                    String patternNames = "";
                    for (int i = 0; i < pattern.NumberOfPatterns(j); i++)
                    {
                        if (result.ExistsAllele(j, pattern.GetPatternString(i)) && result.GetOriginalQuality(j) != Quality.Missing)
                        //Making pattern names, and frequences
                        {
                            // Patterns whose allele does not exist, or any pattern when the
                            // original quality is Missing, are left out of the combined text.
                            patternNames += pattern.GetPatternString(i) + ":" + Math.Round(result.GetAlleleFrequency(j, pattern.GetPatternString(i)).Value * 100, 2, MidpointRounding.AwayFromZero).ToString(CultureInfo.GetCultureInfo("en-US"));
                            if (i < pattern.NumberOfPatterns(j))
                            {
                                patternNames += " ";
                            }
                        }
                    }

                    // The combined text is added as one cell even if no pattern qualified, in
                    // which case it is empty.
                    polymorphismInfo.Add(patternNames);
                }
        }

        /// <summary>
        /// Get the pattern record from the pattern record array
        /// </summary>
        /// <param name="PatternRecordArray"></param>
        /// <param name="PolyNumber"></param>
        /// <returns>Pattern record containing the pattern string array from the polymorphism info</returns>
        public PatternRecord GetPatternRecordFromPolyNumber(PatternRecord[] PatternRecordArray, int PolyNumber)
        {
            // Returns the first non-null record that reports at least one pattern for PolyNumber;
            // a null array or no match gives null.
            if (PatternRecordArray != null)
                foreach (PatternRecord patternRecord in PatternRecordArray)
                {
                    if (patternRecord != null)
                        if (patternRecord.NumberOfPatterns(PolyNumber) != 0)
                        {
                            return patternRecord;
                        }
                }
            return null;
        }

        /// <summary>
        /// Adds the Insertion and Deletion frequency cells for polymorphism j: frequencies for
        /// indel polymorphisms, "-" in both cells for any other type.
        /// </summary>
        private void AddIndelColumnsToTable(IAQWellAnalysisResult result, ref List<string> polymorphismInfo, int j)
        {
            if (result.GetPolymorphismType(j) == PolymorphismType.Indel)
            {
                // Only slot 0 of this array is filled; the lookup below skips the remaining null
                // slots.
                PatternRecord[] polymorphismInformationArray = new PatternRecord[32];
                int k = 0;

                PatternRecord[] insertion_deletionArray = new PatternRecord[32];

                /*
                    * Getting the patterns, in a new array (pattern) taking out all the empty strings (" "), 
                    * and puting the array in a record, wich is put in polymorphismInformationArray
                    */
                String[] patterns = result.GetPolymorphismAlleles(j); //All patterns, also empty ones
                // Sized one shorter than the allele list, so the list is expected to hold exactly
                // one empty string, which the copy loop skips.
                String[] pattern = new string[patterns.Length - 1]; //the array without all empty strings (" ")
                int counter1 = 0; int counter2 = 0;
                for (; counter1 < patterns.Length; counter1++)
                {
                    if (String.Compare(patterns[counter1], "") != 0)
                    {
                        pattern[counter2++] = patterns[counter1]; //Copy all non empty pattern strings
                    }
                }


                // save the strings and the poly number
                polymorphismInformationArray[k++] = new PatternRecord(pattern, j);
                // This record, stored at index j, holds the single empty-string allele whose
                // frequency fills the Deletion column.
                insertion_deletionArray[j] = new PatternRecord(new string[1] { "" }, j);

                // First call fills the Insertion column from the non-empty alleles; the second
                // call fills the Deletion column from the empty-string allele.
                AddIndelColumnToTable(result, polymorphismInformationArray, ref polymorphismInfo, j);
                AddIndelColumnToTable(result, insertion_deletionArray, ref polymorphismInfo, j);
            }
            else
            {
                // Non-indel polymorphisms still need the two cells because the indel columns apply
                // to every row once any well has an indel.
                polymorphismInfo.Add("-"); // Insertion Frequency (%)
                polymorphismInfo.Add("-"); // Deletion Frequency (%)
            }
        }
        /// <summary>
        /// Holds a copy of the allele strings for one polymorphism number and answers lookups only
        /// for that number.
        /// </summary>
        public class PatternRecord
        {
            private string[] patternsStringArray;
            private int PolymorphismInfoNumber;
            /// <summary>
            ///  Represent the patterns found in one polymorphism info number
            /// </summary>
            public PatternRecord(string[] stringPatterns, int number)
            {
                // The strings are copied element by element into a new array, so later changes to
                // the caller's array do not affect the record.
                this.PolymorphismInfoNumber = number;
                this.patternsStringArray = new string[stringPatterns.Length];
                for (int counter = 0; counter < stringPatterns.Length; counter++)
                {
                    this.patternsStringArray[counter] = stringPatterns[counter];
                }
            }

            /// <summary>
            /// Leaves the pattern array unset and the polymorphism number at 0.
            /// </summary>
            public PatternRecord()
            {

            }
            /// <summary>
            /// If PolyNumber matches get the number of pattern found in pattern record
            /// </summary>
            /// <param name="PolyNumber"></param>
            /// <returns>The length of the array, security change for pattern length 0 (=> else the case would crash)</returns>
            public int NumberOfPatterns(int PolyNumber)
            {
              
                // A mismatched number gives 0, which is how GetPatternRecordFromPolyNumber tells
                // records for other polymorphisms apart.
                if (PolyNumber == this.PolymorphismInfoNumber)
                {
                    return this.patternsStringArray.Length;
                }
                else
                    return 0;
            }
            /// <summary>
            ///  Get the pattern string 
            /// </summary>
            /// <param name="patternNum"></param>
            /// <returns></returns>
            public String GetPatternString(int patternNum)
            {
                // An index past the end gives an empty string instead of throwing.
                if (patternNum < patternsStringArray.Length)
                {
                    return patternsStringArray[patternNum];
                }
                return string.Empty;
            }
        }
    }
}
