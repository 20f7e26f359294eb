/*
 * Builds the SQA analysis result report as formatted text: a heading with the report name and run
 * name, followed by a table with one row per well that has an SQA analysis result. The constructor
 * creates an SQAAnalysisReport form, whose Settings and its Passed, PassedChecked and
 * QualityWindow flags decide which columns appear and how each sequence is trimmed. The wells come
 * from WellsToGenerateReportFor. It takes the controller's active wells with an analysis setup,
 * can narrow them to the selected cells, and reorders them by column unless row sorting is chosen.
 * All well data is read through the controller and its RunDocument, while format, reportName,
 * runName and reportForm are inherited from ReportEngine.
 */
using System;
using System.Collections.Generic;

using System.Text;
using PririRa.Gui.Base.Reports;
using PyroReportNameSpace = PririRa.Gui.Base.Reports.Report;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis.SQA;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.BusinessLayer.Preferences;
using PririRa.Gui.Base;
using PririRa.Gui.SQA.Properties;

namespace PririRa.Gui.SQA.Reports
{
    using Analysis = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
    /// <summary>
    /// A <see cref="IReportEngine"/> that can generate an SQA result report
    /// </summary>
    public class SQAAnalysisResultEngine : ReportEngine
    {
        /// <summary>
        /// Kept as its concrete type so report generation can read the trimming flags and Settings.
        /// The same object is also stored in the inherited reportForm.
        /// </summary>
        private SQAAnalysisReport _AnalysisReportForm;
        private SQAAnalysisController _controller;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller"><see cref="SQAAnalysisController"/> instance</param>
        public SQAAnalysisResultEngine(SQAAnalysisController controller)
        {
            // The form is created first so its title can be set to the report name before it is
            // handed to reportForm. controller.Name is read here before the field is assigned, so
            // a null controller fails at this point.
            _AnalysisReportForm = new SQAAnalysisReport();
            reportName = "SQA Analysis Result";
            runName = controller.Name;
            _AnalysisReportForm.Text = reportName;
            reportForm = _AnalysisReportForm;

            _controller = controller;
        }

        #region Protected Methods

        /// <summary>
        /// Wells that are active and have an analysis setup. This is the full set the report can
        /// cover.
        /// </summary>
        protected override int[] GetUsedWells()
        {
            return _controller.GetActiveWellsWithAnalysisSetup();
        }

        /// <summary>
        /// Returns the view's selected cells unfiltered. WellsToGenerateReportFor intersects them
        /// with the used wells.
        /// </summary>
        protected override int[] GetSelectedWells()
        {
            return _controller.View.GetSelectedCells().ToArray();
        }

        protected override bool HasTheRunAnyAnalysisResults()
        {
            return this._controller.HasAnalysisResults();
        }

        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return this._controller.HasSelectedWellsAnalysisResults();
        }

        /// <summary>
        /// The heading is wrapped in the format's H1 markers and followed by the format's NewLine,
        /// and then the table text for the chosen wells is appended.
        /// </summary>
        protected override string GenerateReport()
        {
            ReportFormat prettyFormat = format;
            ITextReportOptions options = _AnalysisReportForm.Settings as ITextReportOptions;

            string report = prettyFormat.H1_start + reportName + " " + _controller.Name + prettyFormat.H1_end + prettyFormat.NewLine;

            report += GenerateAnalysisResultReport(WellsToGenerateReportFor(), prettyFormat, options);

            return report;
        }

