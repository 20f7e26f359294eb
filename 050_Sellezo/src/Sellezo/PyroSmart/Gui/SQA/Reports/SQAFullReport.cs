/*
 * Writes the SQA full report as a PDF with iTextSharp. GeneratePdfReport opens a document at the
 * given path and writes the title, run info, the selected wells, the run log, analysis parameters,
 * locked assays and a result header. For each well in the cell array it then adds a well info
 * block, one graph, sequence and quality tables, and a warnings block. The graph is either a raw
 * pyrogram or a histogram, chosen on the report form. One histogram control is shared and redrawn
 * for every well. PyroSmartException propagates, other errors are printed into the PDF, and the
 * document is closed in the finally block.
 */
using System;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.Base.Reports.Full_Report;
using Sellezo.PyroSmart.Gui.SQA.Histogram;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;
using iTextSharp.text.pdf;
using System.Drawing.Imaging;
using iTextSharp.text;
using System.IO;
using Image = iTextSharp.text.Image;

namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    /// <summary>
    /// Full report for SQA runs; it adds SQA colours, fonts, the histogram graph and SQA well
    /// sections to the shared full report base.
    /// </summary>
    class SQAFullReport : BaseFullReport
    {
        #region Construction and Destruction
        public SQAFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtr, HistogramControl histogramCtr)
            : base(controller, pyrogramCtr)
        {
            // The report colour is built from the SQA purple application colour, and both title
            // fonts below use it.
            ApplicationColor = new iTextSharp.text.Color(Colors.SQAPurple.R,
                                                         Colors.SQAPurple.G,
                                                         Colors.SQAPurple.B);
            titleTextFont = FontFactory.GetFont("Times", 16, Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, Font.BOLD, ApplicationColor);

            reportName = "SQA Full Report";

            // The same SQAFullReportForm instance is stored in both fields; the cast of reportForm
            // back to SQAFullReportForm inside the well loop depends on this.
            fullReportForm = new SQAFullReportForm();
            reportForm = fullReportForm;

            base.reportForm.Text = reportName;
            histogramControl = histogramCtr;
            CheckAnalysisResult = false;
        }
        #endregion Construction and Destruction

        #region Methods
        protected override void GeneratePdfReport(IRun run, string path)
        {
            // This array of well numbers fixes which wells appear and in what order, both in the
            // selected-wells line and in the per-well sections.
            int[] cellArr = GetCellArrayList(run);

            // Opening is wrapped in its own try: if the file cannot be created or the document
            // cannot be opened, the user is told and nothing further is written or closed.
            Document document = null;
            try
            {
                document = new Document();
                var writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
                // Makes iTextSharp place images in the order they are added, so each graph stays
                // between its own well text instead of being moved to the next page out of
                // sequence.
                writer.StrictImageSequence = true;
                document.Open();
            }
            catch
            {
                DisplayMessageBoxCannotSaveDocument();
                return ;
            }

            try
            {
                // add title
                document.Add(new Paragraph(reportName, HeaderTextFont));
                document.Add(Chunk.NEWLINE);

                // add run info
                var newPara = new Paragraph("Run Info", titleTextFont) {Leading = 15};
                document.Add(newPara);
                document.Add(Chunk.NEWLINE);

                // The list of selected wells is printed only when the form reports that selected
                // wells are being reported.
                if (reportForm.SelectedWells)
                {
                    string wells = "";
                    foreach (int item in cellArr)
                    {
                        wells = wells + PlateFormat.WellName(controller.RunDocument.PlateFormat, item) + ", ";
                    }
                    // Removes the trailing ", " left by the loop; for wells 3 and 5 the text
                    // "name3, name5, " becomes "name3, name5".
                    wells = wells.Remove(wells.Length - 2);
                    var wellString = "Selected well";
                    // A single well gives "Selected well", and two or more give "Selected wells".
                    if(cellArr.Length > 1) wellString += "s";
                    newPara = new Paragraph(wellString + ": " + wells, textFont_10) { Leading = 5 };
                    document.Add(newPara);
                }

                document.Add(Chunk.NEWLINE);
                document.Add(GetRunInfoTable(run));
                document.Add(Chunk.NEWLINE);

                //Add runlog
                document.Add(GetRunLogParagraph(run));
                document.Add(Chunk.NEWLINE);

                //Add Begin Paramters Used
                WriteAnalysisParameters(document, run, cellArr);

                // add locked assays
                WriteLockedAssay(document, cellArr);

                //AddInDataAnalysisHeaderForSQA
                WriteAnalysisResultHeader(document, run, cellArr, LocalizedUserMessages.ResultHasBeenEdited);
                // Each well gets its own block: info paragraph, graph, sequence and quality
                // tables, then warnings and a separator line.
                foreach (int i in cellArr)
                {
                    // The latest result can be null for a well that was never analyzed; the
                    // helpers called below and the warnings block all check for that.
                    ISQAWellAnalysisResult analyzdResult = Analysis.GetLatestResult(run, i);

                    //Add well info
                    document.Add(WellInfoParagraphSQA(run, i, analyzdResult));

                    MemoryStream ms;
                    
                    SQAFullReportForm form = reportForm as SQAFullReportForm;
                    // The form's raw pyrogram option decides the graph type for every well in the
                    // report.
                    if (form.RawPyrogramSelected)
                    {
                        ms = GetPyrogram(i);
                    }
                    else
                    {
                        ms = GetHistogram(i);                        
                    }
                    // The image stream is rewound so System.Drawing reads it from the start and
                    // not from where writing ended.
                    ms.Position = 0;

                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);

                    // The bitmap is converted to an iText image and encoded as PNG.
                    Image graphImage = Image.GetInstance(img, ImageFormat.Png);
                    // The image is scaled to fit inside 500 by 200 points with its aspect ratio
                    // kept; a 1000 by 400 histogram, for example, becomes exactly 500 by 200.
                    graphImage.ScaleToFit(500, 200);
                    document.Add(graphImage);
                    document.Add(WellInfoParagraphSQABasecalledSequence(analyzdResult));
                    document.Add(Chunk.NEWLINE);

                    var para = new Paragraph("");
                    // KeepTogether asks iTextSharp to keep the warnings block on one page when it
                    // can.
                    if (analyzdResult != null)
                    {
                        para = new Paragraph("")
                                              {
                                                  KeepTogether = true,
                                                  Leading = 10
                                              };

                        para.Add(GetWarningParagraph(analyzdResult));
                    }
                    else
                    {
                        // For an unanalyzed well the warnings block is replaced by this notice,
                        // which still ends with the separator line.
                        para.Add(new Chunk("Well not analyzed.", textFont_10));
                        para.Add(Chunk.NEWLINE);
                    }

                    // seprator line between wells
                    para.Add(new Chunk("_____________________________________________________________________________"));
                    para.Add(Chunk.NEWLINE);
                    document.Add(para);
                }

            }
            catch (PyroSmartException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Any other error is written into the PDF as text, so the user gets a partial
                // report that shows the exception.
                document.Add(new Paragraph("Error when generating pdf: " + e));
            }
            finally
            {
                // Runs on success and on every exception, so the file stream is closed even after
                // a partial write.
                ReportEngine.SafelyCloseDocument(document);
            }
        }

        /// <summary>
        /// Builds the warnings block from the result's region warnings, or a "No warnings."
        /// paragraph when there are none.
        /// </summary>
        protected Paragraph GetWarningParagraph(ISQAWellAnalysisResult result)
        {
            var mainPara = new Paragraph("")
                                      {
                                          KeepTogether = true,
                                          Leading = 10
                                      };

            IRegionWarning[] warningList = result.GetWarnings();
            if (warningList.Length > 0)
            {
                mainPara.Add(new Chunk("Warnings:", textFont_8));
                mainPara.Add(Chunk.NEWLINE);

                foreach (IRegionWarning warning in warningList)
                {
                    mainPara.Add(new Chunk(warning.Message, textFont_8));
                    mainPara.Add(Chunk.NEWLINE);
                }
                mainPara.Add(Chunk.NEWLINE);
            }

            // With at least one warning the paragraph holds the heading, a newline, a message, a
            // newline and a closing newline, five chunks in all, so it is returned. With no
            // warnings it holds zero chunks and the fallback is used.
            if (mainPara.Chunks.Count > 3)
            {
                return mainPara;
            }
            else
            {
                mainPara = new Paragraph("")
                            {
                                KeepTogether = true,
                                Leading = 10
                            };
                mainPara.Add(new Chunk("No warnings.", textFont_8));
                mainPara.Add(Chunk.NEWLINE);

                return mainPara;
            }
        }

        /// <summary>
        /// Redraws the shared histogram control for one well and returns it as an image stream; the
        /// control's earlier drawing is lost.
        /// </summary>
        protected virtual MemoryStream GetHistogram(int wellNr)
        {
            var histogram = histogramControl;

            // Clearing first stops the previous well's histogram from showing up in this well's
            // image.
            histogram.Clear();
            histogram.BackColor = System.Drawing.Color.White;

            var histoController = new SQAHistogramController(wellNr, controller);
            histoController.LoadHistogram(histogram);

            // The title is blanked, likely because the well name is already printed above the
            // image.
            histogram.Title = "";

            // Rendered at 1000 by 400 pixels, which has the same 5:2 shape as the 500 by 200 box
            // used in the PDF.
            return histogram.GetImageStream(1000, 400);
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Returns the latest SQA result for the well; the base class gets results through this
        /// override.
        /// </summary>
        protected override IWellAnalysisResult GetAnalysisresult(IRun run, int i)
        {
            return Analysis.GetLatestResult(run,i);
        }

        /// <summary>
        /// Histogram control passed in by the constructor and redrawn for each well by
        /// GetHistogram.
        /// </summary>
        protected HistogramControl histogramControl;
        #endregion Properties

        #region WellInfo Methods

        /// <summary>
        /// Builds the per-well header with well name, assay, sample ID and note. Only for an
        /// analyzed well does it add the analysis version, then the edited-parameters, locked-assay
        /// and edited-result notices.
        /// </summary>
        protected Paragraph WellInfoParagraphSQA(IRun run, int wellID, ISQAWellAnalysisResult result)
        {
            var paragraph = new Paragraph("")
            {
                KeepTogether = true,
                Leading = 10
            };

            //well
            paragraph.Add(new Chunk(
                "Well: " + PlateFormat.WellName(controller.RunDocument.PlateFormat,
                                                                     wellID),
                textFont_10_bold));
            paragraph.Add(Chunk.NEWLINE);

            //Assay
            paragraph.Add(new Chunk(
                "Assay: " + run.GetWellSetupName(wellID),
                textFont_10));
            paragraph.Add(Chunk.NEWLINE);

            //Sample ID
            paragraph.Add(
                new Chunk("Sample ID: " + run.GetWellInfoSampleNote(wellID),
                          textFont_10));
            paragraph.Add(Chunk.NEWLINE);

            //Note
            paragraph.Add(new Chunk("Note: " + run.GetWellInfoNote(wellID),
                                    textFont_10));
            paragraph.Add(Chunk.NEWLINE);



            if (result != null)
            {
                //add analyzer version
                string version = result.GetMethodVersion();
                paragraph.Add(
                    new Chunk("Analysis version: " + version, textFont_10));                
            }

            if (result != null)
            {
                //Add changed parameters
                paragraph.Add(Chunk.NEWLINE);
                if (Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false))
                {
                    paragraph.Add(Chunk.NEWLINE);
                    paragraph.Add(new Chunk(Resources.AssayParametersEdited, textFont_10));
                }



                //Add option for locked assay
                var aSetup = controller.RunDocument.GetWellSetup(wellID);
                // The locked flag is read from the run document's current well setup, not from the
                // result.
                if (aSetup.Locked)
                {
                    paragraph.Add(
                        new Chunk(
                            LocalizedUserMessages.WellRunnedWithLockedAssay,
                            textFont_10));
                    paragraph.Add(Chunk.NEWLINE);
                }

                //Add edited info
                if (result.IsEdited())
                {
                    paragraph.Add(Chunk.NEWLINE);
                    paragraph.Add(
                        new Chunk(LocalizedUserMessages.ResultHasBeenEdited2,
                                  textFont_10));
                }
            }

            paragraph.Add(Chunk.NEWLINE);
            return paragraph;
        }

        /// <summary>
        /// For an analyzed well, returns the basecalled sequence table, the pass, check and fail
        /// count table, and the quality at the end of the quality window. For a null result it
        /// returns an empty paragraph.
        /// </summary>
        protected Paragraph WellInfoParagraphSQABasecalledSequence(ISQAWellAnalysisResult result)
        {

            var mainParagraph = new Paragraph("");

            if (result != null)
            {
                // Relative widths, so the label column gets 20 of 104 parts of the full-width
                // table.
                int[] colWith1 = { 20, 84 };

                var newTable = new PdfPTable(2)
                {
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    DefaultCell = { NoWrap = false },
                    KeepTogether = true
                };

                newTable.SetWidths(colWith1);
                newTable.DefaultCell.BorderWidth = 0;
                newTable.WidthPercentage = 100;

                newTable.AddCell(new Phrase("Basecalled Sequence:", textFont_10));
                SQAReportHelper.AddSequenceCell(result, newTable);

                mainParagraph.Add(newTable);


                // The quality table is 30% of the page wide, split 30 to 60 between the label and
                // count columns.
                int[] colWith2 = { 30, 60 };

                var passTable = new PdfPTable(2)
                {
                    HorizontalAlignment = Element.ALIGN_LEFT,
                    DefaultCell = { NoWrap = false },
                    KeepTogether = true
                };
                passTable.SetWidths(colWith2);
                passTable.WidthPercentage = 30;

                passTable.AddCell(new Phrase("Quality", textFont_10_bold));
                passTable.AddCell(new Phrase("Number of bases", textFont_10_bold));
                // Rows list the current counts of good, uncertain and failed bases under the
                // labels Passed, Check and Failed.
                passTable.AddCell(new Phrase("Passed", textFont_10));
                passTable.AddCell(new Phrase(result.GetCurrentGoodBases().ToString(), textFont_10));
                passTable.AddCell(new Phrase("Check", textFont_10));
                passTable.AddCell(new Phrase(result.GetCurrentUncertainBases().ToString(), textFont_10));
                passTable.AddCell(new Phrase("Failed", textFont_10));
                passTable.AddCell(new Phrase(result.GetCurrentFailedBases().ToString(), textFont_10));


                mainParagraph.Add(new Chunk(" ", textFont_10));
                mainParagraph.Add(passTable);

                // The setup is cast to the SQA setup to read its quality window length, which is
                // shown in the quality line.
                var setup = result.GetSetup() as ISQAWellAnalysisSetup;
                string quality = result.GetOverallQuality().ToString();
                mainParagraph.Add(new Chunk("Quality at end of Quality Window (" + setup.QualityControlWindow +
                                            " bases): ", textFont_10));
                mainParagraph.Add(new Chunk(quality, textFont_10));
                mainParagraph.Add(Chunk.NEWLINE);
            }
            return mainParagraph;
        }
        #endregion WellInfo Methods
    }
}
