/*
 * Base class for report commands. Subclasses set the support flags, names and an optional
 * reportForm, and override GenerateReport, GeneratePdfReport and the well queries, which default
 * to empty arrays or true. Execute drives the flow: it checks for analysis results, shows the
 * report form (whose preview request runs reportForm_PreViewEvent), and asks for a file name and
 * format through a save dialog built from the enabled formats. It then writes the text report
 * itself or lets the subclass write a PDF. The dialog's one-based filter index is translated back
 * through the same Filter() string, two entries per format.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Utils.FileDialogs;
using System.IO;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using System.Text;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    public class ReportEngine
    {
        #region Enums

        #endregion

        #region Private Members

        /// <summary>
        /// Each filter is a description and a pattern separated by '|'. FilterIndexToString and
        /// FilterIndexToExtension rely on that pairing when splitting the combined filter, and
        /// GetFormat matches descriptions against these strings.
        /// </summary>
        protected const string htmlFilter = "HTML document(*.html)|*.html";
        private const string tabDelimitedfilter = "TSV (Tab delimited)|*.tsv";
        protected const string csvFilter = "CSV (Comma delimited)|*.csv";
        protected const string pdfFilter = "PDF document|*.pdf";
        protected const string fastaFilter = "Fasta document (*fas)|*.fas";
        protected const string textFilter = "Text Documents (*txt)|*.txt";

        /// <summary>
        /// Serves as the default document name, the message box caption and the prefix of preview
        /// temp files.
        /// </summary>
        protected string reportName;

        protected string runName;
        /// <summary>
        /// Temporary file path if user clicked on "Preview report"
        /// </summary>
        protected string preViewFileName;
        #endregion

        #region Protected Members
        protected BaseReportForm reportForm;
        /// <summary>
        /// When left empty, Execute fills it as reportName plus runName; after the save dialog it
        /// holds the chosen path, with the extension ensured.
        /// </summary>
        protected string reportDocumentName;
        /// <summary>
        /// Set from the chosen filter description; GetFormat leaves it null for PDF, text and
        /// Fasta.
        /// </summary>
        protected ReportFormat format;

        /// <summary>
        /// Subclasses toggle these flags to choose which formats the save dialog offers and which
        /// generation path Execute takes.
        /// </summary>
        protected bool supportHtml = true;
        protected bool supportTabDelimited = true;
        protected bool supportCsv = true;
        protected bool supportPdf = false;
        protected bool supportFasta = false;
        protected bool supportText = false;
        /// <summary>
        /// When false, both the run-level result check and the selected-wells result check are
        /// skipped.
        /// </summary>
        protected bool CheckAnalysisResult = true;
        #endregion
        #region Public Functions

        /// <summary>
        /// Only PyroSmartException is caught here; any other exception still passes through the
        /// finally block, which unhooks the preview handler and restores the cursor.
        /// </summary>
        public void Execute()
        {
            try
            {
                if (CheckAnalysisResult && !HasTheRunAnyAnalysisResults())
                {
                    DisplayMessageBoxCannotGenerateReport();
                    return;
                }

                // The handler is attached before the modal dialog so that preview clicks during it
                // build temporary reports. It is removed in finally, so repeated Execute calls on
                // the same form do not stack handlers.
                if (reportForm != null)
                {
                    //Show the form that the user selects what to generate
                    reportForm.PreViewEvent += new BaseReportForm.preViewEventHandler(reportForm_PreViewEvent);

                    reportForm.ShowDialog();
                    if (reportForm.DialogResult != DialogResult.OK)
                        return;

                    // The selected-wells check can only run after the form closes with OK, because
                    // SelectedWells holds the user's choice made there.
                    if (reportForm.SelectedWells && !HasTheSelectedWellsAnyAnalysisResults() && CheckAnalysisResult)
                    {
                        DisplayMessageBoxCannotGenerateReportSelectedWellsHasNoResults();
                        return;
                    }
                }
                

                // For example, reportName "Summary" and runName "Run1" give "Summary Run1"; a
                // blank runName leaves just reportName.
                if (reportDocumentName == null || reportDocumentName == "")
                {
                    reportDocumentName = reportName;
                    if (!string.IsNullOrEmpty(runName))
                    {
                        reportDocumentName = reportDocumentName + " " + runName;
                    }
                }

                //Show dialog that prompts for save location and file format
                DialogResult dlgRes = PromptForLocationAndFormat();
                // Cancelling the save dialog ends Execute without generating anything.
                if (dlgRes != DialogResult.OK)
                    return;

                Cursor.Current = Cursors.WaitCursor;
                // PromptForLocationAndFormat has already appended the filter's extension, so
                // choosing PDF makes the name end in .pdf; the comparison is case-sensitive.
                bool pdfChosen = supportPdf && reportDocumentName.EndsWith(".pdf");

                // The text formats share one path, and the generated string is written with
                // Encoding.Unicode (UTF-16).
                if ((supportCsv | supportHtml | supportTabDelimited) && !pdfChosen)
                {
                    //Generate the report
                    string report = GenerateReport();

                    //Save report
                    SaveReport(report, reportDocumentName, Encoding.Unicode);
                }

                // Runs independently of the block above. When both are enabled, the report is
                // generated again and the same file is rewritten with ASCII encoding, which is the
                // content that remains.
                if (supportFasta && !pdfChosen)
                {
                    //Generate the report
                    string report = GenerateReport();

                    //Save report
                    SaveReport(report, reportDocumentName, Encoding.ASCII);
                }
                
                if (pdfChosen)
                {
                    //Generate the report
                    GeneratePdfReport(reportDocumentName);
                }

                Cursor.Current = Cursors.Default;
            }
            catch (PyroSmartException ex)
            {
                PyroSmartMessageBox.Show(ex.Message, reportName, MessageBoxButtons.OK);
            }
            finally
            {
                if (reportForm != null)
                    reportForm.PreViewEvent -= new BaseReportForm.preViewEventHandler(reportForm_PreViewEvent);

                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Builds a temporary preview in the system temp folder and opens it with the program
        /// associated with its extension.
        /// </summary>
        private void reportForm_PreViewEvent()
        {

            try
            {
                
                Cursor.Current = Cursors.WaitCursor;



                if (supportHtml)
                {
                    // Earlier previews are matched by the same reportName-plus-"(" prefix and
                    // ").html" suffix used to name the new file.
                    FileOperations.DeleteTemporaryFiles(Path.GetTempPath(), reportName + "(", ").html");

                    preViewFileName = Path.GetTempPath() + FileOperations.GetNewUnusedFileName(Path.GetTempPath(), reportName + "(", ").html");
                    // HTML is the first block in Filter, so with supportHtml set, index 1 is
                    // always the HTML description and format becomes HTML.
                    format = GetFormat(FilterIndexToString(1));
                    preViewFileName += ").html";

                    //Generate the report
                    string report = GenerateReport();

                    //Save report
                    SaveReport(report, preViewFileName, Encoding.Unicode);
                }

                // If both HTML and PDF are supported, this block runs second and its PDF path
                // replaces preViewFileName, so only the PDF is opened.
                if (supportPdf)
                {
                    FileOperations.DeleteTemporaryFiles(Path.GetTempPath(), reportName + "(", ").pdf");

                    preViewFileName = Path.GetTempPath() + FileOperations.GetNewUnusedFileName(Path.GetTempPath(), reportName + "(", ").pdf");
                    preViewFileName += ").pdf";

                    //Generate the report
                    GeneratePdfReport(preViewFileName);
                }

                // The cursor is restored before the file is opened. A Win32Exception from
                // Process.Start, raised when the file cannot be opened (for example when no
                // program is associated with it), is reported below as missing software.
                Cursor.Current = Cursors.Default;

                //Open generated file in associated program
                System.Diagnostics.Process.Start(preViewFileName);

            }
            catch (PyroSmartException ex)
            {
                PyroSmartMessageBox.Show(ex.Message, reportName, MessageBoxButtons.OK);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                //Something went wrong and the report could not be generated
                PyroSmartMessageBox.Show(LocalizedUserMessages.SoftwareNotFound);
            }
            catch (Exception ex)
            {
                //Something went wrong and the report could not be generated
                PyroSmartMessageBox.Show(string.Format(LocalizedUserMessages.report_ErrorGeneratingReport, ex.Message));
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        #endregion

        #region Messageboxes

        /// <summary>
        /// These notices use the asterisk (information) icon, whereas the save failure below uses
        /// the error icon.
        /// </summary>
        public void DisplayMessageBoxCannotGenerateReport()
        {
            PyroSmartMessageBox.Show(LocalizedUserMessages.Report_CannotGenerateReportNoAnalysisResults,
                "Generate Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public void DisplayMessageBoxCannotGenerateReportSelectedWellsHasNoResults()
        {
            PyroSmartMessageBox.Show(LocalizedUserMessages.Report_CannotGenerateReportNoAnalysisResultsSelectedWells,
                "Generate Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// Shown by SaveReport for any write failure, such as the target file being held open by
        /// another program.
        /// </summary>
        public void DisplayMessageBoxCannotSaveDocument()
        {
            PyroSmartMessageBox.Show(LocalizedUserMessages.TextReportInUse,
               "Generate Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Clean up code for the document, to reduce duplicates and unclear code :)
        /// </summary>
        /// <param name="doc"></param>
        protected static void SafelyCloseDocument(iTextSharp.text.Document doc)
        {
            // Wrapping the close failure in PyroSmartException means that, when it happens inside
            // GeneratePdfReport during Execute, Execute's catch shows it with the report name as
            // caption.
            try
            {
                doc.Close();
            }
            catch (Exception e)
            {
                string msg = String.Format(
                    LocalizedUserMessages.report_ErrorGeneratingReport, e.Message);
                throw new PyroSmartException(msg, e);
            }
        }

        #endregion

        #region Privates

        /// <summary>
        /// Builds the dialog filter in a fixed order (HTML, TSV, CSV, PDF, text, Fasta), joining
        /// the enabled entries with '|'. With the default flags only three formats are present, so
        /// dialog indexes 1 to 3 mean HTML, TSV and CSV.
        /// </summary>
        private string Filter()
        {
            string filter = string.Empty;

            if (supportHtml)
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += "|";
                }
                filter += htmlFilter;
            }

            if (supportTabDelimited)
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += "|";
                }
                filter += tabDelimitedfilter;
            }

            if (supportCsv)
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += "|";
                }
                filter += csvFilter;
            }

            if (supportPdf)
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += "|";
                }
                filter += pdfFilter;
            }

            if (supportText)
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += "|";
                }
                filter += textFilter;
            }

            if (supportFasta)
            {
                if (!string.IsNullOrEmpty(filter))
                {
                    filter += "|";
                }
                filter += fastaFilter;

            }
            return filter;
        }

        /// <summary>
        /// Get the first part of the filter index that the user has chosen.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string FilterIndexToString(int index)
        {
            // Filter indexes are one-based and each format takes two '|' slots, so index i's
            // description is at slot 2i-2; index 3 gives slot 4.
            string[] filters = Filter().Split('|');
            return filters[(index * 2) - 2];
        }

        /// <summary>
        /// Get the extension of the filter index that the user has choosen
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private string FilterIndexToExtension(int index)
        {
            string[] filters = Filter().Split('|');
            // The pattern follows its description at slot 2i-1; for example, index 3 on the
            // default filter gives "*.csv".
            return filters[(index * 2) - 1];
        }

        /// <summary>
        /// Translate filter string into a report format
        /// </summary>
        protected ReportFormat GetFormat(string repformat)
        {
            
            // Matches by substring of the constant filters; the PDF, text and Fasta descriptions
            // match none of them and yield null.
            if (htmlFilter.Contains(repformat))
                return new ReportFormat(ReportFormat.Format.HTML);
            else if (csvFilter.Contains(repformat))
                return new ReportFormat(ReportFormat.Format.CSV);
            else if (tabDelimitedfilter.Contains(repformat))
                return new ReportFormat(ReportFormat.Format.TabDelimited);
            else
                return null;
        }

        #endregion

        #region Report functions


        protected virtual string GenerateReport()
        {
            return String.Empty;
        }

        protected virtual void GeneratePdfReport(string Path)
        {
        }


        /// <summary>
        /// Every exception from the write is swallowed and reported as the file being in use, so
        /// Execute carries on as though the report was saved.
        /// </summary>
        public void SaveReport(string report, string fileName, Encoding encode)
        {
            try
            {
                File.WriteAllText(fileName, report, encode);
            }
            catch
            {
                DisplayMessageBoxCannotSaveDocument();
            }
        }




        /// <summary>
        /// Used to show the save dialog for generating a report
        /// </summary>
        /// <returns></returns>
        private DialogResult PromptForLocationAndFormat()
        {
            //Save as dialog
            PyroSmartSaveFileDialog d = new PyroSmartSaveFileDialog();
            // The current document name seeds the dialog's file name box.
            d.FileName = reportDocumentName;
            d.Filter = Filter();
            
            DialogResult res = d.ShowDialog();
            if (res == DialogResult.OK)
            {
                string fileName = d.FileName;
                // FilterIndex is the one-based position of the filter chosen in the dialog.
                string filterIndex = FilterIndexToExtension(d.FilterIndex);

                string extension = filterIndex.Replace("*", "");

                // Adds the chosen extension unless the name already ends with it, checked
                // case-sensitively; "report" with the CSV filter becomes "report.csv".
                if (!fileName.EndsWith(extension))
                    reportDocumentName = fileName + extension;
                else
                    reportDocumentName = fileName;

                //Set format
                format = GetFormat(FilterIndexToString(d.FilterIndex));
            }
            return res;
            
        }

        /// <summary>
        /// Reads reportForm.SelectedWells, so it needs a report form. Selected wells are kept only
        /// if GetUsedWells also lists them, in selection order. GetUsedWells is called again for
        /// each selected well, and a well listed twice there is added twice.
        /// </summary>
        protected virtual int[] WellsToGenerateReportFor()
        {
            int[] wells;

            if(reportForm.SelectedWells)
            {
                List<int> selectedWellsList = new List<int>();

                wells = GetSelectedWells();

                foreach(int selectedWell in wells)
                {
                    foreach(int t in GetUsedWells())
                    {
                        if(selectedWell == t)
                        {
                            selectedWellsList.Add(selectedWell);
                        }
                    }
                }
                wells = (int [])selectedWellsList.ToArray();
            }
            else
                wells = GetUsedWells();

            return wells;
        }

        /// <summary>
        /// Dispatches on the latest result's type string; a missing result, or a type other than
        /// AQ, CpG or SQA, reports no change.
        /// </summary>
        protected bool HasTheWellAnalysisSetupChanged(IRun run, int wellID)
        {
            bool wasItChanged = false;
            if (run.GetLatestWellAnalysisResult(wellID) != null)
            {
                if (run.GetLatestWellAnalysisResult(wellID).Type == "AQ")
                {
                    wasItChanged = Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false);
                }
                else if (run.GetLatestWellAnalysisResult(wellID).Type == "CpG")
                {
                    wasItChanged = Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false);
                }
                else if (run.GetLatestWellAnalysisResult(wellID).Type == "SQA")
                {
                    wasItChanged = Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false);
                }
            }
            return wasItChanged;
        }

        /// <summary>
        /// Chooses the analysis by the type argument, not by the stored result's type. NQ shares
        /// the AQ analysis, and a missing latest result or any other type gives null.
        /// </summary>
        protected IWellAnalysisResult GetAnalysisresult(IRun run, int wellID, AssayType type)
        {
            if (run.GetLatestWellAnalysisResult(wellID) != null)
            {
                if (AssayType.AQ == type || AssayType.NQ == type)
                {
                    return Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetLatestResult(run, wellID);
                }
                else if (AssayType.CPG == type)
                {
                    return Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.Analysis.GetLatestResult(run, wellID);
                }
                else if (AssayType.SQA == type)
                {
                    return Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis.GetLatestResult(run, wellID);
                }
            }
            return null;
        }

        /// <summary>
        /// Subclass defaults return no wells, and the result checks below always pass, so Execute's
        /// checks have no effect unless overridden.
        /// </summary>
        protected virtual int[] GetUsedWells()
        {
            return new int[0];
        }

        protected virtual int[] GetSelectedWells()
        {
            return new int[0];
        }

        protected virtual bool HasTheRunAnyAnalysisResults()
        {
            return true;
        }

        protected virtual bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return true;
        }

        /// <summary>
        /// Returning wells active for certain analysismode or used wells for certain analysismode
        /// If we have selected wells we will add them to this array and return.
        /// </summary>        
        protected virtual int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return new int[0];
        }

        /// <summary>
        /// The three match grades return their enum names with underscores included (for example
        /// Perfect_Match); No_Score shows "--" and any other value "N/A".
        /// </summary>
        protected static string GetPolymorphismQuality(Quality quality)
        {
            switch (quality)
            {
                case Quality.Perfect_Match:
                case Quality.Acceptable_Match:
                case Quality.Bad_Match:
                    return quality.ToString();
                case Quality.No_Score:
                    return "--";
                default:
                    return "N/A";
            }
        }
        #endregion
    }
}
