/*
 * Builds a PDF SNP overview report for a run, with one plate-grid table per polymorphism position,
 * where each well cell shows that position's allele pattern coloured by its quality. The
 * constructor sets up the fonts and the report form and enables only PDF output. GeneratePdfReport
 * first writes a title and a note naming any wells whose analysis setup changed. It then calls
 * GetAnalysisArray, which loads the latest result for each of 24 wells and records the largest
 * number of positions among shown wells. Well filtering follows the form's selected-wells option
 * through ShowWellResult.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using System.Windows.Forms;
using Sellezo.PyroSmart.Interfaces;
using System.Globalization;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;

namespace Sellezo.PyroSmart.Gui.AQ.Reports
{
    public class SNPOverview : ReportEngine
    {
        #region Attributes
        /// <summary>
        /// Gives access to the run document, the plate column count, the view's selected cells and
        /// the analysis-result queries used by the report-engine overrides.
        /// </summary>
        protected AnalysisPolymorphismController controller;
        protected iTextSharp.text.Color ApplicationColor;

        protected Font textFont_courier_8 = FontFactory.GetFont("Courier", 8, iTextSharp.text.Font.NORMAL);
        protected Font textFont_8 = FontFactory.GetFont("Times", 8, iTextSharp.text.Font.NORMAL);
        protected Font textFont_8_bold = FontFactory.GetFont("Times", 8, iTextSharp.text.Font.BOLD);
        protected Font textFont_10 = FontFactory.GetFont("Times", 10, iTextSharp.text.Font.NORMAL);
        protected Font textFont_10_bold = FontFactory.GetFont("Times", 10, iTextSharp.text.Font.BOLD);
        protected Font textFont_10_bold_white = FontFactory.GetFont("Times", 10, iTextSharp.text.Font.BOLD, iTextSharp.text.Color.WHITE);
        protected Font textFont_12 = FontFactory.GetFont("Times", 12, iTextSharp.text.Font.NORMAL);
        protected Font boldTextFont = FontFactory.GetFont("Times", 8, iTextSharp.text.Font.BOLD);
        protected Font titleTextFont;
        protected Font HeaderTextFont;
        /// <summary>
        /// Created along with the report and handed to the base class as reportForm in the
        /// constructor; its SelectedWells flag decides whether only the selected wells are printed.
        /// </summary>
        private SNPOverviewReportForm SNPOverviewReportForm = new SNPOverviewReportForm();

        #endregion Attributes

        #region Constructor

        public SNPOverview(AnalysisPolymorphismController controller)
            : base()
        {
            // The colour must exist before the two fonts below are built, because they take it as
            // their colour; the field initializers above run before this constructor body.
            ApplicationColor = new iTextSharp.text.Color((int)Colors.AQRed.R,
                                                         (int)Colors.AQRed.G,
                                                         (int)Colors.AQRed.B);

            titleTextFont = FontFactory.GetFont("Times", 16, iTextSharp.text.Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, iTextSharp.text.Font.BOLD, ApplicationColor);

            reportName = "SNP Overview Report";
            reportForm = SNPOverviewReportForm;
            runName = controller.RunDocument.Name;
            this.controller = controller;
            // Only PDF is enabled, so the base engine offers just that format for this report.
            supportCsv = false;
            supportTabDelimited = false;
            supportHtml = false;
            supportPdf = true;
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Shared by every result cell, so that long allele patterns can wrap at a slash or a space
        /// instead of overflowing the cell.
        /// </summary>
        private static SplitChunkAt splitAlleleAtSlash = new SplitChunkAt("/ ");

        /// <summary>
        /// Reports on the run currently open in the controller, passing it to the overload that
        /// takes an explicit run.
        /// </summary>
        protected override void GeneratePdfReport(string path)
        {
            IRun run = controller.RunDocument;
            GeneratePdfReport(run, path);
        }

        protected virtual void GeneratePdfReport(IRun run, string path)
        {
            Document document = new Document();

            PdfWriter writer = PdfWriter.GetInstance(document, new System.IO.FileStream(path, System.IO.FileMode.Create));
            // Makes iText place images in the order they were added relative to the text.
            writer.StrictImageSequence = true;

            document.Open();

            Paragraph TitleElement;
            Paragraph DocumentHeader;
            TitleElement = new Paragraph(reportName, HeaderTextFont);
            TitleElement.Alignment = 0;
            document.Add(TitleElement);
            document.Add(Chunk.NEWLINE);
            DocumentHeader = new Paragraph("Run: " + controller.Name, textFont_12);
            DocumentHeader.Alignment = 0;
            document.Add(DocumentHeader);

            // Collects names of wells whose setup differs from the analysed one, as a
            // comma-separated list; for example "A1, B2, " becomes "A1, B2" once the trailing
            // separator is cut off.
            String ReanalyzedWells = "";
            int[] WellList = WellsToGenerateReportFor();
            foreach (int wellID in WellList)
            {
                if (BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.HasTheWellAnalysisSetupChanged(run, wellID, false))
                    ReanalyzedWells += Utils.PlateFormat.WellName(controller.RunDocument.PlateFormat, wellID) + ", ";
            }
            if (ReanalyzedWells != "")
            {
                ReanalyzedWells = ReanalyzedWells.Remove(ReanalyzedWells.Length - 2);
                string wellsChangedString;
                // A comma left in the list means more than one well, so the resource text gets an
                // "s" appended: "...Wells" plus ": A1, B2.", while a single well gives ": A1.".
                if (ReanalyzedWells.Contains(","))
                    wellsChangedString = 
                        Gui.Base.Properties.Resources.AssayParametersEditedInWells + "s" + ": " + ReanalyzedWells + ".";
                else
                    wellsChangedString =
                        Gui.Base.Properties.Resources.AssayParametersEditedInWells + ": " + ReanalyzedWells + ".";
                DocumentHeader = new Paragraph(wellsChangedString, textFont_10);
                DocumentHeader.Alignment = 0;
                document.Add(DocumentHeader);
            }

            // Draw plate information
            PdfPTable analysisResultTable;
            PdfPCell cell;
            // Must run before the loop below, because it is also what fills
            // maxPlateNrPolymorphisms, the number of position tables drawn.
            IAQWellAnalysisResult[] analysisArray = GetAnalysisArray(run);

            for (int positionNr = 0; positionNr < maxPlateNrPolymorphisms; positionNr++)
            {
                // One extra column for the row letters; the first row is a blank corner cell
                // followed by the column numbers 1..PlateColumns.
                analysisResultTable = new PdfPTable(controller.PlateColumns + 1);
                analysisResultTable.AddCell(GetTextCell("", System.Drawing.Color.White));
                for (int colNr = 1; colNr <= controller.PlateColumns; colNr++)
                    analysisResultTable.AddCell(GetTextCell(colNr.ToString(), Colors.SellezoBlue));

                char row = 'A';
                int j = 0;
                // Walks the 24 wells in index order and starts a new row letter every PlateColumns
                // cells; with six columns, for example, counters 0, 6, 12 and 18 get A, B, C and
                // D.
                for (int counter = 0; counter <= 23; counter++)
                {
                    if ((counter % controller.PlateColumns) == 0)
                    {
                        analysisResultTable.AddCell(GetTextCell(row.ToString(), Colors.SellezoBlue));
                        row++;
                    }

                    IAQWellAnalysisResult cellResult = analysisArray[counter];
                    // A well shows a result only if it has a result, reaches this position and
                    // passes the selected-wells filter; every other well gets a grey empty cell.
                    if (cellResult != null && (positionNr < cellResult.GetNrPolymorphismsInDispensation())
                        && ShowWellResult(counter))
                    {
                        // j is passed by reference and receives the length of the longest
                        // slash-separated part of the patterns drawn in this table.
                        analysisResultTable.AddCell(GetResultCell(cellResult, positionNr, ref j));
                    }
                    else if (cellResult != null
                        && positionNr >= cellResult.GetNrPolymorphismsInDispensation()
                        && ShowWellResult(counter))
                    {
                        analysisResultTable.AddCell(GetUnusedCell());
                    }
                    else
                    {
                        analysisResultTable.AddCell(GetUnusedCell());
                    }
                }

                analysisResultTable.WidthPercentage = 100;
                SetResultTableColumnWidths(document, analysisResultTable);

                analysisResultTable.DefaultCell.BorderWidth = 1;
                // Keeps each position's grid on one page, so a table that does not fit is moved
                // whole to the next page.
                analysisResultTable.KeepTogether = true;

                Paragraph HeadingElement = new Paragraph("Position " + (positionNr + 1));
                HeadingElement.Leading = 20;
                HeadingElement.Alignment = Paragraph.ALIGN_LEFT;
                document.Add(HeadingElement);
                Paragraph SpaceElement = new Paragraph(Chunk.NEWLINE);
                SpaceElement.Leading = 5;
                document.Add(SpaceElement);

                analysisResultTable.HorizontalAlignment = PdfPTable.ALIGN_LEFT;
                document.Add(analysisResultTable);
            }

            SafelyCloseDocument(document);
        }

        /// <summary>
        /// Gives the row-letter column 1/20 of the page width and splits the rest evenly; on A4
        /// (595 pt) with six columns that is 29.75 pt plus six columns of about 94.2 pt each.
        /// </summary>
        private void SetResultTableColumnWidths(Document document, PdfPTable resultTable)
        {
            // A4 size (595.0 x 842.0 pt) or (8.26 x 11.69 in) or (210 x 297 mm)
            float documentWidth = document.PageSize.Width;

            float remainingSpace = documentWidth;
            float[] columnWidths = new float[controller.PlateColumns + 1];
            // RowHeader gets 1/20 in size
            columnWidths[0] = documentWidth / 20;
            remainingSpace -= columnWidths[0];
            // Rest gets whatever is left
            float columnWidth = remainingSpace / controller.PlateColumns;
            for (int i = 1; i < columnWidths.Length; i++)
                columnWidths[i] = columnWidth;
            resultTable.SetWidths(columnWidths);
        }

        /// <summary>
        /// When the form asks for selected wells only, a well is shown only if it is among the
        /// view's selected cells; otherwise every well is shown.
        /// </summary>
        private bool ShowWellResult(int wellID)
        {
            if (reportForm.SelectedWells)
                return ArrayContain(GetSelectedWells(), wellID);
            return true;
        }

        /// <summary>
        /// Linear search; an empty array returns false.
        /// </summary>
        private bool ArrayContain(int[] array, int value)
        {
            foreach (int v in array)
                if (v == value)
                    return true;
            return false;
        }

        /// <summary>
        /// Largest polymorphism count over all shown wells with results. It is set only by
        /// GetAnalysisArray, and it stays 0 when no shown well has a result, in which case no
        /// position tables are drawn.
        /// </summary>
        int maxPlateNrPolymorphisms = 0;

        /// <summary>
        /// Index i is the zero-based well ID; a null entry means the analysis returned no result
        /// for that well.
        /// </summary>
        private IAQWellAnalysisResult[] GetAnalysisArray(IRun run)
        {
            IAQWellAnalysisResult[] analysisArray = new IAQWellAnalysisResult[24];
            for (int i = 0; i <= 23; i++)
            {
                analysisArray[i] = BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.GetLatestResult(run, i);
                if (analysisArray[i] != null && ShowWellResult(i))
                    maxPlateNrPolymorphisms = Math.Max(maxPlateNrPolymorphisms, analysisArray[i].GetNrPolymorphismsInDispensation());
            }

            return analysisArray;

        }

        /// <summary>
        /// Sets the width to 6 percent of the page per column, for example 60 percent for ten
        /// columns; rows are not split across pages and cell text does not wrap.
        /// </summary>
        protected PdfPTable GetTable(int columns)
        {
            PdfPTable table = new PdfPTable(columns);
            table.HorizontalAlignment = PdfPTable.ALIGN_LEFT;
            table.DefaultCell.NoWrap = true;
            table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
            table.SplitRows = false;
            table.KeepTogether = true;
            table.WidthPercentage = columns * 6;

            return table;
        }

        /// <summary>
        /// Two-column label/value table of run details; a run without instrument setup gets an
        /// empty value, and the plate, barcode and reagent values come from casting the run to
        /// IRunData.
        /// </summary>
        protected virtual PdfPTable GetRunInfoTable(IRun run)
        {
            PdfPTable table = new PdfPTable(2);
            table.HorizontalAlignment = PdfPTable.ALIGN_LEFT;
            table.WidthPercentage = 60;

            table.AddCell(new Phrase("File name", textFont_10));
            table.AddCell(new Phrase(run.Name, textFont_10));
            table.AddCell(new Phrase("Run date/time", textFont_10));
            table.AddCell(new Phrase(run.CreatedDate.ToString(CultureInfo.CurrentCulture), textFont_10));
            table.AddCell(new Phrase("Analysis version", textFont_10));
            table.AddCell(new Phrase(run.Major + "." + run.Minor + "." + run.Revision, textFont_10));
            table.AddCell(new Phrase("Instrument parameters", textFont_10));
            if (run.GetInstrumentSetup() != null)
                table.AddCell(new Phrase(run.GetInstrumentSetup().Name, textFont_10));
            else
                table.AddCell(new Phrase("", textFont_10)); 
            table.AddCell(new Phrase("Operator", textFont_10));
            table.AddCell(new Phrase(run.CreatedBy, textFont_10));
            table.AddCell(new Phrase("Plate ID", textFont_10));
            table.AddCell(new Phrase(((IRunData)run).PlateID, textFont_10));
            table.AddCell(new Phrase("BarCode", textFont_10));
            table.AddCell(new Phrase(((IRunData)run).Barcode, textFont_10));
            table.AddCell(new Phrase("Reagent ID", textFont_10));
            table.AddCell(new Phrase(((IRunData)run).ReagentID, textFont_10));
            table.AddCell(new Phrase("Run log", textFont_10));
            table.AddCell(new Phrase("Not available", textFont_10));
            table.AddCell(new Phrase("Run note", textFont_10));
            table.AddCell(new Phrase(run.Note, textFont_10));

            return table;
        }

        /// <summary>
        /// Tells iText where a chunk may be broken across lines: any character that appears in the
        /// given string counts as a break point.
        /// </summary>
        private class SplitChunkAt : ISplitCharacter
        {
            private string _splitAt;

            public SplitChunkAt(char c)
                : this(c.ToString())
            {
            }

            public SplitChunkAt(string split)
            {
                _splitAt = split;
            }

            public bool IsSplitCharacter(int start, int current, int end, char[] cc, PdfChunk[] ck)
            {
                // Only the character at the current index is checked; the other parameters from
                // the ISplitCharacter interface are ignored.
                return (_splitAt.IndexOf(cc[current]) != -1);
            }
        }

        /// <summary>
        /// Wraps the text in one chunk that can break at the shared split characters. It also
        /// raises max_part_length to the longest '/'-separated part; for example "AA/GG/T" gives 2,
        /// and the value never goes down.
        /// </summary>
        static Phrase BreakResultCellText(string input, Font font, ref int max_part_length)
        {
            Chunk chunk = new Chunk(input);
            chunk.Font = font;
            chunk.SetSplitCharacter(splitAlleleAtSlash);

            Phrase phrase = new Phrase(chunk);

            foreach (string part in input.Split(new char[] { '/' }))
                max_part_length = Math.Max(max_part_length, part.Length);

            return phrase;
        }

        /// <summary>
        /// Chooses text and background by the quality at this position. Passed, TooHigh and Failed
        /// show the result pattern with breakable text; NotAnalyzed shows "--"; Rerun and
        /// NoAssayInAssayLibrary show "N/A" in Courier; any other value shows "-".
        /// </summary>
        protected virtual PdfPCell GetResultCell(IAQWellAnalysisResult cell, int index, ref int max_part_width)
        {
            System.Drawing.Color cellColor = Colors.UnAnalyzedColor;

            Phrase phrase;
            switch (cell.GetPolymorphismPatternQuality(index))
            {
                case Quality.Passed:
                    phrase = BreakResultCellText(cell.GetPolymorphismResultPattern(index), textFont_10_bold, ref max_part_width);
                    cellColor = Colors.PassedColor;
                    break;
                case Quality.TooHigh:
                    phrase = BreakResultCellText(cell.GetPolymorphismResultPattern(index), textFont_10_bold, ref max_part_width);
                    cellColor = Colors.CheckColor;
                    break;
                case Quality.Failed:
                    phrase = BreakResultCellText(cell.GetPolymorphismResultPattern(index), textFont_10_bold, ref max_part_width);
                    cellColor = Colors.FailedColor;
                    break;
                case Quality.NotAnalyzed:
                    phrase = new Phrase("--", textFont_10_bold);
                    cellColor = Colors.UnAnalyzedColor;
                    break;
                case Quality.Rerun:
                    phrase = new Phrase("N/A", textFont_courier_8);
                    cellColor = Colors.InsufficentDataForAnalysisColor;
                    break;
                case Quality.NoAssayInAssayLibrary:
                    phrase = new Phrase("N/A", textFont_courier_8);
                    cellColor = Colors.AnalysisNotSupportedColor;
                    break; 
                default:
                    phrase = new Phrase("-", textFont_8_bold);
                    cellColor = Colors.UnAnalyzedColor;
                    break;
            }

            PdfPCell pdfCell = new PdfPCell(phrase);
            // Turns the System.Drawing colour into an iText colour channel by channel, because the
            // two libraries use different colour types.
            pdfCell.BackgroundColor = new iTextSharp.text.Color((int)cellColor.R, (int)cellColor.G, (int)cellColor.B);
            pdfCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            pdfCell.BorderWidth = 1;
            return pdfCell;
        }

        protected virtual PdfPCell GetTextCell(string text)
        {
            PdfPCell cell = new PdfPCell(new Phrase(text, textFont_10_bold));
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.BorderWidth = 1;

            return cell;
        }

        /// <summary>
        /// Grey (100,100,100) empty cell used for wells that are hidden, have no result or lack
        /// this position.
        /// </summary>
        protected virtual PdfPCell GetUnusedCell()
        {
            PdfPCell cell = new PdfPCell(new Phrase("", textFont_10_bold));
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.BackgroundColor = new iTextSharp.text.Color(100, 100, 100);
            cell.BorderWidth = 1;

            return cell;
        }

        protected virtual PdfPCell GetUnAnalyzedCell()
        {
            PdfPCell cell = new PdfPCell(new Phrase("", textFont_10_bold));
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.BackgroundColor = new iTextSharp.text.Color((int)Sellezo.PyroSmart.Utils.Colors.UnAnalyzedColor.R, (int)Sellezo.PyroSmart.Utils.Colors.UnAnalyzedColor.G, (int)Sellezo.PyroSmart.Utils.Colors.UnAnalyzedColor.B);
            cell.BorderWidth = 1;

            return cell;
        }

        /// <summary>
        /// Used for the row and column headers: bold white text on the given background.
        /// </summary>
        protected virtual PdfPCell GetTextCell(string text, System.Drawing.Color backgroundColor)
        {
            PdfPCell cell = new PdfPCell(new Phrase(text, textFont_10_bold_white));
            cell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            cell.BackgroundColor = new iTextSharp.text.Color((int)backgroundColor.R, (int)backgroundColor.G, (int)backgroundColor.B);
            cell.BorderWidth = 1;

            return cell;
        }

        #region Report Engine methods

        protected override int[] GetUsedWells()
        {
            // Active wells that have an analysis setup, as reported by the controller.
            return controller.GetActiveWellsWithAnalysisSetup();
        }


        protected override bool HasTheRunAnyAnalysisResults()
        {
            return controller.HasAnalysisResults();
        }

        
        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return controller.HasSelectedWellsAnalysisResults();
        }


        protected override int[] GetSelectedWells()
        {
            // Read from the view on every call, so ShowWellResult sees the current selection each
            // time it runs.
            return controller.View.GetSelectedCells().ToArray();
        }

        #endregion Report Engine methods

        #endregion Methods
    }
}
