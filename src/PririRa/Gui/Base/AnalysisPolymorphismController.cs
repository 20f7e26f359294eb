using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base.Reports;


namespace PririRa.Gui.Base
{
	/// <summary>
	/// This class contains the Controls needed for all Polymorphism Assays.
	/// </summary>
	public class AnalysisPolymorphismController : AnalysisControllerDecorator
	{
        #region Variables

        /// <summary>
        /// The current view of the implemented controller.
        /// </summary>
        protected IAnalysisView _view;

        /// <summary>
        /// The setup to use for analysis.
        /// </summary>
        protected IWellAnalysisSetup _setupToUseForAnalysis;

        /// <summary>
        /// Gets the analysis type handled by the controller.
        /// </summary>
        public string Type
        {
            get { return type; }
        }

        /// <summary>
        /// Gets or sets the current view. The view is also handed to the analysis provider.
        /// </summary>
        public IAnalysisView View
        {
            get { return _view; }
            set
            {
                _view = value;
                // Keeps the provider's view in step with the controller's view, so a view assigned
                // here is the one the provider reports to.
                analysisProvider.View = _view;
            }
        }

        /// <summary>
        /// Gets the setup to use for analysis.
        /// </summary>
        public IWellAnalysisSetup SetupToUseForAnalysis
        {
            get { return _setupToUseForAnalysis; }
        }

        /// <summary>
        /// A local cache for processed analysis results.
        /// </summary>
        protected Dictionary<int, IWellAnalysisResult> _results = new Dictionary<int, IWellAnalysisResult>(24); 

        /// <summary>
        /// The internal storage of the cells that should be analyzed.
        /// </summary>
        protected List<Cell> _cells_to_analyze = new List<Cell>();

        /// <summary>
        /// The analysis type handled by the controller.
        /// </summary>
        protected string type = String.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Builder inheriting from a BaseAnalysiscontroller.
        /// </summary>
        /// <param name="controller"></param>
        public AnalysisPolymorphismController(IAnalysisController controller)
            : base(controller)
        {
        }

        /// <summary>
        /// Is called from the analysis provider, when one of the wells gets updated.
        /// </summary>
        /// <param name="wellNr"></param>
        protected virtual void WellAnalysisUpdated(int wellNr)
        {
            // Any provider wired through AnalysisProv calls this method on each well update, so
            // derived controllers must override it.
            throw new NotImplementedException();
        }

        #endregion

        #region Indirect methodes

        /// <summary>
        /// Gets this object.
        /// </summary>
        public AnalysisPolymorphismController AnalysisPolymorphismControllerObject
        {
            get { return this; }
        }

        #endregion

        #region Analysis Provider
        
        /// <summary>
        /// Gets or sets the analysis provider object, used for asynchronous analysis 
        /// of a collection of wells.
        /// </summary>
        public PririRa.PlugInInterfaces.IPlugInAnalysisProvider AnalysisProv
        {
            get
            {
                return analysisProvider;
            }
            set
            {
                analysisProvider = (AnalysisProvider)value;
                // Each assignment adds another handler without removing the one on the previous
                // provider. Assigning the same provider twice makes WellAnalysisUpdated run twice
                // per update.
                analysisProvider.WellUpdated += new WellAnalyzeUpdatedEventHandler(WellAnalysisUpdated);
            }
        }
        private AnalysisProvider analysisProvider;

        /// <summary>
        /// Analyzes all the wells that has the assay as the current one.
        /// </summary>
        /// <param name="assayType">The assay type to analyze </param>
        /// <returns></returns>
        public bool AnalyzeAll(AssayTypeFlag assayType)
        {
            // The flag becomes true only when the run completed, and an existing true flag is
            // overwritten with false if the analysis did not complete.
            bool analysis_completed = analysisProvider.AnalyzeAllWells(assayType);

            // Set the dirty flag to false OR imidiately after now, only in the case where
            // an analysis was actually performed.
            Dirty = analysis_completed;

            // Return a flag to indicate whether or not the analysis was SUCCESSFUL!
            return analysis_completed;
        }

        /// <summary>
        /// Analyzes only those wells that was selected from the controller object.
        /// </summary>
        /// <param name="assayType">The assay type to analyze</param>
        /// <returns></returns>
        public bool AnalyzeSelected(AssayTypeFlag assayType)
        {
            // Analyze the selected wells only
            bool analysis_completed = analysisProvider.AnalyzeSelectedWells(assayType);

            // Set the dirty flag to false if not allready dirty - before the analysis, only if the
            // analysis function is sucessful!
            if (!Dirty)
            {
                // Unlike AnalyzeAll, an existing dirty state is never cleared here. A failed
                // selective run leaves the flag as it was.
                Dirty = analysis_completed;
            }

            // Return a flag to indicate whether or not the analysis was SUCCESSFUL!
            return analysis_completed;
        }
        #endregion

