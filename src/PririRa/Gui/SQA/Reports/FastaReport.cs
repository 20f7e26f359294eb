/*
 * Builds a FASTA-style text report of base-called sequences for the wells of a run. The
 * constructor sets up the base report engine to offer only FASTA and text output, and attaches a
 * FastaReports form whose options are read later, when the report is generated. GenerateReport
 * passes the current format to GenerateRawDataReport, which picks the wells and can reorder them
 * by column. For each well it writes a header line starting with ">" that holds the well ID, the
 * sample note and the file name. It then writes a sequence line, chosen by the first option set on
 * the form, but only if both an analysis result and a setup exist.
 */
namespace PririRa.Gui.SQA.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
    using PririRa.Gui.Base;
    using PririRa.Gui.Base.Reports;
    using PririRa.Interfaces;
    using PririRa.Utils;

    /// <summary>
    /// Class holds the Fasta Report.
    /// </summary>
    /// <seealso cref="PyroMark.Gui.Base.Reports.ReportEngine" />
    public class FastaReport : ReportEngine
    {
        protected AnalysisPolymorphismController controller;
        private FastaReports fastaReport;
        public FastaReport(AnalysisPolymorphismController controller)
            :
            base()
        {
            // The form is created here and later becomes reportForm. Its AllWells, Settings and
            // sequence options decide which wells and which sequence variant go into the output.
            fastaReport = new FastaReports();

            this.controller = controller as AnalysisPolymorphismController;
            // FASTA and plain text are the only formats switched on for this report. CSV,
            // tab-delimited, HTML and PDF are all switched off.
            supportCsv = false;
            supportTabDelimited = false;
            supportHtml = false;
            supportPdf = false;
            supportFasta = true;
            supportText = true;
            CheckAnalysisResult = false;

            this.reportName = Properties.Resources.FastaReportName;
            this.runName = controller.Name;
            this.fastaReport.Text = this.reportName;
            this.reportForm = this.fastaReport;
        }

        protected override string GenerateReport()
        {
            return this.GenerateRawDataReport(this.format);
        }

        protected string GenerateRawDataReport(ReportFormat reportFormat)
        {
            StringBuilder sbFasta = new StringBuilder();
            // With AllWells set, every used well of the controller is exported. Otherwise only the
            // cells selected in the view are exported, in the order they are returned.
            int[] wellsToBeExported = fastaReport.AllWells ? this.controller.GetUsedWells() : this.controller.View.GetSelectedCells().ToArray();

            if (!fastaReport.Settings.SortedByRows)
            {                
                // When rows-first order is not wanted, the positions are re-sorted by column using
                // the run document's plate format. Each well is then written in that new order.
                wellsToBeExported = PlateFormat.ConvertToColumnSorted(wellsToBeExported, ((IRunData)this.controller.AnalysisProv.RunDocument).PlateFormat);
            }

            foreach (int wellPosition in wellsToBeExported)
            {
                ISQAWellAnalysisResult sqaResult = (ISQAWellAnalysisResult)this.controller.GetLatestAnalysisResult(wellPosition);
                BaseEntryController setup = this.controller.GetWellSetupController(wellPosition) as BaseEntryController;
                ISQAWellAnalysisSetup sqaSetup = setup.AnalysisSetup as ISQAWellAnalysisSetup;

                // Every well gets a header line starting with ">", even when it has no result or
                // setup.
                sbFasta.Append(">");

                // if the dimensions of the plate are 12x8 print 96 well format, if they are 8x3 print 24 well format.
                if (((AnalysisPolymorphismController)this.controller).PlateColumns == 12 && ((AnalysisPolymorphismController)this.controller).PlateRows == 8)
                {
                    // Only 12x8 and 8x3 plates get a well ID in the header. Any other plate size
                    // leaves the ID out. For example, position 13 on a 12x8 plate is written as
                    // "B2 ".
                    sbFasta.Append(this.GetWellID96(wellPosition) + " ");
                } 
                else if (((AnalysisPolymorphismController)this.controller).PlateColumns == 8 && ((AnalysisPolymorphismController)this.controller).PlateRows == 3)
                {
                    sbFasta.Append(this.GetWellID24(wellPosition) + " ");
                }

                string fastaComment = ((IRunData)this.controller.RunDocument).GetWellInfoSampleNote(wellPosition);
                if (fastaComment != null)
                {
                    // Only Environment.NewLine sequences are replaced with spaces, so a multi-line
                    // sample note still fits on the single header line.
                    fastaComment = fastaComment.Replace(Environment.NewLine, " ");
                    sbFasta.Append(fastaComment + " ");
                }

                string filePath = this.controller.Document.Source;
                // Only a backslash is treated as a directory separator. For example, "dir\run1"
                // becomes "run1", and a path without a backslash is used unchanged.
                int bslashPos = filePath.LastIndexOf('\\');
                if (bslashPos != -1)
                {
                    filePath = filePath.Substring(bslashPos + 1);
                }
                sbFasta.Append(filePath);
                sbFasta.Append(Environment.NewLine);

                // If either the result or the setup is missing, the record has a header and no
                // sequence line.
                if (sqaResult != null && sqaSetup != null)
                {
                    // This current base-called sequence is written unchanged when none of the four
                    // options is set. The options are tested in a fixed order, and the first one
                    // that is true wins.
                    string bases = sqaResult.GetCurrentBaseCalledSequence();
                    List<string> basesQuality = sqaResult.GetCurrentQualityOfBaseCalledSequence();
                    if (this.fastaReport.FullSequence)
                    {
                        bases = sqaResult.GetCurrentBaseCalledSequenceForFasta(null);
                    }
                    else if (this.fastaReport.QualityWindow)
                    {
                        // The size of the quality window comes from the well's own analysis setup,
                        // not from the report form.
                        int bsQual = sqaSetup.QualityControlWindow;

                        bases = SQAReportHelper.GetQualityWindowBaseCalledSequenceForFastaReport(bases, bsQual, sqaResult);
                    }
                    else if (this.fastaReport.Passed)
                    {
                        bases = SQAReportHelper.GetPassedBaseCalledSequenceForFastaReport(bases, basesQuality, sqaResult);
                    }
                    else if (this.fastaReport.PassedChecked)
                    {
                        bases = SQAReportHelper.GetPassedAndCheckedBaseCalledSequenceForFastaReport(bases, basesQuality, sqaResult);
                    }

                    sbFasta.Append(bases);
                    sbFasta.Append(Environment.NewLine);
                }
            }

            return sbFasta.ToString();
        }

        /// <summary>
        /// Copies characters that are not '-' until nrOfBases of them have been taken, so dashes
        /// never count toward the limit. For example, "AC-GT" with 3 gives "ACG", and nrOfBases of
        /// 0 gives an empty string.
        /// </summary>
        private static string GetBasecalledSequence(string basecalledSequence, int nrOfBases)
        {
            StringBuilder sb = new StringBuilder();

            int len = Math.Min(basecalledSequence.Length, nrOfBases);
            int baseCount = 0;

            foreach (char c in basecalledSequence)
            {
                if (c != '-')
                {
                    if (baseCount == nrOfBases)
                    {
                        break;
                    }
                    sb.Append(c);
                    baseCount++;
                }
            }


            return sb.ToString();
        }

        /// <summary>
        /// Get the well ID in Plate Row Vs Plate Column, For example Well ID in 24 Well Plate is A1.
        /// </summary>
        /// <param name="idx">The idx.</param>
        private string GetWellID24(int idx)
        {
            string well;
            // The index is zero-based, with 8 wells per row. So 0 gives A1, 8 gives B1 and 23
            // gives C8. Any index of 24 or more still falls into row C, as C9 and upward.
            if (idx < 8)
            {
                well = "A" + (idx + 1).ToString();
            }
            else if (idx > 7 && idx < 16)
            {
                well = "B" + (idx - 7).ToString();
            }
            else
            {
                well = "C" + (idx - 15).ToString();
            }

            return well;
        }

        /// <summary>
        /// Get the well ID in Plate Row Vs Plate Column, For example Well ID in 96 Well Plate is A1.
        /// </summary>
        /// <param name="idx">The idx.</param>
        private string GetWellID96(int idx)
        {
            string well;
            // The index is zero-based, with 12 wells per row. Each branch subtracts the row's
            // start index minus one. So 13 gives B2 and 95 gives H12, while 96 or more gives H13
            // and upward.
            if (idx < 12)
            {
                well = "A" + (idx + 1).ToString();
            }
            else if (idx < 24)
            {
                well = "B" + (idx - 11).ToString();
            }
            else if (idx < 36)
            {
                well = "C" + (idx - 23).ToString();
            }
            else if (idx < 48)
            {
                well = "D" + (idx - 35).ToString();
            }
            else if (idx < 60)
            {
                well = "E" + (idx - 47).ToString();
            }
            else if (idx < 72)
            {
                well = "F" + (idx - 59).ToString();
            }
            else if (idx < 84)
            {
                well = "G" + (idx - 71).ToString();
            }
            else
            {
                well = "H" + (idx - 83).ToString();
            }

            return well;
        }
    }
}
