/*
 * Builds the full PDF report for an SQA run with iTextSharp, in a purple theme set up by the
 * constructor. GeneratePdfReport opens the file at the given path and writes a header, an optional
 * list of selected wells, run info, the run log and the analysis parameters. It then writes one
 * block per well: well info, a pyrogram or histogram image, the basecalled sequence tables,
 * warnings and a legend. The pyrogram/histogram choice on SQAFullReportForm steers both the image
 * drawn and, through GetUsedWells, which wells are offered. Errors while writing content are
 * printed into the PDF, and the document is closed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Reports.Full_Report;
using PririRa.Gui.SQA.Histogram;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = iTextSharp.text.Font;

namespace PririRa.Gui.SQA.Reports
{
    using Analysis = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
    class SQAFullReport : BaseFullReport
    {
        /// <summary>
        /// Histogram control passed in by the caller; GetHistogram clears and redraws it for each
        /// well, so wells must be rendered one after another.
        /// </summary>
        protected HistogramControl HistogramView;

        public SQAFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtr, HistogramControl histogramCtr)
            : base(controller, pyrogramCtr)
        {
            // Converts the GDI purple into an iText BaseColor from its RGB parts so the title and
            // header fonts share the application colour.
            ApplicationColor = new iTextSharp.text.BaseColor(Colors.SQAPurple.R, Colors.SQAPurple.G, Colors.SQAPurple.B);
            titleTextFont = FontFactory.GetFont("Times", 16, Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, Font.BOLD, ApplicationColor);
            reportName = "SQA Full Report";
            // One form instance is held both as the SQA-specific form and as the base reportForm,
            // so the base class and this class read the same user choices.
            fullReportForm = new SQAFullReportForm();
            reportForm = fullReportForm;
            reportForm.Text = reportName;
            HistogramView = histogramCtr;
            // Wells without an analysis result are included and marked as not analyzed.
            CheckAnalysisResult = false;
        }

        #region GetTextConfig

        protected override void GeneratePdfReport(IRun run, String path)
        {
            // The well numbers returned here drive both the selected-wells line and the per-well
            // loop below, so both follow the same order.
            int[] cellArray = GetCellArrayList(run);

            Document document = null;
            try
            {
                // step 1: creation of a document-object
                document = new Document();

                // step 2:
                // we create a writer that listens to the document
                // and directs a PDF-stream to a file
                var writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
                // Makes iText place images in the order they are added instead of deferring them,
                // which keeps each well's image next to that well's text.
                writer.StrictImageSequence = true;


                // step 3: we open the document
                document.Open();
            }
            catch
            {
                // If the file cannot be created or the document cannot be opened, the user is told
                // and nothing more is written.
                DisplayMessageBoxCannotSaveDocument();
                return;
            }

            // step 4: jump to the next page
            try
            {
                // Table header ------------------------------------------------ //
                var ReportHeader = new Paragraph(reportName, HeaderTextFont);
                document.Add(ReportHeader);
                document.Add(Chunk.Newline);

                var title = new Paragraph(Properties.LocalizedUserMessages.SequenceQualityData, titleTextFont)
                               {Leading = 15};

                document.Add(title);
                document.Add(Chunk.Newline);

                // Selected Wells -------------------------------------------------- //
                if (reportForm.SelectedWells)
                {
                    var sResult = "";


                    foreach (var well in cellArray)
                    {
                        // Joins the well names, each followed by the short separator, e.g. wells
                        // A1 and B2 give "A1, B2, " before the trailing part is trimmed.
                        sResult += PlateFormat.WellName(controller.RunDocument.PlateFormat, well) +
                                   Properties.LocalizedUserMessages.SHORT_WELL_SEPARATOR;
                    }
                    // Cuts the last two characters, i.e. the trailing separator taken as two
                    // characters long; this needs at least one well in cellArray.
                    sResult = sResult.Remove(sResult.Length - 2);
                    string sRet = Properties.LocalizedUserMessages._Wells;
                    // The label becomes plural when the joined text is longer than two characters,
                    // so "A1, B2" reads as plural while a single two-character name such as "A1"
                    // stays singular.
                    if (sResult.Length > 2)
                        sRet += "s";

                    title = new Paragraph(sRet + Properties.LocalizedUserMessages._Colon + " " + sResult, textFont_10)
                    {
                        Leading = 5
                    };
                    document.Add(title);

                }
                document.Add(Chunk.Newline);

                // Table for general run info -------------------------------------- //
                document.Add(GetRunInfoTable(run));

                document.Add(Chunk.Newline);

                // Run log ---------------------------------------------------------- //
                document.Add(GetRunLogParagraph(run));

                document.Add(Chunk.Newline);

                //Add info abount featues
                WriteAnalysisParameters(document, run, cellArray);
                WriteLockedAssay(document, cellArray);
                // Notification Message if RunResult edited
                WriteAnalysisResultHeader(document, run, cellArray, Properties.LocalizedUserMessages.ResultHasBeenEdited);

                // Run Data Analysis ------------------------------------------------- //
                foreach (var well in cellArray)
                {
                    // The latest result can be null for a well that was never analyzed; the
                    // helpers below and the warning block check for that.
                    ISQAWellAnalysisResult result = Analysis.GetLatestResult(run, well);

                    document.Add(WellInfoParagraphSQA(run, well, result));

                    //Add Pyrogram
                    SQAFullReportForm sqaFullReportForm = reportForm as SQAFullReportForm;
                    MemoryStream image = null;
                    if (sqaFullReportForm.RawPyrogramSelected)
                    {
                        image = GetPyrogram(well);
                    }
                    else
                    {
                        image = GetHistogram(well);
                    }

                    if (image != null)
                    {
                        // The stream is rewound before decoding so the image is read from its
                        // first byte.
                        image.Position = 0;
                        System.Drawing.Image bmp = System.Drawing.Image.FromStream(image);
                        iTextSharp.text.Image jpg = PdfImages.GetInstance(bmp);
                        // Scales to fit inside 500 by 200 points and keeps the aspect ratio; a
                        // 1000x400 histogram image, at the same 2.5:1 ratio, ends up exactly 500
                        // by 200.
                        jpg.ScaleToFit(500, 200);
                        document.Add(jpg);
                    }

                    //Add basecalled sequence
                    document.Add(WellInfoParagraphSQABasecalledSequence(result));

                    document.Add(Chunk.Newline);

                    //Warning messages               
                    var jParagraph = new Paragraph("");
                    // With a result, the paragraph is rebuilt with KeepTogether and a leading of
                    // 10 so the warnings stay on one page; without one, a fixed notice is written
                    // instead.
                    if (result != null)
                    {
                        jParagraph = new Paragraph("");
                        jParagraph.KeepTogether = true;
                        jParagraph.Leading = 10;
                        jParagraph.Add(GetWarningParagraph(result));
                    }
                    else
                    {
                        jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.WarningIsNotCalculated, textFont_10));
                        jParagraph.Add(Chunk.Newline);
                    }

                    //Legend ---------------------------------------------------------------------
                    jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.ReportLegend));
                    jParagraph.Add(Chunk.Newline);

                    document.Add(jParagraph);
                }
            }
            catch (PyroSmartException)
            {
                // This exception type is passed on unchanged to the caller rather than written
                // into the PDF.
                throw;
            }
            catch (Exception e)
            {
                // Any other failure is appended as text, so the partly written report is still
                // saved and shows the error.
                var pException = new Paragraph(Properties.LocalizedUserMessages.ExceptionWhileGeneratingReport + e);
                document.Add(pException);
            }
            finally
            {
                // step 5: we close the document
                ReportEngine.SafelyCloseDocument(document);
            }
        }

        #endregion

        protected override int[] GetSelectedWells()
        {
            // Wells the user has selected in the view, in the order the view returns them.
            return controller.View.GetSelectedCells().ToArray();
        }

        protected override int[] GetUsedWells()
        {
            SQAFullReportForm sqaFullReportForm = reportForm as SQAFullReportForm;
            // In pyrogram mode every active well with an analysis setup is used; histogram mode
            // keeps only those that have an SQA result to plot.
            if (sqaFullReportForm.RawPyrogramSelected)
                return controller.GetActiveWellsWithAnalysisSetup();

            List<int> wells = new List<int>();

            HistogramControl histoGramm = HistogramView;
            SQAAnalysisController sqaController = controller as SQAAnalysisController;

            foreach (var well in controller.GetActiveWellsWithAnalysisSetup())
            {
                // Without a histogram control or an SQA controller, no well passes and the list
                // ends up empty.
                if (histoGramm != null && sqaController != null)
                {
                    // A new histogram controller is built per well only to test whether an
                    // analysis result exists for it.
                    var histogramController = new SQAHistogramController(well, controller);

                    if (histogramController.SQAWellAnalysisResult != null)
                    {
                        wells.Add(well);
                    }
                }
            }
            return wells.ToArray();
        }

        #region GetTextConfig

        /// <summary>
        /// Returns a paragraph that lists each region warning under a heading, or a no-issues
        /// message when the result has no warnings.
        /// </summary>
        protected Paragraph GetWarningParagraph(ISQAWellAnalysisResult result)
        {
            Paragraph jParagraph;

            jParagraph = new Paragraph("");
            jParagraph.KeepTogether = true;
            jParagraph.Leading = 10;


            IRegionWarning[] warnings = result.GetWarnings();
            if (warnings.Length > 0)
            {
                jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.PossibleIssues, textFont_8));
                jParagraph.Add(Chunk.Newline);
                foreach (var warning in warnings)
                {
                    jParagraph.Add(new Chunk(warning.Message, textFont_8));
                    jParagraph.Add(Chunk.Newline);
                }
                jParagraph.Add(Chunk.Newline);
            }

            // No warning availabe 
            if (jParagraph.Chunks.Count <= 3)
            {
                jParagraph = new Paragraph("");
                jParagraph.KeepTogether = true;
                jParagraph.Leading = 10;
                jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.NoIssuesFound, textFont_8));
                jParagraph.Add(Chunk.Newline);
            }

            return jParagraph;
        }


        /// <summary>
        /// Renders the shared histogram control for one well to an image stream, or returns null
        /// when the well has no SQA result, in which case GeneratePdfReport adds no image.
        /// </summary>
        protected virtual MemoryStream GetHistogram(int wellNr)
        {
            HistogramControl histoGramm = HistogramView;
            // Clearing first stops the previous well's histogram from remaining in the image.
            histoGramm.Clear();
            histoGramm.BackColor = System.Drawing.Color.White;

            var histogramController = new SQAHistogramController(wellNr, controller);
            if (histogramController.SQAWellAnalysisResult != null)
            {
                histogramController.LoadHistogram(histoGramm);
                // The title is blanked because the well name already appears in the paragraph
                // above the image.
                histoGramm.Title = "";

                // 1000x400 pixels gives a 2.5:1 image that the caller scales to 500 by 200 points.
                return histoGramm.GetImageStream(1000, 400);
            }

            return null;
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// Supplies the base report with the latest SQA result for well i, which may be null.
        /// </summary>
        protected override IWellAnalysisResult GetAnalysisresult(IRun run, int i)
        {
            return Analysis.GetLatestResult(run, i);
        }

        #endregion

        #region ParagraphCreation

        /// <summary>
        /// Builds the well block: a bold well name, then type, sample and note; method version,
        /// setup-changed, locked and edited notices appear only when a result exists.
        /// </summary>
        protected Paragraph WellInfoParagraphSQA(IRun run, int wellID, ISQAWellAnalysisResult result)
        {
            // Well Info
            var jParagraph = new Paragraph("");
            jParagraph.KeepTogether = true;
            jParagraph.Leading = 10;
            jParagraph.Add(new Chunk(Properties.LocalizedUserMessages._Well_ + " " + PlateFormat.WellName(controller.RunDocument.PlateFormat, wellID), textFont_10_bold));
            jParagraph.Add(Chunk.Newline);
            jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.Type + ": " + run.GetWellSetupName(wellID), textFont_10));
            jParagraph.Add(Chunk.Newline);
            jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.Sample + ": " + run.GetWellInfoSampleNote(wellID), textFont_10));
            jParagraph.Add(Chunk.Newline);
            jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.Note + ": " + run.GetWellInfoNote(wellID), textFont_10));
            jParagraph.Add(Chunk.Newline);

            if (result != null)
            {
                string sTheVersion = result.GetMethodVersion();
                jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.Method + " " + sTheVersion, textFont_10));
            }

            // The notices below depend on the analysis having run, so wells without a result show
            // only their setup fields.
            if (result != null)
            {
                jParagraph.Add(Chunk.Newline);
                // Notification Message if Assay Setup Changed
                if (Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false))
                {
                    jParagraph.Add(Chunk.Newline);
                    jParagraph.Add(new Chunk(PririRa.Gui.Base.Properties.Resources.AssayParametersEdited, textFont_10));
                }

                //Notification if lock flag of wellsetup is set
                var wellSetup = controller.RunDocument.GetWellSetup(wellID);
                // The lock flag is read from the run document's well setup, not from the analysis
                // result.
                if (wellSetup.Locked)
                {
                    jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.WellRunnedWithLockedAssay, textFont_10));
                    jParagraph.Add(Chunk.Newline);

                }

                if (result.IsEdited())
                {
                    jParagraph.Add(Chunk.Newline);
                    jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.ResultHasBeenEdited2, textFont_10));
                }
            }

            jParagraph.Add(Chunk.Newline);
            return jParagraph;
        }

        /// <summary>
        /// Returns an empty paragraph for a null result; otherwise a full-width sequence table
        /// followed by a smaller table with the quality counts.
        /// </summary>
        protected Paragraph WellInfoParagraphSQABasecalledSequence(ISQAWellAnalysisResult result)
        {
            Paragraph jParagraph = new Paragraph("");

            if (result != null)
            {
                var pTableT = new PdfPTable(2);
                pTableT.HorizontalAlignment = Element.ALIGN_LEFT;
                pTableT.DefaultCell.NoWrap = false;
                pTableT.KeepTogether = true;
                // Relative column widths: 20 of 104 parts, about a fifth of the page, for the
                // label and the rest for the sequence cell filled by SQAReportHelper.
                int[] headerwidthsT = { 20, 84 };
                pTableT.SetWidths(headerwidthsT);
                // Border width 0 makes the default cells borderless, so the label and sequence
                // read as plain text rather than a boxed grid.
                pTableT.DefaultCell.BorderWidth = 0;
                pTableT.WidthPercentage = 100;

                pTableT.AddCell(new Phrase(Properties.LocalizedUserMessages.BasecalledSequence, textFont_10));

                SQAReportHelper.AddSequenceCell(result, pTableT);

                jParagraph.Add(pTableT);

                PdfPTable pTable = new PdfPTable(2);
                pTable.HorizontalAlignment = Element.ALIGN_LEFT;
                pTable.DefaultCell.NoWrap = false;

                pTable.KeepTogether = true;
                // The counts table spans 30% of the page, split one third for the label and two
                // thirds for the number.
                int[] headerwidths = { 30, 60 };
                pTable.SetWidths(headerwidths);
                pTable.WidthPercentage = 30;

                pTable.AddCell(new Phrase(Properties.LocalizedUserMessages.QualityListSymbols, textFont_10_bold));
                pTable.AddCell(new Phrase(Properties.LocalizedUserMessages.Results, textFont_10_bold));
                pTable.AddCell(new Phrase(Properties.LocalizedUserMessages.PassedBases, textFont_10));
                // Each count is taken from the result's current quality list, so edited results
                // show their edited counts.
                pTable.AddCell(new Phrase(result.GetCurrentPassedBasesFromQualityList().ToString(), textFont_10));
                pTable.AddCell(new Phrase(Properties.LocalizedUserMessages.UncertainBases, textFont_10));
                pTable.AddCell(new Phrase(result.GetCurrentUncertainBasesFromQualityList().ToString(), textFont_10));
                pTable.AddCell(new Phrase(Properties.LocalizedUserMessages.FailedBases, textFont_10));
                pTable.AddCell(new Phrase(result.GetCurrentFailedBasesFromQualityList().ToString(), textFont_10));

                jParagraph.Add(new Chunk(Properties.LocalizedUserMessages.QualityList, textFont_10));
                jParagraph.Add(pTable);
            }

            return jParagraph;
        }

        #endregion
    }
}
