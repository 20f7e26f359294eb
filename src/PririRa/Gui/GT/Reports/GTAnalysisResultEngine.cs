using System.Collections.Generic;
using System.Text;
using PririRa.BusinessLayer.Analysis.GT.GT_1_0;
using PririRa.BusinessLayer.Preferences;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.GT.Properties;
using PririRa.Utils;
using IUPACCodes = PririRa.Utils.IUPACCodes;
using PolymorphismType = PririRa.Utils.PolymorphismType;

namespace PririRa.Gui.GT.Reports
{
    /// <summary>
    /// Class GTAnalysisResultEngine.
    /// </summary>
    public class GTAnalysisResultEngine : ReportEngine
    {
        private TextReportForm _textReportForm;
        private GTAnalysisController _controller;

        /// <summary>
        /// Initializes a new instance of the <see cref="GTAnalysisResultEngine"/> class.
        /// </summary>
        /// <param name="controller">Controller.</param>
        public GTAnalysisResultEngine(GTAnalysisController controller)
        {
            _textReportForm = new TextReportForm();
            reportName = "GT report";
            // The original quality column is hidden in this report's settings, which leaves
            // IncludeOriginalQualityColumns off unless it is set elsewhere.
            _textReportForm.HideOrginalQualityColumn();

            runName = controller.Name;
            _textReportForm.Text = reportName;
            reportForm = _textReportForm;

            _controller = controller;
        }

        #region implementation of abstract methods

        /// <summary>
        /// Gets the used wells.
        /// </summary>
        /// <returns>System.Int32[].</returns>
        protected override int[] GetUsedWells()
        {
            return _controller.GetActiveWellsWithAnalysisSetup();
        }

        /// <summary>
        /// Gets the selected wells.
        /// </summary>
        /// <returns>System.Int32[].</returns>
        protected override int[] GetSelectedWells()
        {
            return _controller.View.GetSelectedCells().ToArray();
        }

        /// <summary>
        /// True if the analysis controller has result to present and false if it has not.
        /// </summary>
        /// <returns><c>true</c> if the run has analysis result, <c>false</c> otherwise.</returns>
        protected override bool HasTheRunAnyAnalysisResults()
        {
            return _controller.HasAnalysisResults();
        }

        /// <summary>
        /// if the selected cells has any results it returns true otherwise false.
        /// </summary>
        /// <returns><c>true</c> if the selected wells has analysis result, <c>false</c> otherwise.</returns>
        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return _controller.HasSelectedWellsAnalysisResults();
        }

        /// <summary>
        /// Generates the report.
        /// </summary>
        /// <returns>System.String.</returns>
        protected override string GenerateReport()
        {
            ReportFormat format = this.format;
            ITextReportOptions options = (ITextReportOptions)_textReportForm.Settings;
            // The title is built before the try so the report always carries the heading; any
            // exception while building the table is reported after the heading.
            string report = string.Format("{0}{1}{2}{3}{4}{5}",
                                          format.H1_start,
                                          reportName,
                                          " - ",
                                          _controller.Name,
                                          format.H1_end,
                                          format.NewLine);
            try
            {
                report += GenerateAnalysisResultReport(WellsToGenerateReportFor(), format, options);
            }
            catch (System.Exception ex)
            {
                report += "The report could not be generated: " + ex.Message + format.NewLine;
            }

            return report;
        }