        /// <summary>
        /// colData[0] is the header row, and each well with an ISQAWellAnalysisResult adds one row
        /// after it. Optional columns are added under the same option checks in the header and in
        /// the rows, so the cells stay in header order.
        /// </summary>
        private string GenerateAnalysisResultReport(int[] wells, ReportFormat reportFormat, ITextReportOptions options)
        {
            #region Initilize variables
            StringBuilder builder = new StringBuilder();
            List<string[]> colData = new List<string[]>();
            #endregion
            #region Create header

            List<string> wellNames = new List<string>();

            wellNames.Add(Base.Properties.Resources.Dispensation);
            wellNames.Add(Base.Properties.Resources.Name);
            wellNames.Add(Base.Properties.Resources.Seq);

            if (options.IncludeWellNoteColumn)
                wellNames.Add("Note");

            if (options.IncludeAnalysisVersionNumber)
                wellNames.Add("Version");

            // The sequence column label follows the first set flag among Passed, PassedChecked and
            // QualityWindow. When none is set, the label is "Seq Trimmed" and the full sequence is
            // reported.
            if (_AnalysisReportForm.Passed)
                wellNames.Add("Seq Passed");
            else if (_AnalysisReportForm.PassedChecked)
                wellNames.Add("Seq Passed checked");
            else if (_AnalysisReportForm.QualityWindow)
                wellNames.Add("Seq Quality Window");
            else
                wellNames.Add("Seq Trimmed");

            if (options.IncludeQualityColumns)
            {
                wellNames.Add("Passed");
                wellNames.Add("Uncertain");
                wellNames.Add("Failed");
                wellNames.Add("QCW");
            }
            // These two columns are always present. They are filled below from the edit state and
            // from the setup-change check.
            wellNames.Add("Technical Passed");
            wellNames.Add("N2");

            if (options.IncludeWarningColumns)
                wellNames.Add("Warnings");

            colData.Add(wellNames.ToArray());
            #endregion

            foreach (int wellIndex in wells)
            {
                #region Get analysis result
                // A result that is not an ISQAWellAnalysisResult becomes null, and that well gets
                // no row at all.
                ISQAWellAnalysisResult result = _controller.GetLatestAnalysisResult(wellIndex) as ISQAWellAnalysisResult;
                #endregion

                if (result != null)
                {
                    #region Trim Sequence
                    // The setup supplies QualityControlWindow, which is used for window trimming
                    // and for the QCW column.
                    ISQAWellAnalysisSetup setup = result.GetSetup() as ISQAWellAnalysisSetup;
                    #endregion

                    //The wells that will be used in the report as a list
                    List<string> wellList = new List<string>();

                    #region Add Well name, SetupName or Template, Sample note and Method to well list

                    // Newlines are replaced with spaces throughout so that each value stays on one
                    // line of the table.
                    string name = this._controller.RunDocument.WellNrToWellName(wellIndex);
                    if (name != null)
                        wellList.Add(name.Replace(Environment.NewLine, " "));

                    //get the well info for the analyzed well
                    string wellSetupName = _controller.RunDocument.GetWellSetupName(wellIndex);

                    //Add setup name
                    if (wellSetupName != null)
                        wellList.Add(wellSetupName.Replace(Environment.NewLine, " "));
                    else
                        wellList.Add(reportFormat.Space);

                    // A missing sample note, like a missing setup name, gets reportFormat.Space so
                    // the later cells do not shift left.
                    string sampleNote = _controller.RunDocument.GetWellInfoSampleNote(wellIndex);
                    if (sampleNote != null)
                    {
                        //We should add SampleNote to well info
                        sampleNote = sampleNote.Replace(Environment.NewLine, " ");

                        wellList.Add(sampleNote);
                    }
                    else
                        wellList.Add(reportFormat.Space);

                    // The note is added only when the header has a Note column. A missing note
                    // becomes a spacer.
                    if (options.IncludeWellNoteColumn)
                    {
                        string note = _controller.RunDocument.GetWellInfoNote(wellIndex);
                        if (note != null)
                            wellList.Add(_controller.RunDocument.GetWellInfoNote(wellIndex).Replace(Environment.NewLine, " "));
                        else
                            wellList.Add(reportFormat.Space);
                    }

                    if (options.IncludeAnalysisVersionNumber)
                        wellList.Add(result.GetMethodVersion().Replace(Environment.NewLine, " "));
                    #endregion

                    // The helper returns the sequence in the form used for the report. The
                    // helper's GetBracketCount is used below to count bracket characters inside
                    // it.
                    string sequence = SQAReportHelper.TransformBasecalledSequenceForReport(result.GetCurrentBaseCalledSequence());

                    string passedSequence = sequence;

                    //Get which index in the quality list that contains the last passed base 
                    int lastPassedBaseIndex = -1;
                    //Get which index in the quality list that contains the last passed/checked base 
                    int lastPassedCheckedBaseIndex = -1;
                    //Get which index in the quality list that contains the last failed base 
                    int lastFailedBaseIndex = -1;
                    // Fills the last passed, last passed/checked and last failed positions from
                    // the quality list. A value of -1 means there is no such base.
                    AnalysisUtils.CalculateLastPassedCheckedFailedBaseIndex(result.GetCurrentQualityOfBaseCalledSequence(), out lastPassedBaseIndex, out lastPassedCheckedBaseIndex, out lastFailedBaseIndex);

                    #region TrimSequenceForReport
                    // Window trimming keeps qcWindow characters plus the bracket characters that
                    // fall in that span. For example, a window of 10 with 2 brackets in the first
                    // 10 characters keeps 12 characters. If the window is not shorter than the
                    // sequence, the whole sequence is kept.
                    if (_AnalysisReportForm.QualityWindow)
                    {
                        int qcWindow = setup.QualityControlWindow;
                        if (qcWindow < sequence.Length)
                        {
                            int bracketCounter = SQAReportHelper.GetBracketCount(sequence, 0, qcWindow);
                            passedSequence = sequence.Substring(0, qcWindow + bracketCounter);
                        }
                    }
                    else if (_AnalysisReportForm.Passed)
                    {
                        // Keeps everything up to and including the last passed position, so index
                        // 4 gives 5 characters. With no passed base the cell is empty.
                        if (lastPassedBaseIndex > -1)
                            passedSequence = sequence.Substring(0, lastPassedBaseIndex + 1);
                        else
                            passedSequence = string.Empty;
                    }
                    else if (_AnalysisReportForm.PassedChecked)
                    {
                        // Uses the last passed/checked position if there is one, otherwise the
                        // last passed position, otherwise an empty string.
                        if (lastPassedCheckedBaseIndex > -1)
                            passedSequence = sequence.Substring(0, lastPassedCheckedBaseIndex + 1);
                        else if (lastPassedBaseIndex > -1)//back up in case we have a last panned base index
                            passedSequence = sequence.Substring(0, lastPassedBaseIndex + 1);
                        else
                            passedSequence = string.Empty;
                    }
                    #endregion
                    //Sequence transformed for report
                    wellList.Add(passedSequence);


                    #region Add SQA Settings
                    // Value2String turns negative counts into "N/A".
                    if (options.IncludeQualityColumns)
                    {
                        wellList.Add(Value2String(result.GetCurrentPassedBasesFromQualityList()));
                        wellList.Add(Value2String(result.GetCurrentUncertainBasesFromQualityList()));
                        wellList.Add(Value2String(result.GetCurrentFailedBasesFromQualityList()));
                        wellList.Add(Value2String(setup.QualityControlWindow));
                    }
                    #endregion

                    #region Add edit ande Setup edit info
                    // An edited result is reported as "No" under Technical Passed.
                    if (result.IsEdited())
                    {
                        wellList.Add("No");
                    }
                    else
                    {
                        wellList.Add("Yes");
                    }

                    // A changed well analysis setup is reported as "No" under N2.
                    if (Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellIndex, false))
                    {
                        wellList.Add("No");
                    }
                    else
                    {
                        wellList.Add("Yes");
                    }
                    #endregion

                    #region Add Warnings
                    string warn;
                    // Each warning message is followed by "; ", so warnings "A" and "B" give "A;
                    // B; ". A well without warnings gets an empty cell.
                    if (options.IncludeWarningColumns)
                    {
                        warn = string.Empty;
                        foreach (IRegionWarning w in result.GetWarnings())
                            warn += w.Message + "; ";
                        wellList.Add(warn);
                    }
                    #endregion

                    // The row list is copied into a new list before being converted to the array
                    // stored in colData.
                    List<string> newList = new List<string>();
                    newList.AddRange(wellList);
                    colData.Add(newList.ToArray());
                }
            }

