/*
 * Turns the SQA results of a run into FASTA text, with a header line per well and a sequence line
 * where a result exists. The constructor enables only the FASTA and text formats and installs a
 * FastaReports form. GenerateRawDataReport reads that form's options to choose the wells, their
 * order and how much of each base-called sequence to keep. Each header joins GetWellId, the well's
 * sample note and the file name of the document source, and GetBasecalledSequence does the
 * trimming.
 */
using System;
using System.Windows.Forms;
using System.Text;

using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.InterfaceManagers;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.SQA.Pyrogram;
using Sellezo.PyroSmart.Gui.SQA.Histogram;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;

namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    /// <summary>
    /// The SQA FASTA report.
    /// </summary>
    public class FastaReport : ReportEngine
    {
        #region Attributes

        protected AnalysisPolymorphismController controller;

        /// <summary>
        /// Options form; GenerateRawDataReport reads its AllWells, Settings.SortedByRows,
        /// QualityWindow, Passed and PassedChecked values at generation time, and the same form is
        /// installed as the report form.
        /// </summary>
        private FastaReports resultsForm = new FastaReports();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="Sellezo.PyroSmart.Gui.SQA.Reports.FastaReport"/> class.
        /// </summary>
        /// <param name='controller'>
        /// Controller.
        /// </param>
        public FastaReport(AnalysisPolymorphismController controller)
        {
            this.controller = controller;
            this.supportCsv = false;
            this.supportTabDelimited = false;
            supportHtml = false;
            supportPdf = false;
            supportFasta = true;
            supportText = true;

            this.CheckAnalysisResult = false;

            this.reportName = "SQA Analysis FASTA Report";
            this.runName = controller.Name;
            this.resultsForm.Text = this.reportName;
            this.reportForm = this.resultsForm;


        }

        #region Methods

        protected override string GenerateReport()
        {
            // Passes the format held by ReportEngine; the FASTA text built below comes out the
            // same for both enabled formats.
            return this.GenerateRawDataReport(format);
        }

        protected string GenerateRawDataReport(ReportFormat reportFormat)
        {
            StringBuilder report = new StringBuilder();

            int[] usedWells;
            // Either every used well of the run or only the cells selected in the view.
            if (resultsForm.AllWells)
            {
                usedWells = controller.GetUsedWells();
            }
            else
            {
                usedWells = controller.View.GetSelectedCells().ToArray();
            }

			// Unless the settings ask for row order, the well numbers are reordered column by
			// column through PlateFormat.
			if (!resultsForm.Settings.SortedByRows)
			{
				usedWells = PlateFormat.ConvertToColumnSorted(usedWells);
			}

			foreach (int wellCounter in usedWells)
            {
                // The result is cast directly and the setup through as, so either may be null
                // here; the sequence line below needs both.
                ISQAWellAnalysisResult polyResult = (ISQAWellAnalysisResult)controller.GetLatestAnalysisResult(wellCounter);
                BaseEntryController setupController = this.controller.GetWellSetupController(wellCounter) as BaseEntryController;
                ISQAWellAnalysisSetup setup = setupController.AnalysisSetup as ISQAWellAnalysisSetup;

                report.Append("> ");
                report.Append(this.GetWellId(wellCounter) + " ");

                string sampleNode = controller.RunDocument.GetWellInfoSampleNote(wellCounter);
                // Line breaks inside the note become spaces, so the whole header stays on the
                // single line that starts with '>'.
                if (sampleNode != null)
                {
                    sampleNode = sampleNode.Replace(Environment.NewLine, " ");
                    report.Append(sampleNode + " ");
                }

                // Keeps only the text after the last backslash, so a source of
                // "D:\runs\plate1.run" gives "plate1.run"; without a backslash the whole source is
                // used.
                string source = controller.Document.Source;
                int index = source.LastIndexOf(@"\");
                if (index != -1)
                {
                    source = source.Substring(index+1);
                }
                report.Append(source);
                report.Append(Environment.NewLine);

                // A well lacking a result or an SQA setup gets only its header line.
                if (polyResult != null && setup != null)
                {
                    string basecalledSequence = polyResult.GetCurrentBaseCalledSequence();

                    string fastaText = basecalledSequence;

                    // The options are tested in this order and only the first one set applies;
                    // with none set the sequence is written as returned, including any '-'
                    // characters, which the trimming branches drop.
                    if (resultsForm.QualityWindow)
                    {
                        // The quality control window caps the count, e.g. a 40-character sequence
                        // with a window of 60 keeps at most 40 bases.
                        int nrOfBases = Math.Min(basecalledSequence.Length, setup.QualityControlWindow);                       
                        fastaText = GetBasecalledSequence(basecalledSequence, nrOfBases);
                    }
                    else if (resultsForm.Passed)
                    {
                        fastaText = GetBasecalledSequence(basecalledSequence, polyResult.GetCurrentGoodBases());
                    }
                    else if (resultsForm.PassedChecked)
                    {
                        // Keeps good plus uncertain bases, e.g. 30 good and 5 uncertain keep the
                        // first 35 bases.
                        fastaText = GetBasecalledSequence(basecalledSequence, polyResult.GetCurrentGoodBases()+polyResult.GetCurrentUncertainBases());
                    }
                    report.Append(fastaText);
                    report.Append(Environment.NewLine);
                }
            }
			
            return report.ToString();
            
        }

        /// <summary>
        /// Copies characters in order, skipping every '-', and stops once nrOfBases have been kept:
        /// "AC-GT" with 3 gives "ACG", 0 gives an empty string, and asking for more bases than
        /// exist returns them all.
        /// </summary>
        private static string GetBasecalledSequence(string basecalledSequence, int nrOfBases)
        {
            StringBuilder bases = new StringBuilder();
            int maxBases = Math.Min(basecalledSequence.Length, nrOfBases);
            int counter = 0;
            foreach (char bp in basecalledSequence)
            {
                if (bp != '-')
                {
                    if (counter == nrOfBases)
                    {
                        break;
                    }
                    else
                    {
                        bases.Append(bp);
                        counter++;
                    }
                }

            }
            return bases.ToString();
        }

        /// <summary>
        /// Labels a zero-based index in blocks of eight: 0 to 7 give A1 to A8, 8 to 15 give B1 to
        /// B8, and every higher index is labelled C counting from 16, so 10 gives "B3" and 20 gives
        /// "C5".
        /// </summary>
        private string GetWellId(int idx)
        {
            string WellPos;
            if (idx < 8)
            {
                WellPos = "A" + (idx + 1).ToString();
            }
            else if (idx > 7 && idx < 16)
            {
                WellPos = "B" + (idx - 7).ToString();
            }
            else
            {
                WellPos = "C" + (idx - 15).ToString();
            }
            return WellPos;
        }

        #endregion
    }
}