        /// <summary>
        /// Generates the analysis result report.
        /// </summary>
        /// <param name="wells">The wells.</param>
        /// <param name="reportFormat">The report format.</param>
        /// <param name="options">The options.</param>
        /// <returns>System.String.</returns>
        private string GenerateAnalysisResultReport(int[] wells, ReportFormat reportFormat, ITextReportOptions options)
        {
            var report = new StringBuilder();
            var info = new List<string[]>();

            // headers
            var headerList = new List<string>
                                 {
                                     Localization.SampleTag,
                                     Localization.PositionControllerId,
                                     Localization.PositionNoteHeading
                                 };

            if (options.IncludeWellNoteColumn) // add well note column
            {
                headerList.Add("Well Note");
            }

            if (options.IncludeAnalysisVersionNumber)
            {
                headerList.Add(Localization.AnalysisVersionHeader);
            }

            headerList.Add(Localization.DetectedDispensationHeader);

            if (options.IncludePositionNameColumns)
            {
                headerList.Add(Localization.DISP_LIST_SETTING_UITP_DISP_COL_NAME_1);
            }

            headerList.Add(Localization.DetectedPattern);

            if (options.IncludeQualityColumns)
            {
                headerList.Add("Quality");
            }
            if (options.IncludeWarningColumns)
            {
                headerList.Add("Warning");
            }

            headerList.Add(Localization.IsEditedBy);
            headerList.Add(Localization.SetupChangedTag);
            headerList.Add(Localization.ToMatchReference);

            info.Add(headerList.ToArray()); // add headers

            foreach (int well in wells)
            {
                IGTWellAnalysisResult analysisResult = _controller.GetLatestAnalysisResult(well) as IGTWellAnalysisResult;

                if (analysisResult != null)
                {
                    var setup = analysisResult.GetPolymorphismSetup() as IGTWellAnalysisSetup;

                    // Create a list containt all information that should be in every row - One "main" list with detailed sublists in the main list
                    var wellInfoList = new List<string>();
                    wellInfoList.Add(_controller.RunDocument.WellNrToWellName(well)); // position name
                    wellInfoList.Add(_controller.RunDocument.GetWellSetupName(well)); // sample name
                    wellInfoList.Add(_controller.RunDocument.GetWellInfoSampleNote(well)); // sample note

                    if (options.IncludeWellNoteColumn) // add well note column
                    {
                        wellInfoList.Add(_controller.RunDocument.GetWellInfoNote(well));
                    }

                    if (options.IncludeAnalysisVersionNumber)
                    {
                        wellInfoList.Add(analysisResult.ApplicationMajorVersion + Localization.AnalysisVersionSeparator + analysisResult.ApplicationMinorVersion + Localization.AnalysisVersionSeparator + analysisResult.ApplicationBuildVersion);
                    }

                    int nrOfDispensations = analysisResult.GetNrRegions();
                    // Rows follow region order, then the index order returned for each region.
                    for (int dispensation = 0; dispensation < nrOfDispensations; dispensation++)
                        {
                        foreach (int polymorphism in analysisResult.GetIndexesForPolymorphismsInRegion(dispensation))
                        {
                            var loc = new List<string>();
                            // Polymorphism indexes are zero-based; the report shows them
                            // one-based, so index 0 appears as "1".
                            loc.Add((polymorphism + 1).ToString());

                            // Polymorphism results
                            if (setup != null)
                            {
                                if (options.IncludePositionNameColumns)
                                {
                                    loc.Add(setup.GetPolymorphismName(polymorphism));
                                }

                                // Get pattern and polymorphism type.
                                string result = setup.GetPolymorphismPattern(polymorphism);
                                PolymorphismType polyType = setup.GetPolymorphismType(polymorphism);

                                // Conversion to an IUPAC code may throw on an unexpected pattern;
                                // the raw pattern string is then shown instead, so one bad pattern
                                // does not abort the report.
                                try
                                {
                                    // Indel patterns are shown as stored and never converted to an
                                    // IUPAC code.
                                    if (polyType == PolymorphismType.INDEL) // No conversion
                                    {
                                        loc.Add(result);
                                    }
                                    else
                                    {
                                        loc.Add(IUPACCodes.ToIUPAC(result).ToString());
                                    }
                                }
                                catch
                                {
                                    loc.Add(result);
                                }
                            }

                            var quality = analysisResult.GetPolymorphismQuality(polymorphism);
                            if (options.IncludeQualityColumns)
                            {
                                loc.Add(GetPolymorphismQuality(quality));
                            }

                            // The original quality column is only filled with a value for edited
                            // or corrected results; every other quality gets "-" so the column
                            // count stays the same in each row.
                            if (quality == Quality.EDITED || quality == Quality.CORRECTED || quality == Quality.EDIT_CORRECTED)
                            {
                                if (options.IncludeOriginalQualityColumns)
                                {
                                    loc.Add(GetPolymorphismQuality(analysisResult.GetOriginalQuality(polymorphism)));
                                }
                            }
                            else if (options.IncludeOriginalQualityColumns)
                            {
                                loc.Add("-");
                            }

                            // Each warning message is followed by "; ", so two warnings give "A;
                            // B; " and none give an empty cell. All warnings are joined even when
                            // the column is hidden.
                            string warnings = string.Empty;
                            var allWarnings = analysisResult.GetPolymorphismWarnings(polymorphism);
                            foreach (var warning in allWarnings)
                            {
                                warnings += warning.Message + "; ";
                            }

                            if (options.IncludeWarningColumns)
                            {loc.Add(warnings);}

                            if (analysisResult.IsEdited(polymorphism))
                            {
                                loc.Add(Localization.True);
                            }
                            else
                            {
                                loc.Add(Localization.False); // not edited
                            }

                            // This check depends only on the well, so every polymorphism row of
                            // the same well gets the same value.
                            if (PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, well, false))
                            {
                                loc.Add(Localization.True);
                            }
                            else
                            {
                                loc.Add(Localization.False);
                            }

                            // Genotype
                            if (setup != null)
                            {
                                loc.Add(analysisResult.GetGenotype(polymorphism));
                            }
                            else
                            {
                                loc.Add(Resources.NoAnalysisResultsAvailable);
                            }

                            // Merge the wellInfo list with the result list (loc) and add it to the table rows.
                            var completeList = new List<string>();
                            completeList.AddRange(wellInfoList);
                            completeList.AddRange(loc);
                            info.Add(completeList.ToArray());
                        }
                    }
                }
            }
            // The first entry of info is always the header row, so a count of one means no well
            // produced a data row (no results, null setups or no polymorphisms) and the table is
            // replaced by the "no results" text.
            if (info.Count <= 1)
            {
                report.Append(Resources.NoAnalysisResultsAvailable);
                return report.ToString();
            }

