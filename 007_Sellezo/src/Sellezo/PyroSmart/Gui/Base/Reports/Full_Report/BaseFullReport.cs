/*
 * Builds a full PDF report of a run with iTextSharp and saves it to a given path.
 * GeneratePdfReport first opens the document, then writes these sections in order: a header, an
 * optional list of selected wells, a run info table, the run log, wells with edited parameters,
 * locked-assay wells on a new page, wells with edited quality, and then one section per well.
 * GetCellArrayList chooses the wells from the controller: the selected cells, or the used wells,
 * depending on the form's SelectedWells flag. Each well section draws its pyrogram on the shared
 * PyrogramControl and adds the sequence to analyze, assay tables from WriteAssayTable and the
 * warnings. GetAnalysisresult, WriteAssayTable and the two table-line hooks throw
 * NotImplementedException here, so a derived report overrides them before any well data can be
 * written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Instrument;
using Sellezo.PyroSmart.Utils;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sellezo.PyroSmart.Gui.Base.Reports.Report;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Color = iTextSharp.text.Color;
using Font = iTextSharp.text.Font;

namespace Sellezo.PyroSmart.Gui.Base.Reports.Full_Report
{
    /// <summary>
    /// Extends ReportEngine, overriding its PDF generation and its well-selection and result-check
    /// hooks. The constructor enables PDF output only.
    /// </summary>
    public class BaseFullReport : ReportEngine
    {
        #region Attributes

        /// <summary>
        /// Source of the run document, plate format, well lists, pyrogram controllers and result
        /// checks used by every section of the report.
        /// </summary>
        protected AnalysisPolymorphismController controller;
        /// <summary>
        /// Also stored in reportForm by the constructor. Its SelectedWells flag decides both which
        /// wells are reported and whether the "Selected well(s)" line is printed.
        /// </summary>
        protected FullReportForm fullReportForm = new FullReportForm();

        private ReportFormat reportFormat;
        //to  pyrogram
        protected PyrogramControl pyrogramControl;

        /// <summary>
        /// Colour for the title and header fonts. It is read once, when the constructor builds
        /// those fonts, so changing it afterwards does not recolour them.
        /// </summary>
        protected Color ApplicationColor;

        /// <summary>
        /// Times fonts built once in the constructor. The number in each name is the point size,
        /// and boldTextFont is 8-point bold.
        /// </summary>
        protected Font textFont_8;
        protected Font textFont_10;
        protected Font textFont_10_bold;
        protected Font textFont_12;
        protected Font boldTextFont;

        /// <summary>
        /// Section titles use 16-point bold and the report header uses 20-point bold, both in
        /// ApplicationColor.
        /// </summary>
        protected Font titleTextFont;
        protected Font HeaderTextFont;

        /// <summary>
        /// Full path of a bitmap in the system temp folder. GetTempPath ends with a directory
        /// separator, so plain concatenation yields a valid path.
        /// </summary>
        protected string tmpFileName;
        /// <summary>
        /// Well numbers for the current report, filled by GeneratePdfReport from GetCellArrayList
        /// and kept in the order returned.
        /// </summary>
        protected int[] wells;

        #endregion


        public BaseFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl)
        {
            // ApplicationColor must be set before the title and header fonts are created below,
            // because those fonts take its value at creation.
            ApplicationColor = Color.BLACK;
            runName = controller.Name;
            reportName = "Base Full Report";
            reportForm = fullReportForm;
            this.controller = controller;
            supportCsv = false;
            supportTabDelimited = false;
            supportHtml = false;
            supportPdf = true;
            pyrogramControl = pyrogramCtrl;
            tmpFileName = Path.GetTempPath() + @"TmpPyrogram.bmp"; 
            textFont_8 = FontFactory.GetFont("Times", 8, Font.NORMAL);
            textFont_10 = FontFactory.GetFont("Times", 10, Font.NORMAL);
            textFont_10_bold = FontFactory.GetFont("Times", 10, Font.BOLD);
            textFont_12 = FontFactory.GetFont("Times", 12, Font.NORMAL);
            boldTextFont = FontFactory.GetFont("Times", 8, Font.BOLD);
            titleTextFont = FontFactory.GetFont("Times", 16, Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, Font.BOLD, ApplicationColor);

        }

        /// <summary>
        /// Entry point for the engine's PDF export. It takes the run from the controller and hands
        /// over to the overload that does the writing.
        /// </summary>
        protected override void GeneratePdfReport(string path)
        {
            IRun run = controller.RunDocument;
            reportFormat = new ReportFormat(ReportFormat.Format.HTML);
            GeneratePdfReport(run, path);
        }

        protected virtual void AddIndelLinesToTable(ref PdfPTable resultTable, IPolymorphismWellAnalysisResult iResult, int k, int polymorphisms)
        {
            throw new NotImplementedException("Base does not implement this function");
        }

        protected virtual void AddLinesToTable(ref PdfPTable resultTable, IPolymorphismWellAnalysisResult result, int k,int polymorphisms)
        {
            throw new NotImplementedException("Base does not implement this function");
        }

        /// <summary>
        /// Contract used by WriteAssayData: write the table starting at polymorphism index first
        /// and return how many polymorphisms it covered. The caller advances by that count, so an
        /// override must return at least 1 while first is below polymorphisms.
        /// </summary>
        protected virtual int WriteAssayTable(Document document, IPolymorphismWellAnalysisResult IResult, int first, int polymorphisms)
        {
             throw new NotImplementedException("Base does not implement this function");
        }

        /// <summary>
        /// Works in two phases. First it resolves the wells and opens the file; a SystemException
        /// here shows a message box and returns with nothing written. Then it writes the content.
        /// GetCellArrayList runs before either try block, so its "no well" PyroSmartException
        /// reaches the caller directly.
        /// </summary>
        protected virtual void GeneratePdfReport(IRun run, string path)
        {
            Document document = null;
            wells = this.GetCellArrayList(run);
            try
            {
                document = new Document();
                if (wells != null && document != null)
                {
                    // FileMode.Create creates the file, or overwrites one that exists, and the
                    // writer is bound to the document before Open is called.
                    PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
                    // Makes iText place images in the order they are added, so each pyrogram stays
                    // between its well's text and tables instead of being moved to fit the page.
                    writer.StrictImageSequence = true;
                    document.Open();
                }
                else
                {
                    throw new PyroSmartException(LocalizedUserMessages.Report_CannotGenerateReportNoAnalysisResults);
                }
            }
            catch (SystemException)
            {
                DisplayMessageBoxCannotSaveDocument();
                return;
            }
            // Content phase: a PyroSmartException is rethrown, any other exception is written into
            // the PDF as text, and the finally block closes the document in every case.
            try
            {
                document.Add(new Paragraph(reportName, HeaderTextFont));
                document.Add(Chunk.NEWLINE);
                Paragraph p = new Paragraph("Run Info", titleTextFont);
                p.Leading = 15f;
                document.Add(p);
                document.Add(Chunk.NEWLINE);

                // In selection mode, lists the chosen wells by their plate names under the run
                // info heading.
                if (reportForm.SelectedWells)
                {
                    string selWell = "";
                    foreach (int w in wells)
                    {
                        selWell += PlateFormat.WellName(controller.RunDocument.PlateFormat, w) + ", ";
                    }

                    // Removes the trailing ", ". For example, two wells named X and Y give "X, Y,
                    // ", which becomes "X, Y". GetCellArrayList guarantees at least one well, so
                    // the string is never shorter than two characters here.
                    selWell = selWell.Remove(selWell.Length - 2);
                    string sel = "Selected well";
                    // A comma means more than one well, so the label becomes "Selected wells".
                    if (selWell.Contains(","))
                    {
                        sel += "s";
                    }
                    p = new Paragraph(sel + ": " + selWell, textFont_10);
                    p.Leading = 5f;
                    document.Add(p);
                }

                document.Add(Chunk.NEWLINE);
                document.Add(GetRunInfoTable(run));

                document.Add(Chunk.NEWLINE);
                document.Add(GetRunLogParagraph(run));
                document.Add(Chunk.NEWLINE);
                // Section order matters: WriteLockedAssay starts a new page, so the parameters
                // summary stays on the first page with the run info and log.
                WriteAnalysisParameters(document, run, wells);
                WriteLockedAssay(document, wells);
                this.WriteAnalysisResultHeader(document, run, wells, LocalizedUserMessages.QualitiyEditedInWell);
                WriteAssayData(document, run, wells);
            }
            catch (PyroSmartException)
            {
                throw;
            }
            catch (Exception e)
            {
                // Unexpected errors do not abort the export. The exception text is written into
                // the partly built PDF, which is still closed and saved.
                document.Add(new Paragraph("Error when generating pdf: " + e));
            }
            finally
            {
                SafelyCloseDocument(document);
            }
        }

        /// <summary>
        /// Writes one section per well, in the order of wells: info paragraph, pyrogram image,
        /// sequence to analyze, assay tables, warnings and a separator line.
        /// </summary>
        protected void WriteAssayData(Document document, IRun run, int[] wells)
        {
            foreach (int i in wells)
            {
                IWellAnalysisResult analysisResult = GetAnalysisresult(run, i);
                // result is null when the well has no analysis result or the result is not a
                // polymorphism result. The null branches below print "Well not analyzed." and skip
                // the sequence and tables.
                IPolymorphismWellAnalysisResult result = analysisResult as IPolymorphismWellAnalysisResult;
                Paragraph info = new Paragraph("");
                info.KeepTogether = true;
                info.Leading = 10f;

                document.Add(WellInfoParagraph(run, i, result));

                System.IO.MemoryStream stream = GetPyrogram(i);
                // The stream is rewound so that Image.FromStream reads the image from its first
                // byte.
                stream.Position = 0;

                System.Drawing.Image im = System.Drawing.Image.FromStream(stream);
                iTextSharp.text.Image ima = iTextSharp.text.Image.GetInstance(im, System.Drawing.Imaging.ImageFormat.Png);
                // Keeps the aspect ratio, so the 1000x400 pixel pyrogram image from GetPyrogram is
                // scaled to exactly 500x200 points.
                ima.ScaleToFit(500, 200);
                document.Add(ima);
                GetS2aParagraph(document, result);
                Paragraph polymorphisms = new Paragraph("");

                if (result != null)
                {
                    int polymorphismsInWell = result.GetNrPolymorphismsInDispensation();
                    // k moves only by the count WriteAssayTable returns. For example, with 5
                    // polymorphisms and tables of 3 and then 2, k goes 0, 3, 5 and the loop stops.
                    for (int k = 0; k < polymorphismsInWell; k += 0)
                    {
                        document.Add(Chunk.NEWLINE);
                        int getrows = WriteAssayTable(document, result, k, polymorphismsInWell);
                        k += getrows;
                    }

                    polymorphisms = new Paragraph("");
                    polymorphisms.KeepTogether = true;
                    polymorphisms.Leading = 10f;
                    polymorphisms.Add(GetWarningParagraph(result));
                }
                else
                {
                    polymorphisms.Add(new Chunk("Well not analyzed.", textFont_10));
                    polymorphisms.Add(Chunk.NEWLINE);
                }

                // Separator line that closes each well's section, including for wells that were
                // not analyzed.
                polymorphisms.Add(new Chunk("_____________________________________________________________________________"));
                polymorphisms.Add(Chunk.NEWLINE);
                document.Add(polymorphisms);
            }
        }

        protected virtual IWellAnalysisResult GetAnalysisresult(IRun run, int i)
        {
            throw new NotImplementedException("Base does not implement this function");
        }

        /// <summary>
        /// Writes the "Analysis result" title and, when any reported well has an edited result, the
        /// given text followed by those wells' names. Wells without a result are skipped.
        /// </summary>
        protected virtual void WriteAnalysisResultHeader(Document document, IRun run, int[] wells, string text)
        {
            string selWell = "";
            document.Add(new Paragraph("Analysis result", titleTextFont));
            foreach (int w in wells)
            {
                IWellAnalysisResult result = GetAnalysisresult(run, w);
                if (result != null)
                {
                    if (result.IsEdited())
                    {
                        selWell += PlateFormat.WellName(controller.RunDocument.PlateFormat, w) + ", ";
                    }
                }
            }
            // The list line and its separator appear only when at least one well was edited; the
            // title and the closing line break are always written.
            if (selWell != "")
            {
                selWell = selWell.Remove(selWell.Length - 2);
                if (selWell.Contains(","))
                {
                    text += "s";
                }
                document.Add(new Paragraph(text + ": " + selWell, textFont_10));
                document.Add(new Chunk("_____________________________________________________________________________"));
            }
            document.Add(Chunk.NEWLINE);
        }

        /// <summary>
        /// Writes the "Analysis Parameters" heading and the list of wells only when at least one
        /// well's analysis setup has changed; otherwise this section adds nothing.
        /// </summary>
        protected void WriteAnalysisParameters(Document document, IRun run, int[] wells)
        {
            string well = "";
            foreach (int w in wells)
            {
                if (HasTheWellAnalysisSetupChanged(run, w))
                {
                    well += PlateFormat.WellName(controller.RunDocument.PlateFormat, w) + ", ";
                }
            }

            if (well != "")
            {
                well = well.Remove(well.Length - 2);
                document.Add(new Paragraph("Analysis Parameters", titleTextFont));
                string text = Resources.AssayParametersEditedInWells;
                if (well.Contains(","))
                {
                    text += "s";
                }
                document.Add(new Paragraph(text + ": " + well + '.', textFont_10));
            }
        }

        /// <summary>
        /// Always starts a new page, even when no well is locked, and then lists the locked wells
        /// by name under a sentence chosen for singular or plural.
        /// </summary>
        protected void WriteLockedAssay(Document document, int[] wells)
        {
            string well = "";
            document.NewPage();
            foreach (int w in wells)
            {
                IWellSetup setup = controller.RunDocument.GetWellSetup(w);
                if (setup.Locked)
                {
                    well += PlateFormat.WellName(controller.RunDocument.PlateFormat, w) + ", ";
                }
            }

            if (well != "")
            {
                well = well.Remove(well.Length - 2);
                string text = LocalizedUserMessages.WellRunnedWithLockedAssay;
                if (well.Contains(","))
                {
                    // With several wells, the localized singular message is replaced by this fixed
                    // English sentence.
                    text = "Following wells have been run with a locked assay";
                }
                document.Add(new Paragraph(text, textFont_10));
                document.Add(new Paragraph(well, textFont_10));
            }
        }

        /// <summary>
        /// Table width grows with the column count at 6 percent per column. For example, 10 columns
        /// take 60% of the page width. Rows are not split, and the table is kept together on one
        /// page where possible.
        /// </summary>
        protected virtual PdfPTable GetTable(int columns)
        {
            PdfPTable table = new PdfPTable(columns);
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.DefaultCell.NoWrap = true;
            table.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            table.SplitRows = false;
            table.KeepTogether = true;
            table.WidthPercentage = (float)columns * 6;
            return table;
        }

        /// <summary>
        /// Reuses the shared control: clears it, sets a white background, loads this well's
        /// pyrogram, blanks the title and renders it to a 1000x400 image stream.
        /// </summary>
        protected virtual System.IO.MemoryStream GetPyrogram(int wellNr)
        {
            PyrogramControl pyrogramControl = this.pyrogramControl;
            pyrogramControl.Clear();
            pyrogramControl.BackColor = System.Drawing.Color.White;
            IBasePyrogramController pyrogramController = controller.GetPyrogramController(wellNr);
            pyrogramController.LoadPyrogram(pyrogramControl,true);
            pyrogramControl.Title = "";
            return pyrogramControl.GetImageStream(1000, 400);
        }

        /// <summary>
        /// Two-column table of label and value pairs at 60% of the page width. Values are taken
        /// from the run as they are, and the start date uses its default ToString format.
        /// </summary>
        protected virtual PdfPTable GetRunInfoTable(IRun run)
        {
            PdfPTable table = new PdfPTable(2);
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.WidthPercentage = 60;
            table.AddCell(new Phrase("Run Name", textFont_10));
            table.AddCell(new Phrase(run.Name, textFont_10));
            table.AddCell(new Phrase("Operator", textFont_10));
            table.AddCell(new Phrase(run.CreatedBy, textFont_10));
            table.AddCell(new Phrase("Run Date/Time", textFont_10));
            table.AddCell(new Phrase(run.StartDate.ToString(), textFont_10));
            table.AddCell(new Phrase("Instrument Name", textFont_10));
            table.AddCell(new Phrase(run.InstrumentName, textFont_10));
            table.AddCell(new Phrase("Serial Number", textFont_10));
            table.AddCell(new Phrase(run.SerialNumber, textFont_10));
            table.AddCell(new Phrase("Instrument Method", textFont_10));
            // A run with no instrument setup still gets a value cell, an empty one, so that the
            // label and value columns stay paired.
            if (run.GetInstrumentSetup() != null)
            {
                table.AddCell(new Phrase(run.GetInstrumentSetup().Name, textFont_10));
            }
            else
            {
                table.AddCell(new Phrase("", textFont_10));
            }
            // The run note and the analysis note are combined, each on its own line with the run
            // note first, and this text becomes the last row of the table.
            StringBuilder notes = new StringBuilder();
            if (!String.IsNullOrEmpty(run.Note))
            {
                notes.AppendLine(run.Note);
            }
            if (!String.IsNullOrEmpty(run.AnalysisNote))
            {
                notes.AppendLine(run.AnalysisNote);
            }
            table.AddCell(new Phrase("Plate ID", textFont_10));
            table.AddCell(new Phrase(run.PlateID, textFont_10));
            table.AddCell(new Phrase("Barcode", textFont_10));
            table.AddCell(new Phrase(run.Barcode, textFont_10));
            table.AddCell(new Phrase("Reagent ID", textFont_10));
            table.AddCell(new Phrase(run.ReagentID, textFont_10));

            table.AddCell(new Phrase("Run Note", textFont_10));
            table.AddCell(new Phrase(notes.ToString(), textFont_10));
            return table;
        }

        /// <summary>
        /// Returns an empty paragraph when the run has no events. Otherwise it returns a "Run Log"
        /// heading and a borderless three-column table of elapsed time, severity and message.
        /// </summary>
        protected Paragraph GetRunLogParagraph(IRun run)
        {
            Paragraph logParagraph = new Paragraph();
            IEvent[] events = run.GetEvents();
            if (events == null || events.Length < 1)
            {
                return logParagraph;
            }
            logParagraph.Add(new Chunk("Run Log", textFont_10));
            logParagraph.Leading = 10f;
            logParagraph.Add(Chunk.NEWLINE);
            PdfPTable eventTable = new PdfPTable(3);
            // Relative column widths of 35:30:200 give most of the table width to the message.
            eventTable.SetWidths(new[] { 35, 30, 200 });
            eventTable.DefaultCell.BorderWidth = 0;
            eventTable.HorizontalAlignment = Element.ALIGN_LEFT;
            eventTable.WidthPercentage = 100;
            foreach (IEvent runEvent in events)
            {
                // Events whose message is exactly "Run started" (ordinal comparison) are left out
                // of the table.
                if (string.Compare(runEvent.Message, "Run started") != 0)
                {
                    // The timestamp is treated as milliseconds. For example, 3723000 ms gives 1
                    // hour, 2 minutes and 3 seconds, printed as "1h 2min 3s".
                    TimeSpan timeSpan = new TimeSpan(0, 0, 0, 0, Convert.ToInt32(runEvent.TimeStamp));
                    eventTable.AddCell(new Phrase(timeSpan.Hours + "h " + timeSpan.Minutes + "min " + timeSpan.Seconds + "s",
                                                  textFont_10));
                    eventTable.AddCell(new Phrase(runEvent.Severity.ToString().ToLower(), textFont_10));
                    eventTable.AddCell(new Phrase(runEvent.Message, textFont_10));
                }
            }
            logParagraph.Add(eventTable);
            return logParagraph;
        }

        /// <summary>
        /// Builds the text block at the top of each well's section: plate name in bold, then assay
        /// name, sample ID and note. When a result exists it also adds the analysis version and
        /// flags for edited parameters, a locked assay and edited quality.
        /// </summary>
        protected virtual Paragraph WellInfoParagraph(IRun run, int wellID, IPolymorphismWellAnalysisResult result)
        {
            Paragraph wellParagraph = new Paragraph("");
            wellParagraph.KeepTogether = true;
            wellParagraph.Leading = 10f;

            // Well number
            wellParagraph.Add(new Chunk("Well: " + PlateFormat.WellName(controller.RunDocument.PlateFormat, wellID), textFont_10_bold));
            wellParagraph.Add(Chunk.NEWLINE);

            // Assay name
            wellParagraph.Add(new Chunk("Assay: " + run.GetWellSetupName(wellID), textFont_10));
            wellParagraph.Add(Chunk.NEWLINE);

            // Sample id
            wellParagraph.Add(new Chunk("Sample ID: " + run.GetWellInfoSampleNote(wellID), textFont_10));
            wellParagraph.Add(Chunk.NEWLINE);

            //Well Note
            wellParagraph.Add(new Chunk("Note: " + run.GetWellInfoNote(wellID), textFont_10));
            wellParagraph.Add(Chunk.NEWLINE);

            // Analysis version
            if (result != null)
            {
                string analysisVersion = result.GetMethodVersion();
                wellParagraph.Add(new Chunk("Analysis version: " + analysisVersion, textFont_10));
            }
            // The line break is added even without a result, so the section keeps the same spacing
            // whether or not the well was analyzed.
            wellParagraph.Add(Chunk.NEWLINE);

            // Assay changed
            if (result != null)
            {
                wellParagraph.Add(Chunk.NEWLINE);
                bool assayChanged = this.HasTheWellAnalysisSetupChanged(run, wellID);
                if (assayChanged)
                {
                    wellParagraph.Add(new Chunk(Resources.AssayParametersEdited, textFont_10));
                    wellParagraph.Add(Chunk.NEWLINE);
                }

                // Assay locked
                IWellSetup setup = controller.RunDocument.GetWellSetup(wellID);
                // Read from the run's well setup rather than from the result, so this flag matches
                // what WriteLockedAssay lists.
                if (setup.Locked)
                {
                    wellParagraph.Add(new Chunk(LocalizedUserMessages.WellRunnedWithLockedAssay, textFont_10));
                    wellParagraph.Add(Chunk.NEWLINE);
                }

                // Analysis Reanalized
                if (result.IsEdited())
                {
                    wellParagraph.Add(new Chunk(Resources.QualityChanged, textFont_10));
                }
            }
            wellParagraph.Add(Chunk.NEWLINE);
            return wellParagraph;
        }

        //Gets s2A
        protected void GetS2aParagraph(Document document, IPolymorphismWellAnalysisResult result)
        {
            // Writes nothing without a result. Otherwise it parses the sequence to analyze into
            // subsequences and writes each one as an 8-point chunk cut from the original string by
            // its start position and length. Polymorphism parts get a light gray background.
            if (result != null)
            {
                document.Add(Chunk.NEWLINE);
                document.Add(new Chunk("Sequence to analyze:", textFont_8));
                document.Add(Chunk.NEWLINE);
                string s2a = result.GetPolymorphismSetup().GetS2A();
                Sellezo.PyroSmart.Analysis.Structures.Sequence sequence = new Sellezo.PyroSmart.Analysis.Structures.Sequence(s2a);

                foreach (Sellezo.PyroSmart.Analysis.Structures.SubSequence phrase in sequence.SubSequences)
                {
                    if (phrase is Sellezo.PyroSmart.Analysis.Structures.Polymorphism)
                    {
                        string subsequence = s2a.Substring(phrase.GetStartPosition(), phrase.Length);
                        Chunk chunk = new Chunk(subsequence, textFont_8);
                        chunk.SetBackground(Color.LIGHT_GRAY);
                        document.Add(chunk);
                    }
                    else
                    {
                        string subsequence = s2a.Substring(phrase.GetStartPosition(), phrase.Length);
                        Chunk chunk = new Chunk(subsequence, textFont_8);
                        document.Add(chunk);
                    }
                }

            }
        }

        /// <summary>
        /// A null value is shown as "N/A" in a centred 8-point cell.
        /// </summary>
        protected virtual PdfPCell GetResultCell(string text)
        {
            if (text == null) { text = "N/A"; }
            PdfPCell cell = new PdfPCell(new Phrase(text, textFont_8));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            return cell;
        }
        
        /// <summary>
        /// Picks the selected wells in selection mode, or the used or active wells otherwise. It
        /// throws a PyroSmartException instead of returning a null or empty array, so callers
        /// always receive at least one well.
        /// </summary>
        protected int[] GetCellArrayList(IRun run)
        {
            int[] cells;

            if (reportForm.SelectedWells)
            {
                cells = GetSelectedWells();
            }
            else
            {
                cells = GetUsedWellsOrActiveWellsForSpecificMode();
            }

            if (cells != null && cells.Length > 0)
            {
                return cells;
            }
            else
            {
                throw new PyroSmartException(LocalizedUserMessages.NoWellToGenerateReport);
            }
        }

        /// <summary>
        /// Converts a fraction to a percentage with two decimals, using the default midpoint
        /// rounding. For example, 0.123456 gives 12.3456, printed as "12.35". A missing value
        /// prints as "-".
        /// </summary>
        protected static string RoundToTwoDecimals(decimal? res)
        {
            if (!res.HasValue)
            {
                return "-";
            }

            res = res * 100;

            return System.Math.Round((double)res.Value, 2).ToString();
        }

        /// <summary>
        /// Percentage rounded to a whole number with midpoints rounded away from zero. For example,
        /// 0.125 gives 12.5, printed as "13". A missing value prints as "-".
        /// </summary>
        protected static string Round(decimal? res)
        {
            if (!res.HasValue)
            {
                return "-";
            }

            res = res * 100;

            return System.Math.Round((double)res.Value, 0, MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// The three POOR variants print their enum names, FAILED prints "--", and every other
        /// quality prints "N/A".
        /// </summary>
        protected static string GetPloymorphismQuality(Quality quality)
        {
            switch (quality)
            {
                case Quality.POOR_MORE:
                case Quality.POOR:
                case Quality.POOR_LESS:

                    return quality.ToString();
                case Quality.FAILED:
                    return "--";

                default:
                    return "N/A";
            }
        }

        /// <summary>
        /// True for exactly the three POOR variants, the same cases that GetPloymorphismQuality
        /// prints by name.
        /// </summary>
        protected static bool ShowValues(Quality quality)
        {
            switch (quality)
            {
                case Quality.POOR:
                case Quality.POOR_LESS:
                case Quality.POOR_MORE:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Well-list and result-check overrides delegate directly to the controller.
        /// </summary>
        protected override int[] GetUsedWells()
        {
            return controller.GetActiveWellsWithAnalysisSetup();
        }

        protected override int[] GetSelectedWells()
        {
            return controller.View.GetSelectedCells().ToArray();
        }

        protected override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return controller.GetUsedWellsOrActiveWellsForSpecificMode();
        }

        /// <summary>
        /// Builds the warnings block for one well. General warnings are the well's own warnings
        /// plus one polymorphism's general warnings, from whichever polymorphism has the most.
        /// Position-specific warnings follow, grouped under their 1-based position.
        /// </summary>
        protected Paragraph GetWarningParagraph(IPolymorphismWellAnalysisResult result)
        {
            Paragraph polymorphisms = new Paragraph("");
            polymorphisms.KeepTogether = true;
            polymorphisms.Leading = 10f;
            int[] polymorphismIndex = result.GetIndexesForPolymorphismsInDispensation();
            List<IRegionWarning> generalWarnings = new List<IRegionWarning>();
            generalWarnings.AddRange(result.GetWarnings()); //well general warnings
            IRegionWarning[] warningWithMostWarnings = new IRegionWarning[0];

            int[] i1 = result.GetIndexesForPolymorphismsInDispensation();
            foreach (int i in i1)
            {
                IRegionWarning[] warnings = result.GetGeneralPolymorphismWarnings(i);
                // Strict comparison, so on a tie the earlier polymorphism's list is kept, and no
                // list is added when every list is empty.
                if (warnings.Length > warningWithMostWarnings.Length)
                {
                    warningWithMostWarnings = warnings;
                }
            }
            generalWarnings.AddRange(warningWithMostWarnings); // adding polymorphism general warnings that was most
            if (generalWarnings.Count > 0)
            {
                polymorphisms.Add(new Chunk("General warnings:", textFont_8));
                polymorphisms.Add(Chunk.NEWLINE);
                foreach (IRegionWarning warning in generalWarnings)
                {
                    polymorphisms.Add(new Chunk(" -" + warning.Message, textFont_8));
                    polymorphisms.Add(Chunk.NEWLINE);
                }
                polymorphisms.Add(Chunk.NEWLINE);
            }

            // polymorphism specific warnings

            polymorphisms.Add(new Chunk("Warnings:", textFont_8));
            bool hasWarnings=false;
            polymorphisms.Add(Chunk.NEWLINE);
            foreach (int j in polymorphismIndex)
            {
                IRegionWarning[] warnings = GetAppSpecificWarnings(j, result);
                if (warnings.Length > 0)
                {
                    // The position header is printed whenever the array is non-empty, even if
                    // every warning in it is a sequence-verification warning and is skipped below.
                    polymorphisms.Add(new Chunk(" Position " + (j + 1) + ": ", textFont_8));
                    polymorphisms.Add(Chunk.NEWLINE);
                    foreach (IRegionWarning warning in warnings)
                    {
                        if (warning.Type!=WarningType.SEQUENCE_VERIFICATION)
                        {
                            polymorphisms.Add(new Chunk(" -" + warning.Message, textFont_8));
                            polymorphisms.Add(Chunk.NEWLINE);
                            hasWarnings = true;
                        }
                        
                    }
                }
            }
            // hasWarnings becomes true only when a non-sequence-verification warning was printed.
            if (!hasWarnings)
            {
                polymorphisms.Add(new Chunk("No additional", textFont_8));
             
            }
            
            // With no general warnings and no position headers, the paragraph holds only
            // "Warnings:", its line break and "No additional", so the count stays at three and the
            // paragraph is replaced by a single "No warnings." line.
            if (polymorphisms.Chunks.Count > 3)
            {
                return polymorphisms;
            }
            else
            {
                polymorphisms = new Paragraph("");
                polymorphisms.KeepTogether = true;
                polymorphisms.Leading = 10f;
                polymorphisms.Add(new Chunk("No warnings.", textFont_8));
                polymorphisms.Add(Chunk.NEWLINE);
                return polymorphisms;
            }

        }

        /// <summary>
        /// GetWarningParagraph reads the Length of the array returned for each polymorphism index,
        /// so a report that lists warnings overrides this to return an array, empty when a position
        /// has no warnings.
        /// </summary>
        protected virtual IRegionWarning[] GetAppSpecificWarnings(int index, IPolymorphismWellAnalysisResult result)
        {
            return null;
        }



        protected override bool HasTheRunAnyAnalysisResults()
        {
            return controller.HasAnalysisResults();
        }

        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return controller.HasSelectedWellsAnalysisResults();
        }
    }
}