        #region Analysis functions

        /// <summary>
        /// Analyzes and applies the setup.
        /// </summary>
        /// <param name="entry_doc"></param>
        /// <param name="wellSetupNr"></param>
        /// <param name="wellsToAnalyze"></param>
        public virtual void AnalyzeAndApplyAnalysisSetupUpdate(IWellSetup entry_doc, int wellSetupNr, int[] wellsToAnalyze)
        {
            throw new NotImplementedException(Properties.LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// Asks, whether you want to export or not ...
        /// </summary>
        /// <param name="well"></param>
        /// <param name="entry_doc"></param>
        /// <returns></returns>
        public bool AnalyzeAndApplyChangeWithQuery(int well, IWellSetup entry_doc)
        {
            // from_well is the source well whose setup is offered to the others. It is added to
            // the target list in both accepted branches, so it is always re-analyzed as well.
            int from_well = well;
            List<int> matchingWells = new List<int>();
            List<int> matchingWellsWithPossibleDispownames55 = new List<int>();

            // These candidates share the source well's dispensation order and name. Locked setups
            // among them are filtered out in the loop below.
            matchingWellsWithPossibleDispownames55.AddRange(RunDocument.GetWellsWithMatchingDispensationorderAndName(from_well));

            for (int i = 0; i < matchingWellsWithPossibleDispownames55.Count; i++)
            {
                // check if the set up is unlocked and if so
                // we can add it to the list of the others ...
                IWellSetup setupForCurrentWell = RunDocument.GetWellSetup(matchingWellsWithPossibleDispownames55[i]);
                // Wells with a locked setup are never offered or updated, even though they match
                // the source well.
                if (!setupForCurrentWell.Locked)
                {
                    matchingWells.Add(matchingWellsWithPossibleDispownames55[i]);
                }
            }

            // Measurements not carried out with the same dispensation order and Assay cannot be analyzed using a setup exported from another well.
            ApplyAnalysisSetupQuestionDialog dialog = new ApplyAnalysisSetupQuestionDialog(matchingWells, from_well, _view.GetPlateNavigatorControl() as PlateSetupControl);
            DialogResult answer = dialog.ShowDialog();

            switch (answer)
            {
                case DialogResult.Yes:
                    // Only export selected wells.
                    List<ICell> selection = dialog.Selection;
                    List<int> temp_indexes = new List<int>();
                    foreach (ICell cell in selection)
                    {
                        // The dialog selection is checked against the unlocked matches, so a
                        // selected cell outside that list is ignored.
                        if (matchingWells.Contains(cell.CellNumber))
                        {
                            temp_indexes.Add(cell.CellNumber);
                        }
                    }
                    // The source well goes last. If the user also selected it, its number appears
                    // twice in the array.
                    temp_indexes.Add(from_well);

                    int[] temp_well_indexes = temp_indexes.ToArray();

                    AnalyzeAndApplyAnalysisSetupUpdate(entry_doc, from_well, temp_well_indexes);
                    return true;
                case DialogResult.No:
                    // No means "apply to all unlocked matching wells" without narrowing to a
                    // selection. Unlike Yes, this path ignores dialog.Selection.
                    matchingWells.Add(from_well);

                    AnalyzeAndApplyAnalysisSetupUpdate(entry_doc, from_well, matchingWells.ToArray());
                    return true;
                case DialogResult.Cancel:
                // Closing the dialog also lands here, so nothing is analyzed and the caller gets
                // false.
                default:
                    return false;
            }
        }
        #endregion

        #region Pyrogram Controller factory

        /// <summary>
        /// For a specific well number, we return a controller object, which controls a graphic
        /// control for displaying the well.
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns>Returns a controller, which controlls a given pyrogram control object on
        /// the view of the object.
        /// </returns>
        public virtual IBasePyrogramController GetPyrogramController(int wellNr)
        {
            IBasePyrogramController pyrogram_controller = new BasePyrogramController(wellNr, this);
            return pyrogram_controller;
        }
        #endregion

        #region Text information associated with a Pyrogram control

        /// <summary>
        /// Generates a HTML formated string with the overview info for the required pyrogram.
        /// </summary>
        /// <param name="well_number"></param>
        /// <returns></returns>
        public virtual string GenerateOverviewInfo(int well_number)
        {
            return GenerateOverviewInfo(well_number, true);
        }

        public virtual string GenerateOverviewInfo(int well_number, bool includeAnalysisResult)
        {
            // Negative well numbers give an empty string rather than an HTML document, and callers
            // can use that to tell there is no well.
            if (well_number >= 0)
            {
                // The analysis result
                IWellAnalysisResult this_result = GetLatestAnalysisResult(well_number);

                // The overview information
                StringBuilder overviewInfo = new StringBuilder();

                overviewInfo.Append("<html>");
                overviewInfo.Append("<body>");

                overviewInfo.Append("<table style=\"width=100%\">");

                // The header row opens a <tr> that is never closed, and the rows below do the
                // same. The HTML renderer has to tolerate the unclosed rows.
                overviewInfo.Append("<tr style=\"background:#E6E6E6\" style=\"font-size:10.0pt;font-family:Arial\">");
                overviewInfo.Append("<th colspan=\"2\" align=\"left\">");
                overviewInfo.Append(PlateFormat.WellName(RunDocument.PlateFormat, well_number));
                overviewInfo.Append("</th>");

                overviewInfo.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                overviewInfo.Append("<td style=\"width=50%\" valign=\"top\"><B>Assay:<B></td>");
                overviewInfo.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                overviewInfo.Append(GetEntryID(well_number));
                overviewInfo.Append("</td>");

                overviewInfo.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                overviewInfo.Append("<td style=\"width=50%\" valign=\"top\"><B>Sample ID:<B></td>");
                overviewInfo.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                overviewInfo.Append(GetSampleID(well_number));
                overviewInfo.Append("</td>");

                overviewInfo.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                overviewInfo.Append("<td style=\"width=50%\" valign=\"top\"><B>Note:<B></td>");
                overviewInfo.Append("<td style=\"width=50%;solid windowtext 1.0pt\">");
                overviewInfo.Append(GetWellNote(well_number));
                overviewInfo.Append("</td>");

                if (includeAnalysisResult)
                {
                    // A result takes priority. The "setup missing" notice is only considered when
                    // the well has no result at all.
                    if (this_result != null)
                    {
                        overviewInfo.Append(GetWarningText(this_result));
                    }
                    else
                    {
                        // This returns an empty string when the well does have an active setup, so
                        // an unanalyzed well with a setup gets no extra row.
                        overviewInfo.Append(this.CheckIfAnalysisSetupIsMissing(well_number, this.GetAnalysisSetupIsMissingString()));
                    }
                }

                overviewInfo.Append("</table>");
                overviewInfo.Append("</body>");
                overviewInfo.Append("</html>");

                return overviewInfo.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Generated the warning text for the object.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetAnalysisSetupIsMissingString()
        {
            return Properties.LocalizedUserMessages.AnalysisSetupIsMissing;
        }

        /// <summary>
        /// Generates the well info
        /// 
        /// When we want the well info for a well with an analysis setup missing / or which is
        /// an undotected assay / a Pyrosequencing control / a external control, then we can 
        /// use either this method or the GenerateAnalysisInfo method as is, since they will generate 
        /// the same affect. Therefore you will NOT see a difference, between the old version 
        /// program, compared to this version program of PyroSmart - when you open the program.
        /// 
        /// However, when you start the analysis, then you can see the difference between 
        /// the old version program, compared to this version program of PyroSmart. Since the 
        /// affect will be, that the wells will be shown in bold (meaning, that a given analysis 
        /// result exist - which for the new version program means, where you can display another Pyro 
        /// view window).
        /// </summary>
        /// <param name="well_number"></param>
        /// <returns>A HTML formated string or an empty string if the well is empty 
        /// (e.g. not in use)</returns>
        public virtual string GenerateWellInfo(int well_number)
        {
            throw new NotImplementedException(Properties.LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        /// <summary>
        /// Generates the analysis info
        /// 
        /// When we want the well info for a well with an analysis setup missing / or which is
        /// an undotected assay / a Pyrosequencing controll / a external control, then we can 
        /// use either this method or the GenerateWellInfo method as is, since they will generate 
        /// the same affect. Therefore you will NOT see a difference, between the old version 
        /// program, compared to this version program of PyroSmart - when you open the program.
        /// 
        /// However, when you start the analysis, then you can see the difference between 
        /// the old version program, compared to this version program of PyroSmart. Since the 
        /// affect will be, that the wells will be shown in bold (meaning, that a given analysis 
        /// result exist - which for the new version program means, where you can display another Pyro 
        /// view window).
        /// </summary>
        /// <param name="well_number"></param>
        /// <returns>A HTML formated string or an empty string if the well is empty 
        /// (e.g. not in use)</returns>
        public virtual string GenerateAnalysisInfo(int well_number)
        {
            // The analysis result
            IWellAnalysisResult this_result = GetLatestAnalysisResult(well_number);

            // The overview information
            StringBuilder overviewInfo = new StringBuilder();

            overviewInfo.Append("<html>");
            overviewInfo.Append("<body>");

            overviewInfo.Append("<table style=\"width=100%\">");
            if (this_result != null)
            {
                //provide warning information

                // generate warning information
                overviewInfo.Append("<br/>");

                overviewInfo.Append(GetWarningText(this_result));
            }

            overviewInfo.Append("</table>");
            overviewInfo.Append("</body>");
            overviewInfo.Append("</html>");

            return overviewInfo.ToString();
        }
        #endregion

        #region Raw data values

        /// <summary>
        /// Generates a raw data report, with intensities, dispension orders and timestamps.
        /// </summary>
        /// <param name="delimitor"></param>
        /// <returns></returns>
        public string GenerateRawDataReport(string delimitor)
        {
            StringBuilder report = new StringBuilder();
            // Columns follow the order of GetUsedWells, and index below must advance in step with
            // that foreach so that column j belongs to wells[j].
            int[] wells = GetUsedWells();
            // The row count comes from the run's timestamps, so every per-well array must be no
            // longer than this. A longer well array throws IndexOutOfRangeException.
            long[] timestamps = GetTimestamps();
            decimal[,] intensities = new decimal[timestamps.Length, wells.Length];
            long[,] dispensationtimestamps = new long[timestamps.Length, wells.Length];
            string[,] substances = new string[timestamps.Length, wells.Length];

            report.Append("PlateId");
            report.Append(delimitor);
            report.Append(GetPlateId());
            report.Append("\r\n");

            int index = 0;
            foreach (int wellnr in wells)
            {
                IWellData data = ((IRunData)RunDocument).GetWellData(wellnr);
                report.Append(PlateFormat.WellName(RunDocument.PlateFormat, wellnr));
                report.Append(delimitor);
                // Each well spans four columns (timestamp, intensity, dispensation timestamp,
                // substance). The name plus four delimiters keeps the next well's name aligned
                // over its own block.
                report.Append(delimitor);
                report.Append(delimitor);
                report.Append(delimitor);
                decimal[] wellintensities = GetIntensities(wellnr);
                int[] welldispensationmoments = data.GetDispensationMoments();
                string welldispensationorder = data.GetDispensationOrder();

                for (int i = 0; i < wellintensities.Length; ++i)
                {
                    intensities[i, index] = wellintensities[i];
                }
                for (int i = 0; i < welldispensationmoments.Length; ++i)
                {
                    dispensationtimestamps[i, index] = welldispensationmoments[i];
                }
                for (int i = 0; i < welldispensationorder.Length; ++i)
                {
                    // Each character of the dispensation order is one substance. For example, the
                    // order "ACGT" fills rows 0 to 3 of this well's column with "A", "C", "G" and
                    // "T".
                    substances[i, index] = welldispensationorder[i].ToString();
                }
                ++index;
            }

            report.Append("\r\n");
            foreach (int wellnr in wells)
            {
                report.Append("TimeStamp");
                report.Append(delimitor);
                report.Append("Intensity");
                report.Append(delimitor);
                report.Append("Dispensation TimeStamp");
                report.Append(delimitor);
                report.Append("Substance");
                report.Append(delimitor);
            }
            report.Append("\r\n");
            for (int i = 0; i<timestamps.Length; ++i)
            {
                for (int j = 0; j<wells.Length; ++j)
                {
                    report.Append(timestamps[i].ToString());
                    report.Append(delimitor);
                    // Intensities are written with the en-US culture so that the decimal separator
                    // is a dot whatever the user's locale is. This keeps it from clashing with a
                    // comma delimiter.
                    report.Append(intensities[i, j].ToString(System.Globalization.CultureInfo.GetCultureInfo("en-US")));
                    report.Append(delimitor);
                    // Unfilled cells stay 0, so zero moments are left blank. A genuine
                    // dispensation moment of 0 would also print blank.
                    if (dispensationtimestamps[i, j].ToString() != "0") report.Append(dispensationtimestamps[i, j].ToString());
                    report.Append(delimitor);
                    // Rows past the end of the dispensation order keep null and print as an empty
                    // cell.
                    if (substances[i, j] != null) report.Append(substances[i, j]);
                    report.Append(delimitor);
                }
                report.Append("\r\n");
            }
            return report.ToString();
        }

        /// <summary>
        /// Gets the detailed view info for a given pyrogram.
        /// </summary>
        /// <param name="wellNr"></param>
        /// <returns></returns>
        public virtual string GenerateDetailedViewInfo(int wellNr)
        {
            throw new NotImplementedException(Properties.LocalizedUserMessages.NotImplementedExceptionMessage);
        }

        #endregion

        #region information
        /// <summary>
        /// Checks there is an Analysis setup available for the well (e.g. well_number)
        /// </summary>
        /// <param name="well_number"></param>
        /// <param name="warningMessage"></param>
        /// <returns></returns>
        protected string CheckIfAnalysisSetupIsMissing(int well_number, string warningMessage)
        {
            StringBuilder warningText = new StringBuilder();

            // check if there is an Analysis setup available for this well:
            int[] wellsHasAnalysisSetup = GetActiveWellsWithAnalysisSetup();
            // Starts as missing and is cleared only when the well is found among the active wells
            // with a setup. An empty list therefore always reports it as missing.
            bool analysisSetupIsMissing = true;
            foreach (int wellWithSetup in wellsHasAnalysisSetup)
            {
                if (wellWithSetup == well_number)
                {
                    analysisSetupIsMissing = false;
                    break;
                }
            }

            if (analysisSetupIsMissing)
            {
                string title = "Information";
                //provide warning information
                warningText.Append(GetWarningTextTitle(title, 2));

                // generate warning information
                warningText.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
                warningText.Append("<td colspan=\"2\">");
                warningText.Append(warningMessage);
                warningText.Append("</td>");
                warningText.Append("</tr>");
            }

            return warningText.ToString();
        }

        /// <summary>
        /// Get the max nr of polymorphisms per dispensation in the run.
        /// </summary>
        /// <returns></returns>
        public virtual int MaxNrPolymorphisms()
        {
            return MaxNrPolymorphisms(GetUsedWells());
        }

        /// <summary>
        /// Calculate the max number of polymorphisms for an array of Wells.
        /// </summary>
        /// <param name="used_wells">Wells to be included in the calculation</param>
        /// <returns></returns>
        public virtual int MaxNrPolymorphisms(int[] used_wells)
        {
            int maxpoly = 0;
            foreach (int wellNr in used_wells)
            {
                // The cast assumes every used well's latest result is a polymorphism result. Any
                // other result type throws InvalidCastException, while a missing result counts as
                // 0.
                int nPoly = NrPolymorphisms((IPolymorphismWellAnalysisResult)GetLatestAnalysisResult(wellNr));
                if (nPoly > maxpoly)
                {
                    maxpoly = nPoly;
                }
            }
            // Returns 0 when used_wells is empty or when no well has a result.
            return maxpoly;
        }

        /// <summary>
        /// This method calculates the number of polymorphisms in the dispensation region of the well
        /// 
        /// We could also have totally removed this method, and have used another command to get this 
        /// number for us directly. However, this method will secure us, when we have a null reference, 
        /// since then it will return 0 - and on top of that when we "re-write" the code - because
        /// we don't need to check for a null reference in every line. Therefore we keep it ... 
        /// 
        /// Because it is a little short cut, and when we have a null reference we have a look at the
        /// polymorphism setup - which is also null, but we don't have to (and also should not) check
        /// for an extra null reference.
        /// 
        /// </summary>
        /// <param name="result">The analysis result to use for the calculation</param>
        /// <returns>Return the number of polymorphisms for an analysis result.</returns>
        protected virtual int NrPolymorphisms(IPolymorphismWellAnalysisResult result)
        {
            if (result != null)
            {
                return result.GetNrPolymorphismsInDispensation();
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Checks whether one of the wells are still present in the user controled object.
        /// </summary>
        /// <returns></returns>
        public bool HasAnalysisResults()
        {
            foreach (int key in GetUsedWells())
            {
                // We don't wants to get a "new" analysis result, since this means that we
                // dynamically want to perform an analysis, just because of this request.
                object result = GetLatestAnalysisResult(key);
                if (result != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks whether one of the selected wells are still present in the user controled object.
        /// </summary>
        /// <returns></returns>
        public bool HasSelectedWellsAnalysisResults()
        {
            // Only selected cells are checked. With no selection, the method returns false even if
            // other wells have results.
            foreach (int key in _view.GetSelectedCells().ToArray())
            {
                // We don't wants to get a "new" analysis result, since this means that we
                // dynamically want to perform an analysis, just because of this request.
                object result = GetLatestAnalysisResult(key);
                if (result != null)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Analysis

        /// <summary>
        /// Gets the Latest Analysis Result for the well - in case it has any. If it has not 
        /// been analyzed, then we return null.
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public virtual IWellAnalysisResult GetLatestAnalysisResult(int idx)
        {
            // The base controller has no stored results, so it always returns null. Every
            // result-dependent method here treats that as "not analyzed" unless a subclass
            // overrides it.
            return null;
        }
        #endregion

        #region Quality

        /// <summary>
        /// Get the quality of the analysis. Returns the quality of the analysis if there is a result and a
        /// proper analysis setup else Quality.Analyzing is returned as its expected that there will not
        /// be a valid analysis result for the current well after the analysis is done.
        /// </summary>
        /// <param name="result">The result to test</param>
        /// <returns></returns>
        public Quality GetAnalysisQuality(IPolymorphismWellAnalysisResult result)
        {
            if (result != null)
            {
                return result.GetOverallQuality();
            }
            // A missing result reports Analyzing rather than Failed. Quality colouring then shows
            // the well as unanalyzed.
            return Quality.Unanalyzed;
        }
        #endregion

        #region S2A
        /// <summary>
        /// Gives you the S2A setting for the analysis result.
        /// </summary>
        /// <param name="result">The result to test</param>
        /// <returns></returns>
        public string GetS2A(IPolymorphismWellAnalysisResult result)
        {
            string s2a = string.Empty;
            if (result != null)
            {
                IPolymorphismWellAnalysisSetup setup = result.GetPolymorphismSetup();
                // A missing result or setup gives an empty string rather than null.
                if (setup != null)
                {
                    s2a = setup.GetS2A();
                }
            }
            return s2a;
        }
        #endregion

        #region Reference Peaks
        /// <summary>
        /// Sets that a given "spot" on the pyrogram has been chosen as the "good" reference peak,
        /// which should be taken into consideration when evaluating the data.
        /// </summary>
        /// <param name="refPeaks"></param>
        /// <param name="wellNr"></param>
        public virtual void SetReferencePeaks(bool[] refPeaks, int wellNr)
        {
            throw new NotImplementedException(Properties.LocalizedUserMessages.NotImplementedExceptionMessage);
        }
        #endregion

        #region Colors
        /// <summary>
        /// Gets the quality colors for the regions in the current assay.
        /// </summary>
        /// <param name="result">The result to test</param>
        /// <returns></returns>
        public List<Color> GetQualityColors(IPolymorphismWellAnalysisResult result)
        {
            List<Color> list = new List<Color>();
            if (result != null)
            {
                int regions = result.GetNrRegions();

                for (int region = 0; region < regions; region++)
                {
                    int[] indexes =
                        result.WhatDispensationsArePartOfThisRegion(
                            region);
                    // Regions with no dispensations or no polymorphisms add no colour. The
                    // returned list can therefore be shorter than GetNrRegions, and its indexes do
                    // not always match region numbers.
                    if (indexes != null)
                    {
                        if (indexes.Length > 0)
                        {
                            int[] blankPolyIdx =
                                result.
                                    GetIndexesForPolymorphismsInRegion(
                                        region);
                            if (blankPolyIdx.Length > 0)
                            {
                                // Only the first polymorphism in the region decides the region's
                                // colour. Quality values not listed here also fall back to the
                                // unanalyzed colour.
                                switch (
                                    result.GetPolymorphismQuality(
                                        blankPolyIdx[0]))
                                {
                                    case Quality.Passed:
                                        list.Add(Colors.PassedColor);
                                        break;
                                    case Quality.Check:
                                        list.Add(Colors.CheckColor);
                                        break;
                                    case Quality.Failed:
                                        list.Add(Colors.FailedColor);
                                        break;
                                    case Quality.Unanalyzed:
                                        list.Add(Colors.UnAnalyzedColor);
                                        break;
                                    case Quality.AnalysisException:
                                        list.Add(Colors.AnalysisExceptionColor);
                                        break;
                                    case Quality.AnalysisNotSupported:
                                        list.Add(Colors.AnalysisNotSupportedColor);
                                        break;
                                    default:
                                        list.Add(Colors.UnAnalyzedColor);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            return list;
        }
        #endregion

        public string GetInfoMessages(int[] polyIdxs, IPolymorphismWellAnalysisResult result)
        {
            StringBuilder sb = new StringBuilder();

            IRegionWarning[] maxWarn = new IRegionWarning[0];

            // Only the longest warning list among the given polymorphisms is used, and on a tie
            // the first one found wins. Messages unique to shorter lists are dropped.
            foreach (int idx in polyIdxs)
            {
                // result must not be null here, unlike in the other result helpers in this class.
                IRegionWarning[] warn = result.GetGeneralPolymorphismWarnings(idx);
                if (warn.Length > maxWarn.Length)
                {
                    maxWarn = warn;
                }
            }

            foreach (IRegionWarning w in maxWarn)
            {
                if (w.Severity == WarningSeverity.Information)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append("\n");
                    }

                    // Only Information-level messages are collected, separated by a plain newline
                    // with no trailing one.
                    sb.Append(w.Message);
                }
            }

            return sb.ToString();
        }

        #region Warnings
        /// <summary>
        /// Returns an HTML formatted string with a title for a warning section.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="colspan"></param>
        /// <returns></returns>
        protected static string GetWarningTextTitle(string title, int colspan)
        {
            StringBuilder text = new StringBuilder();

            text.Append("<tr style=\"background:#E6E6E6\">");
            // title is inserted as raw HTML without escaping.
            text.Append("<th colspan=\"" + colspan.ToString() + "\" align=\"left\" style=\"font-size:10.0pt;font-family:Arial\">" + title + "</th>");
            text.Append("</tr>");

            return text.ToString();
        }

        /// <summary>
        /// Gets an HTML formatted string with a warning message
        /// </summary>
        /// <param name="warning"></param>
        /// <param name="colspan"></param>
        /// <returns></returns>
        protected static string GetWarningTextMessage(IRegionWarning warning, int colspan)
        {
            StringBuilder text = new StringBuilder();

            text.Append("<tr style=\"font-size:8.0pt;font-family:Arial\">");
            text.Append("<td colspan=\"" + colspan.ToString() + "\">");
            // The leading dash marks each message as a list item inside the table cell.
            text.Append("-" + warning.Message);
            text.Append("</td>");
            text.Append("</tr>");

            return text.ToString();
        }

        /// <summary>
        /// Gets a warning text describing the warnings for the dispensation.
        /// </summary>
        /// <param name="result">The result to generate the warning string for</param>
        public virtual string GetWarningText(IWellAnalysisResult result)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// As the four-argument form; the screens pass the well's result along with its warnings.
        /// </summary>
        public string GenerateWarningText(IRegionWarning Exception, IRegionWarning[] generalInformation, IRegionWarning[] generalWarnings, IRegionWarning[][] polyWarningsArray, PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult result)
        {
            return GenerateWarningText(Exception, generalInformation, generalWarnings, polyWarningsArray);
        }

        /// <summary>
        /// Gets a warning text describing the warnings for the dispensation.
        /// </summary>
        /// <param name="Exception">The exception send from the analysis</param>
        /// <param name="generalInformation">General information from the analysis</param>
        /// <param name="generalWarnings">General warnings from the analysis</param>
        /// <param name="polyWarningsArray">Warnings for the individual polymorphisms</param>
        /// <returns>A formatted warning string</returns>
        public string GenerateWarningText(IRegionWarning Exception, IRegionWarning[] generalInformation, IRegionWarning[] generalWarnings, IRegionWarning[][] polyWarningsArray)
        {
            StringBuilder text = new StringBuilder();
            int colspan = 2;

            if (Exception != null)
            {
                // An exception result replaces all other content. General and per-polymorphism
                // warnings are not shown at all.
                return PririRa.Gui.Base.BaseAnalysisController.CreateExceptionMessage(colspan, Exception);
            }

            if ((generalInformation != null) && (generalInformation.Length > 0))
            {
                text.Append(GetWarningTextTitle("General Information", colspan));
                // write the information
                foreach (IRegionWarning warning in generalInformation)
                {
                    text.Append(GetWarningTextMessage(warning, colspan));
                }
            }
            if ((generalWarnings != null) && (generalWarnings.Length > 0))
            {
                text.Append(GetWarningTextTitle("General Warnings", colspan));
                // write the information
                foreach (IRegionWarning warning in generalWarnings)
                {
                    text.Append(GetWarningTextMessage(warning, colspan));
                }
            }
            // This is the highest general-warning severity. Per-polymorphism warnings are shown
            // only if it is above Information, and only at or above the running maximum.
            WarningSeverity severity = PririRa.Gui.Base.BaseAnalysisController.GetHighestSeverity(generalWarnings);
            if ((severity != WarningSeverity.Information)
                    && (polyWarningsArray != null))
            {
                bool firstPoly = true;
                // write the dispensation warnings
                for (int i = 0; i < polyWarningsArray.Length; i++)
                {
                    if ((polyWarningsArray[i] != null)
                            && (polyWarningsArray[i].Length > 0))
                    {
                        // check the severity and update if needed
                        WarningSeverity severity_temp = PririRa.Gui.Base.BaseAnalysisController.GetHighestSeverity(polyWarningsArray[i]);
                        // The threshold only ever rises as positions are walked, so a later
                        // position can hide warnings that an earlier position with the same
                        // severity showed.
                        severity = severity_temp > severity
                                            ? severity_temp
                                            : severity;
                        bool writeCellname = true;
                        if ((polyWarningsArray[i] != null) &&
                                (polyWarningsArray[i].Length > 0))
                        {
                            // Only show warnings >= the maximum severity found
                            // for general warnings.
                            foreach (IRegionWarning warning in
                                    polyWarningsArray[i])
                            {
                                // The DispensationPartake warning is not shown
                                if (warning.Type != WarningType.DispensationPartake &&
                                        warning.Severity >= severity &&
                                        warning.Severity !=
                                                WarningSeverity.Information)
                                {
                                    // The "Warnings" header is written lazily, only once a warning
                                    // actually passes the filters, so it never appears without
                                    // entries below it.
                                    if (firstPoly)
                                    {
                                        text.Append(GetWarningTextTitle("Warnings", colspan));
                                        firstPoly = false;
                                    }
                                    if (writeCellname)
                                    {
                                        // Positions are shown 1-based, so array index 0 is
                                        // labelled "Position 1".
                                        text.Append(GetWarningTextTitle("Position " + (i + 1).ToString(), colspan));
                                        writeCellname = false;
                                    }
                                    text.Append(GetWarningTextMessage(warning, colspan));
                                }
                            }
                        }
                    }
                }
            }

            return text.ToString();
        }
        #endregion

        public string GenerateAnalysisLogReport(int wellNr, ReportFormat reportFormat)
        {
            StringBuilder sb = new StringBuilder(1000);

            int numberOfResults = RunDocument.NrWellAnalysisResult(wellNr);

            sb.Append(reportFormat.Doc_start);

            List<KeyValuePair<string, string>> table =
                    new List<KeyValuePair<string, string>>();
            sb.Append(reportFormat.H1_start);
            sb.Append("Analysis Log Report, Run: ");
            sb.Append(Name);
            sb.Append(reportFormat.H1_end);

            sb.Append(reportFormat.NewLine + reportFormat.B_start + "Well ");
            sb.Append(RunDocument.WellNrToWellName(wellNr));
            sb.Append(reportFormat.B_end);

            // Results are stored oldest first but numbered in reverse. For example, with three
            // stored results of this type, they are labelled 3, 2 and 1 in that order.
            int resultNumber = numberOfResults + 1;
            for (int n = 0; n < numberOfResults; n++)
            {
                IWellAnalysisResult result = RunDocument.GetWellAnalysisResult(wellNr, n);
                // Results of other analysis types are skipped without using up a number. Their
                // count is still in numberOfResults, though, so the numbering starts higher than
                // the count of shown results.
                if (result.Type == type)
                {
                    resultNumber--;
                    // This heading is emitted for every result and is followed by no assay name.
                    sb.Append(reportFormat.H2_start + "The Assay for the run was " + reportFormat.H2_end + reportFormat.NewLine);
                    sb.Append(reportFormat.H2_start);
                    sb.Append("Analysis Result " + Convert.ToString(resultNumber));
                    sb.Append(reportFormat.H2_end);
                    sb.Append(reportFormat.NewLine);
                    sb.Append(reportFormat.Table_start);
                    table.Clear();
                    table.Add(new KeyValuePair<string, string>("Date:",
                            result.CreatedDate.ToShortDateString()));
                    table.Add(new KeyValuePair<string, string>("Analyzed By:",
                            result.CreatedBy));
                    table.Add(new KeyValuePair<string, string>("Time:",
                            result.CreatedDate.ToShortTimeString()));
                    table.Add(new KeyValuePair<string, string>("Type:",
                            result.Type));
                    table.Add(new KeyValuePair<string, string>(
                            "Analysis Version:",
                            result.MethodMajorVersion + "." +
                            result.MethodMinorVersion + "." +
                            result.MethodBuildVersion));
                    reportFormat.ToTable(sb, table, 1);
                    AddResultAndSetupInformationToAnalysisLog(sb, result, reportFormat);
                }
            }

            //Append document End to certain programming language files
            sb.Append(reportFormat.Doc_end);

            return sb.ToString();
        }

        protected virtual void AddResultAndSetupInformationToAnalysisLog(StringBuilder report, IWellAnalysisResult result, ReportFormat reportFormat)
        {
            throw new Exception("Not yet implemented.");
        }

        #region Overridden Methods
        /// <summary>
        /// Exports an analysis result to the data base.
        /// </summary>
        public override void Save()
        {
            // Pending well edits in the view are committed first so that the base save persists
            // them. A null View throws here before anything is saved.
            View.ApplyWellChangesWhenSaving();
            base.Save();
        }

        /// <summary>
        /// Exports an analysis result to a file.
        /// </summary>
        /// <param name="file_name">The file to export</param>
        public override void Save(string file_name)
        {
            // The ordering is the same as in Save(): view changes are committed before the file is
            // written.
            View.ApplyWellChangesWhenSaving();
            base.Save(file_name);
        }
        #endregion

        private delegate void RefreshCallback();
    }
}