            reportFormat.ToTable(report, info);

            return report.ToString();
        }

        /// <summary>
        /// Wells to generate report for.
        /// </summary>
        /// <returns>System.Int32[].</returns>
        protected override int[] WellsToGenerateReportFor()
        {
            int[] wells;
            // Only selected wells that also have an analysis setup are kept, in the order of the
            // selection; a well listed twice in either list is added more than once.
            if (reportForm.SelectedWells)
            {
                var selectedTempWells = new List<int>();
                foreach (int cell in GetSelectedWells())
                {
                    foreach (int well in GetUsedWells())
                    {
                        if (cell == well)
                        {
                            selectedTempWells.Add(cell);
                        }
                    }
                }
                wells = selectedTempWells.ToArray();
            }
            else
            {
                wells = GetUsedWells();
            }

            // Wells come row-sorted by default and are reordered to column order only when row
            // sorting is off.
            if (_textReportForm.Settings.SortedByRows == false)
            {
                wells = PlateFormat.ConvertToColumnSorted(wells, _controller.AnalysisProv.RunDocument.PlateFormat);
            }

            return wells;
        }

        #endregion

        #region Indels

        /// <summary>
        /// Determines whether [contains indels] [the specified wells].
        /// </summary>
        /// <param name="wells">The wells.</param>
        /// <returns><c>true</c> if [contains indels] [the specified wells]; otherwise, <c>false</c>.</returns>
        private bool ExistsIndels(int[] wells)
        {
            foreach (int wellNr in wells)
            {
                var polyResult = _controller.GetLatestAnalysisResult(wellNr) as IGTWellAnalysisResult;
                if (polyResult != null)
                {
                    // Check if any polymorphism is an Indel
                    for (int i = 0; i < polyResult.GetNrPolymorphismsInDispensation(); i++)
                    {
                        if (polyResult.GetPolymorphismType(i) == PolymorphismType.INDEL)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether [contains only indels] [the specified wells].
        /// </summary>
        /// <param name="wells">The wells.</param>
        /// <returns><c>true</c> if [contains only indels] [the specified wells]; otherwise, <c>false</c>.</returns>
        private bool ExistsOnlyIndels(int[] wells)
        {
            foreach (int wellNr in wells)
            {
                var polyResult = _controller.GetLatestAnalysisResult(wellNr) as IGTWellAnalysisResult;
                if (polyResult != null)
                {
                    for (int i = 0; i < polyResult.GetNrPolymorphismsInDispensation(); i++)
                    {
                        if (polyResult.GetPolymorphismType(i) != PolymorphismType.INDEL)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Returns the pattern record in the specified array for the specified polymorphism number.
        /// Null if there is no record for that polymorphism number..
        /// </summary>
        /// <param name="PatternRecordArray">Pattern array.</param>
        /// <param name="PolyNumber">Polymorphism number.</param>
        /// <returns>Pattern record for the polymorphism.</returns>
        public GTAnalysisResultEngine.PatternRecord GetPatternRecordFromPolyNumber(GTAnalysisResultEngine.PatternRecord[] PatternRecordArray, int PolyNumber)
        {
            if (PatternRecordArray != null)
            {
                foreach (PatternRecord pr in PatternRecordArray)
                {
                    if (pr != null && pr.NumberOfPatterns(PolyNumber) != 0)
                    {
                        // Is same poly number
                        return pr;
                    }
                }
            }
            return null;
        }

        #region PatternRecord

        /// <summary>
        /// Holds the pattern strings for one polymorphism number; the constructor copies the array,
        /// so later changes to the caller's array do not reach the record.
        /// </summary>
        public class PatternRecord
        {
            private string[] m_stringPatterns;
            private int m_polyNumber;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="stringPatterns">Patterns</param>
            /// <param name="number">Polymorphism number.</param>
            public PatternRecord(string[] stringPatterns, int number)
            {
                m_polyNumber = number;
                m_stringPatterns = new string[stringPatterns.Length];
                for (int i = 0; i < stringPatterns.Length; i++)
                {
                    m_stringPatterns[i] = stringPatterns[i];
                }
            }

            /// <summary>
            /// Default constructor.
            /// </summary>
            public PatternRecord()
            {
            }

            /// <summary>
            /// Returns the number of patterns stored in the record when queried for the
            /// same polymorphism number the record is registered for.
            /// Zero if otherwise.
            /// </summary>
            /// <param name="PolyNumber">Polymorphism number.</param>
            /// <returns></returns>
            public int NumberOfPatterns(int PolyNumber)
            {
                if (PolyNumber == m_polyNumber)
                {
                    return m_stringPatterns.Length;
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Gets the pattern stored at the specified index.
            /// </summary>
            /// <param name="patternNum">Index to pattern.</param>
            /// <returns></returns>
            public string GetPatternString(int patternNum)
            {
                // An index past the end gives an empty string; a negative index is not caught and
                // throws.
                if (patternNum < m_stringPatterns.Length)
                {
                    return m_stringPatterns[patternNum];
                }
                return string.Empty;
            }
        }

        #endregion
    }
}