            // A count of one means only the header row exists, so the no-results resource text
            // replaces the table.
            if (colData.Count <= 1)
            {
                builder.Append(Resources.NoAnalysisResultsAvailable);
                return builder.ToString();
            }
            else
            {
                // The format writes the header and rows into the builder in its own table syntax.
                reportFormat.ToTable(builder, colData);
                return builder.ToString();
            }
        }

        /// <summary>
        /// In selected-wells mode, a selected well is kept only if it is also a used well, in
        /// selection order. GetUsedWells is called again for each selected well, and a well
        /// selected twice appears twice.
        /// </summary>
        protected override int[] WellsToGenerateReportFor()
        {
            int[] wells;
            if (reportForm.SelectedWells)
            {
                List<int> selectedWells = new List<int>();
                int[] filteredSelectedWells = GetSelectedWells();
                foreach (int well in filteredSelectedWells)
                    foreach (int usedWell in GetUsedWells())
                        if (well == usedWell)
                            selectedWells.Add(well);

                wells = selectedWells.ToArray();
            }
            else
                wells = GetUsedWells();

            // Unless row sorting is chosen, the wells are reordered column-wise according to the
            // run's plate format.
            if (!_AnalysisReportForm.Settings.SortedByRows)
                wells = PlateFormat.ConvertToColumnSorted(wells, _controller.AnalysisProv.RunDocument.PlateFormat);

            return wells;
        }

        /// <summary>
        /// Negative values print as "N/A", so -1 gives "N/A" and 0 gives "0".
        /// </summary>
        private string Value2String(int value)
        {
            if (value < 0)
                return "N/A";
            else
                return value.ToString();
        }
        #endregion

    }
}
