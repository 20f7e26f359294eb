/*
 * Writes a PDF report with iTextSharp in which each selected or used well of a run appears as a
 * pyrogram image under a few lines of text, laid out as a grid of rows by columns per page.
 * GeneratePdfReport picks the wells and orders them. It then draws each well's pyrogram through
 * the one shared PyrogramControl into a PNG stream and fills parallel arrays, indexed by grid
 * position, with the well name, assay, sample, note, S2A and edit flags. Next it works out how
 * many extra text lines each page carries, so that images can be made shorter, and adds one
 * PdfPTable per page built from those arrays. Because the arrays are instance state filled before
 * AddPageTable reads them, the fill step must run first. Virtual hooks such as AddSequence,
 * AddSequenceCell, GetSequenceRowCount and GetApplicationSpecificSequence let derived reports add
 * rows.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;

using System.Linq;
using System.Security.Permissions;

using PririRa.BusinessLayer.Analysis;
using PririRa.Exceptions;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.Base.Reports.Report;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Utils;
using System.Drawing;
using System.Drawing.Imaging;

using System.Windows.Forms;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Color = iTextSharp.text.BaseColor;
using Font = iTextSharp.text.Font;
using Image = iTextSharp.text.Image;
using Rectangle = System.Drawing.Rectangle;

#endregion

namespace PririRa.Gui.Base.Reports
{
    /// <summary>
    /// A ReportEngine whose constructor sets the base fields runName, reportName and reportForm and
    /// enables only the PDF export.
    /// </summary>
    public class BasePyrogramReport : ReportEngine
    {
        #region Variables
        /// <summary>
        /// Supplies the run document, the run name, per-well pyrogram controllers, analysis results
        /// and the wells selected in the view.
        /// </summary>
        protected AnalysisPolymorphismController controller;


		
        /// <summary>
        /// One control shared by all wells: each render clears it, loads one well and draws it, so
        /// wells must be rendered one after another.
        /// </summary>
        protected PyrogramControl pyrogramControl;
        #region Fonts

        /// <summary>
        /// Black; passed to the title and header fonts when they are created in the constructor.
        /// </summary>
        protected Color ApplicationColor;
        /// <summary>
        /// Used for every text cell and the page header; its BaseFont also measures S2A text width
        /// in GetSequenceRowCount.
        /// </summary>
        protected Font textFont_8;
        protected Font textFont_8_bold;
        protected Font textFont_10;
        protected Font textFont_10_bold;
        protected Font textFont_12;
        protected Font boldTextFont;
        protected Font titleTextFont;
        protected Font HeaderTextFont;
        #endregion

        /// <summary>
        /// Supplies page size, rows, columns, orientation, sort order and the highlight option; the
        /// same object is stored as the base reportForm.
        /// </summary>
        protected NewPyrogramReportForm PyroReportForm;

        /// <summary>
        /// File in the temp folder that GetPyrogram overwrites for every well.
        /// </summary>
        protected string tmpFileName;

        /// <summary>
        /// Well numbers in report order; entry k of the position arrays below describes the well
        /// rendered k-th.
        /// </summary>
        protected int[] wells;

        /// <summary>
        /// This and the following arrays are parallel, sized to wells.Length; a slot stays null
        /// when its well is skipped or has no such text.
        /// </summary>
        protected string[] wellArray;

        protected string[] applicationSpecificSequence;

        protected string[] S2aArray;

        protected string[] AssayArray;

        protected string[] SampleArray;

        protected string[] NoteArray;

        /// <summary>
        /// Holds the localized "parameters edited" text for wells whose analysis setup changed.
        /// </summary>
        protected string[] ParameterChangedArray;

        /// <summary>
        /// Holds the localized "quality changed" text for wells whose result was edited.
        /// </summary>
        protected string[] QualityChangedArray;

        /// <summary>
        /// -1 marks a well without an analysis result for Type; other values come only from
        /// AddSequence overrides.
        /// </summary>
        protected int[] SequenceArray;

        protected Image[] ImageArray;

        protected int Counter;

        /// <summary>
        /// Assay type name; compared with "CpG" and "AQ" when rows are chosen and passed to
        /// GetAnalysisresult.
        /// </summary>
        protected string Type;

        /// <summary>
        /// Run being reported, stored at the start of GeneratePdfReport because GetSequenceRowCount
        /// takes no run parameter.
        /// </summary>
        protected IRun _run;

        /// <summary>
        /// Used both as top padding of image cells and as an amount taken off the scaled image
        /// height, so both stay in step.
        /// </summary>
        protected int _imagePaddingTop;

        #endregion

        #region Constructors

        /// <summary>
        /// A PDF report of the pyrograms of the wells analyzed with the given assay type; the page
        /// layout comes from the NewPyrogramReportForm.
        /// </summary>
        public BasePyrogramReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl, string type)
        {
            Type = type;
            ApplicationColor = Color.Black;
            PyroReportForm = new NewPyrogramReportForm();
            this.runName = controller.Name;
            this.reportName = type + " Pyrogram Report";
            this.reportForm = PyroReportForm;
            this.controller = controller;
            // CSV, tab-delimited and HTML exports are switched off; only PDF is offered.
            this.supportCsv = false;
            this.supportTabDelimited = false;
            this.supportHtml = false;
            this.supportPdf = true;
            this.pyrogramControl = pyrogramCtrl;
            // Path.GetTempPath returns the folder with a trailing separator, so plain
            // concatenation yields a file inside it.
            tmpFileName = Path.GetTempPath() + "TmpPyrogram.bmp";
            PyroReportForm.Text = this.reportName;
            this.CheckAnalysisResult = false;

            // All report fonts are Times in different sizes and weights.
            textFont_8 = FontFactory.GetFont("Times", 8f, Font.NORMAL);
            textFont_8_bold = FontFactory.GetFont("Times", 8f, Font.BOLD);
            textFont_10 = FontFactory.GetFont("Times", 10f, Font.NORMAL);
            textFont_10_bold = FontFactory.GetFont("Times", 10f, Font.BOLD);
            textFont_12 = FontFactory.GetFont("Times", 12f, Font.NORMAL);
            boldTextFont = FontFactory.GetFont("Times", 8f, Font.BOLD);
            titleTextFont = FontFactory.GetFont("Times", 16f, Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20f, Font.BOLD, ApplicationColor);
        }

        /// <summary>
        /// Uses the enum member name as Type, so the "CpG" and "AQ" string checks match only when
        /// the member names are exactly those.
        /// </summary>
        public BasePyrogramReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl, AssayType type)
            : this(controller, pyrogramCtrl, type.ToString())
        {
        }

        #endregion

        #region Override Methods, Events

        /// <summary>
        /// Reports the run document the controller currently holds.
        /// </summary>
        protected override void GeneratePdfReport(string path)
        {
            IRun runToReport = controller.RunDocument;
            GeneratePdfReport(runToReport, path);
        }

        /// <summary>
        /// Wells are fetched before the try blocks, so the PyroSmartException raised by
        /// GetCellArrayList when no wells exist reaches the caller and no file is created.
        /// </summary>
        protected virtual void GeneratePdfReport(IRun run, string path)
        {
            // Must be set before calculateNumberOfOptionalRowsOnPage, whose GetSequenceRowCount
            // calls read _run.
            _run = run;
            Document doc = null;
            // create a new document in the size that was set in the NewPyroReportForm-Dialog


            wells = GetCellArrayList(run);


            try
            {
                // FileMode.Create creates or overwrites the file; any SystemException while
                // opening shows a message box and returns with nothing written.
                doc = new Document(PyroReportForm.PageSize);
                PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(path, FileMode.Create));
                // Keeps images in the order they are added relative to the text instead of letting
                // iText defer them.
                writer.StrictImageSequence = true;
                // The false argument gives an unnumbered header with the report name and the run
                // name; BorderWidth 0 removes its rule.
                HeaderFooter header = new HeaderFooter(new Phrase(reportName + "        " + run.Name, textFont_8),
                                                       false);
                header.BorderWidth = 0;
                doc.Header = header;
                doc.Open();
            }
            catch (SystemException)
            {
                DisplayMessageBoxCannotSaveDocument();
                return;
            }

            try
            {
                // Ascending sort of the well numbers, copied back into the same array; otherwise
                // PlateFormat converts the order to column-first.
                if (PyroReportForm.SortByRow)
                {
                    List<int> tmp = new List<int>();
                    tmp.AddRange(wells);
                    tmp.Sort();
                    tmp.CopyTo(wells);
                }
                else
                {
                    // Column order uses the plate format of controller.AnalysisProv.RunDocument,
                    // not the run parameter.
                    wells = PlateFormat.ConvertToColumnSorted(wells, controller.AnalysisProv.RunDocument.PlateFormat);
                }

                wellArray = new string[wells.Length];
                AssayArray = new string[wells.Length];
                SampleArray = new string[wells.Length];
                applicationSpecificSequence = new string[wells.Length];
                S2aArray = new string[wells.Length];
                NoteArray = new string[wells.Length];
                ImageArray = new Image[wells.Length];

                ParameterChangedArray = new string[wells.Length];
                QualityChangedArray = new string[wells.Length];
                SequenceArray = new int[wells.Length];

                // Increments only for wells whose stream is not null, so a skipped well leaves no
                // gap and the unused slots at the end stay null.
                int positionCounter = 0;

                // Must run after sorting, because it walks the wells array in its final order to
                // find each page's extra text lines.
                int[] extraRowsOnPage = calculateNumberOfOptionalRowsOnPage(PyroReportForm.Rows,
                                                                            PyroReportForm.Columns, run);


                foreach (int i in wells)
                {
                    // With 3 rows and 2 columns, 6 wells fit per page, so position 7 is on page 7
                    // / 6 = 1.
                    int currentPage = positionCounter / (PyroReportForm.Rows * PyroReportForm.Columns);

                    // make the bitmap and check if it's null
                    MemoryStream stream = GetPyrogramStream(i, GetXSize(PyroReportForm.Columns) * 2,
                                                            GetYSize(PyroReportForm.Rows) * 2);
                
                    // The image is drawn at twice the cell's width and unscaled height, then
                    // ScaleAbsolute shrinks it to cell width and the page-adjusted height.
                    if(stream != null)
                    {
                        // Saving the PNG leaves the stream at its end, so it is rewound before
                        // Image.FromStream reads it.
                        stream.Position = 0;
                        System.Drawing.Image img = System.Drawing.Image.FromStream(stream);
                        Image itextSharpImage = PdfImages.GetInstance(img);
                        itextSharpImage.BorderWidth = 0;
                        itextSharpImage.ScaleAbsolute(GetXSize(PyroReportForm.Columns),
                                                      GetScaledYSize(PyroReportForm.Rows, PyroReportForm.Landscape,
                                                                     extraRowsOnPage[currentPage]));
                        ImageArray[positionCounter] = itextSharpImage;
                        wellArray[positionCounter] = "   " + PlateFormat.WellName(controller.RunDocument.PlateFormat, i);
                        // TrimString keeps only the first line and cuts the text to a length that
                        // fits the column count.
                        AssayArray[positionCounter] = TrimString("Assay: " + run.GetWellSetupName(i));
                        SampleArray[positionCounter] = TrimString("Sample: " + run.GetWellInfoSampleNote(i));
                        applicationSpecificSequence[positionCounter] = GetApplicationSpecificSequence(i, run);
                        S2aArray[positionCounter] = GetS2A(i, run);
                        // A note is stored only when non-empty; otherwise the slot stays null and
                        // the note row gets a blank cell.
                        string noteString = run.GetWellInfoNote(i);
                        if (!String.IsNullOrEmpty(noteString))
                        {
                            NoteArray[positionCounter] = TrimString("Note: " + run.GetWellInfoNote(i));
                        }
                        
                            // Edit flags and subclass sequence data are gathered only for wells
                            // with a result for Type; the others get sequence -1.
                            if (GetAnalysisresult(run, i, Type) != null)
                            {
                            if (HasTheWellAnalysisSetupChanged(run, i))
                            {
                                ParameterChangedArray[positionCounter] = PririRa.Gui.Base.Properties.Resources.AssayParametersEdited;

                            }

                            ResultHasBeenEdited(run, positionCounter, i);

                            AddSequence(positionCounter, i);
                            }
                            else
                            {
                                SequenceArray[positionCounter] = -1;
                            }

                        positionCounter++;
                    }
                }

                // For example, 13 wells on a 3 by 4 grid hold 12 per page, so Ceiling(13 / 12) = 2
                // tables.
                int neededPdfTables = Convert.ToInt32(Math.Ceiling((double) wells.Length /
                                                                   (PyroReportForm.Rows * PyroReportForm.Columns)));

                for (int i = 0; i < neededPdfTables; i++)
                {
                    // Each page is one KeepTogether table, so a page's grid is not split across
                    // PDF pages.
                    doc.Add(AddPageTable(i));
                }
            }
            catch (Exception e)
            {
                // Once the document is open, any failure is written into the PDF as a paragraph,
                // and the finally block still closes the document.
                doc.Add(new Paragraph("An error occurred while generating pdf report: " + e.ToString()));
            }
            finally
            {
                SafelyCloseDocument(doc);
            }
        }

        /// <summary>
        /// Base version returns an empty string; the result is printed only when Type is "CpG".
        /// </summary>
        public virtual string GetApplicationSpecificSequence(int wellNr, IRun run)
        {
            return string.Empty;
        }

        /// <summary>
        /// Reads the controller's latest result for the well; it returns "" when that result is not
        /// a polymorphism result or has no setup, else "S2A: " plus the setup's value.
        /// </summary>
        private string GetS2A(int wellNr, IRun run)
        {
            string s2a = "";

            var latestAnalysisResult = controller.GetLatestAnalysisResult(wellNr);
            var wellAnalysisResult = latestAnalysisResult as IPolymorphismWellAnalysisResult;

            if (wellAnalysisResult != null)
            {
                IPolymorphismWellAnalysisSetup polymorphismSetup = wellAnalysisResult.GetPolymorphismSetup();
                if (polymorphismSetup != null)
                    s2a = "S2A: " + polymorphismSetup.GetS2A();
            }
            return s2a;
        }

        /// <summary>
        /// Sets the localized QualityChanged text at this position when the well's result for Type
        /// is edited.
        /// </summary>
        protected virtual void ResultHasBeenEdited(IRun run, int positionCounter, int i)
        {
            IWellAnalysisResult analysisresult = GetAnalysisresult(run, i, Type);
            if (analysisresult != null && analysisresult.IsEdited())
            {
                QualityChangedArray[positionCounter] = PririRa.Gui.Base.Properties.Resources.QualityChanged;
            }
        }

        /// <summary>
        /// Hook called only for wells that have a result; the base version stores nothing, so
        /// SequenceArray keeps 0 there.
        /// </summary>
        protected virtual void AddSequence(int positionCounter, int i)
        {

        }

        /// <summary>
        /// Returns, for each page, the largest number of text lines found in any one column of its
        /// grid, summed down the rows of that column. Each well counts 1 for a note, 1 for a
        /// changed setup and 1 for an edited result, plus GetSequenceRowCount. The outer loop
        /// visits columns * pages grid columns and the inner loop visits rows.
        /// </summary>
        private int[] calculateNumberOfOptionalRowsOnPage(int nOfTableRowsOnPage, int nOfTableColumnsOnPage, IRun run)
        {
            // Ceiling division: 13 wells on a 12-cell grid gives 1 full page plus 1 for the
            // remainder, so 2.
            int numberOfPages = wells.Length / (nOfTableRowsOnPage * nOfTableColumnsOnPage);
            if (wells.Length % (nOfTableRowsOnPage * nOfTableColumnsOnPage) != 0)
                numberOfPages++;

            int[] returnArray = new int[numberOfPages];

            int wellsOnPage = 0;
            int currentPage = 0;
            int maxPageLines = 0;
            int m = 0;
            int column = 0;
            int wellCounter = 0;
            // With 2 rows and 3 columns and 5 wells, j runs 0 to 2; after the third column
            // wellCounter is 6, a multiple of 6, so page 0 gets its maximum.
            for (int j = 0; j < nOfTableColumnsOnPage * numberOfPages; j++)
            {
                int currentPageLines = 0;
                for (int i = 0; i < nOfTableRowsOnPage; i++)
                {
                    wellsOnPage = 0;

                    // Position of grid cell (row i, column) on currentPage; for example row 1,
                    // column 2 on page 1 of a 2 by 3 grid gives 1*3 + 2 + 6 = 11.
                    m = i * nOfTableColumnsOnPage + column + (currentPage *
                                                           (nOfTableRowsOnPage * nOfTableColumnsOnPage));

                    // Positions past the last well add no lines, but wellCounter still advances so
                    // page boundaries fall every rows * columns cells.
                    if (m < wells.Length)
                    {
                        int wellNr = wells[m];

                        string noteString = run.GetWellInfoNote(wellNr);
                        if (!String.IsNullOrEmpty(noteString))
                        {
                            wellsOnPage++;
                        }

                        if (HasTheWellAnalysisSetupChanged(run, wellNr) == true)
                        {
                            wellsOnPage++;
                        }

                        
                        IWellAnalysisResult analysisresult = GetAnalysisresult(run, wellNr, Type);
                        if (analysisresult != null)
                        {
                            if (analysisresult.IsEdited())
                            {
                                wellsOnPage++;
                            }
                        }
                        

                        // Adds 1 for a well without a result, or the estimated S2A line count for
                        // one with a result.
                        wellsOnPage += GetSequenceRowCount(wellNr, nOfTableColumnsOnPage);
                        currentPageLines += wellsOnPage;
                    }

                    wellCounter++;
                }

                column++;

                // Wraps column back to 0 after the last column, because the next grid column
                // belongs to the next page.
                if (column >= nOfTableColumnsOnPage)
                {
                    column = 0;
                }

                if (currentPageLines > maxPageLines)
                {
                    maxPageLines = currentPageLines;
                }

                // Only when a page's full set of columns has been visited is its maximum stored
                // and reset.
                if (wellCounter % (nOfTableRowsOnPage * nOfTableColumnsOnPage) == 0)
                {
                    returnArray[currentPage] = maxPageLines;
                    currentPage++;
                    maxPageLines = 0;
                }
            }

            return returnArray;
        }

        /// <summary>
        /// Estimates lines as ceiling(text width / cell width) in 8pt Times, plus 1 if the text has
        /// a newline. For example, S2A text 300 points wide in a 129-point cell needs 3 lines; an
        /// empty S2A gives 0, and a well without a result returns 1.
        /// </summary>
        protected virtual int GetSequenceRowCount(int wellIndex, int nOfTableColumnsOnPage)
        {
            IWellAnalysisResult analysisresult = GetAnalysisresult(_run, wellIndex, Type);
            if (analysisresult != null)
            {
                string sequence = GetS2A(wellIndex, _run);
                float width = textFont_8.BaseFont.GetWidthPoint(sequence, textFont_8.Size);
                float cellWith = GetXSize(nOfTableColumnsOnPage);
                int lines = (int)Math.Ceiling(width / cellWith);
                if (sequence.Contains(Environment.NewLine))
                    lines++;

                return Convert.ToInt32(lines);
            }
            return 1;
        }

        /// <summary>
        /// index is the first grid row of this page counted over the whole report; with 3 rows,
        /// page 1 starts at row 3, and with 4 columns that row starts at position 12.
        /// </summary>
        private PdfPTable AddPageTable(int page)
        {
            PdfPTable table = GetTable(PyroReportForm.Columns);

            int index = page * PyroReportForm.Rows;

            for (int i = 0; i < PyroReportForm.Rows; i++)
            {
                AddPyrogramRowToPageTable(table, index + i);
            }

            return table;
        }

        /// <summary>
        /// Adds one grid row as several table rows: well name, assay, sample, CpG sequence (only
        /// for "CpG"), S2A (skipped for "AQ"), note, parameter change, quality change, subclass
        /// sequence cells, then the images.
        /// </summary>
        private void AddPyrogramRowToPageTable(PdfPTable table, int row)
        {
            int wellStartIndex = row * PyroReportForm.Columns;
                // index of the image, the image array is filled.

            for (int i = 0; i < PyroReportForm.Columns; i++)
            {
                try
                {
                    // Positions past the end of the arrays get blank cells, which pads the last
                    // page's grid.
                    if (wellArray.Length > (wellStartIndex + i))
                    {
                        table.AddCell(GetTextCell(wellArray[wellStartIndex + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(""));
                }
            }

            for (int i = 0; i < PyroReportForm.Columns; i++)
            {
                try
                {
                    if (AssayArray.Length > (wellStartIndex + i))
                    {
                        table.AddCell(GetTextCell(AssayArray[wellStartIndex + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(""));
                }
            }

            for (int i = 0; i < PyroReportForm.Columns; i++)
            {
                try
                {
                    if (SampleArray.Length > (wellStartIndex + i))
                    {
                        table.AddCell(GetTextCell(SampleArray[wellStartIndex + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(""));
                }
            }

            //add the applicationspecific sequence

            if (Type == "CpG")
            {
                for (int i = 0; i < PyroReportForm.Columns; i++)
                {
                    try
                    {
                        // A null entry makes .Length throw, and the catch turns that into a blank
                        // cell.
                        if (applicationSpecificSequence.Length > (wellStartIndex + i) &&
                            applicationSpecificSequence[wellStartIndex + i].Length != 0)
                        {
                            table.AddCell(GetTextCell(applicationSpecificSequence[wellStartIndex + i]));
                        }
                        else
                        {
                            table.AddCell(GetTextCell(""));
                        }
                    }
                    catch
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
            }
       

            if (Type != "AQ")
            {
                for (int i = 0; i < PyroReportForm.Columns; i++)
                {
                    try
                    {
                        if (S2aArray.Length > (wellStartIndex + i) && S2aArray[wellStartIndex + i].Length != 0)
                        {
                            table.AddCell(GetTextCell(S2aArray[wellStartIndex + i]));
                        }
                        else
                        {
                            table.AddCell(GetTextCell(""));
                        }
                    }
                    catch
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
            }

            for (int i = 0; i < PyroReportForm.Columns; i++)
            {
                try
                {
                    // A null note throws on .Length and the catch adds a cell with null text.
                    if (NoteArray.Length > (wellStartIndex + i))
                    {
                        if (NoteArray[wellStartIndex + i].Length != 0)
                        {
                            table.AddCell(GetTextCell(NoteArray[wellStartIndex + i]));
                        }
                    }
                    else
                    {
                        table.AddCell(GetTextCell(null));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(null));
                }
            }

            //add the ParameterChanged Line

            for (int i = 0; i < PyroReportForm.Columns; i++)
            {
                try
                {
                    if (ParameterChangedArray.Length > (wellStartIndex + i))
                    {
                        table.AddCell(GetTextCell(ParameterChangedArray[wellStartIndex + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(""));
                }
            }

            //add the QualityChanged Line

            for (int i = 0; i < PyroReportForm.Columns; i++)
            {
                try
                {
                    if (QualityChangedArray.Length > (wellStartIndex + i))
                    {
                        table.AddCell(GetTextCell(QualityChangedArray[wellStartIndex + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(""));
                }
            }
            // Hook for extra per-row cells, given the first position of this grid row; the base
            // version adds none.
            AddSequenceCell(wellStartIndex, table);


            for (int i = 0; i < PyroReportForm.Columns; i++)
            {
                try
                {
                    // Positions past the end get a 1 by 1 bitmap scaled to the unscaled cell size
                    // as a placeholder image.
                    if (ImageArray.Length > (wellStartIndex + i))
                    {
                        table.AddCell(GetImageCell(ImageArray[wellStartIndex + i]));
                    }
                    else
                    {
                        System.Drawing.Image image = new System.Drawing.Bitmap(1, 1);
                        Image img = PdfImages.GetInstance(image);
                        img.ScaleAbsolute(GetXSize(PyroReportForm.Columns), GetYSize(PyroReportForm.Rows));
                        table.AddCell(GetImageCell(img));
                    }
                }
                catch
                {
                    System.Drawing.Image image = new System.Drawing.Bitmap(1, 1);
                    Image img = PdfImages.GetInstance(image);
                    img.ScaleAbsolute(GetXSize(PyroReportForm.Columns), GetYSize(PyroReportForm.Rows));
                    table.AddCell(GetImageCell(img));
                }
            }
        }

        protected virtual void AddSequenceCell(int currentWellCounter, PdfPTable table)
        {

        }
        /// <summary>
        /// Cells get no border and no padding, and the table spans the full width; KeepTogether
        /// avoids splitting a page's grid.
        /// </summary>
        protected PdfPTable GetTable(int columns)
        {
            // Methode takes the number of columns as an argument and returns a PdfTable.

            PdfPTable defaultTable = new PdfPTable(columns);
            defaultTable.HorizontalAlignment = Element.ALIGN_CENTER;
            defaultTable.DefaultCell.NoWrap = true;
            defaultTable.DefaultCell.VerticalAlignment = Element.ALIGN_TOP;
            defaultTable.KeepTogether = true;
            defaultTable.WidthPercentage = 100;

            defaultTable.DefaultCell.BorderWidth = 0; defaultTable.DefaultCell.UseVariableBorders = false;
            defaultTable.DefaultCell.UseBorderPadding = false;
            defaultTable.DefaultCell.BackgroundColor = Color.White; defaultTable.DefaultCell.BorderColor = Color.White;
            defaultTable.DefaultCell.Border = 0;
            defaultTable.DefaultCell.Padding = 0;
            return defaultTable;
        }

        /// <summary>
        /// Renders the well with the control's second flag set to true and saves the result to
        /// tmpFileName, returning that path.
        /// </summary>
        protected virtual string GetPyrogram(int wellNr, int width, int height)
        {
            PyrogramControl pc = pyrogramControl;
            pc.Clear();
            pc.BackColor = System.Drawing.Color.White;
            IBasePyrogramController basePyrogramController = controller.GetPyrogramController(wellNr);
            if (PyroReportForm.Highlight)
            {
                basePyrogramController.LoadPyrogram(pc, true);
            }
            else
            {
                basePyrogramController.LoadPyrogramWihthoutHighLightRegion(pc, true);
            }

            pc.DrawToBitmap(new Rectangle(0, 0, width, height)).Save(tmpFileName);

            return tmpFileName;
        }

        /// <summary>
        /// Renders the well into the shared control, with or without the highlighted region as the
        /// form selects. It returns the picture as a PNG stream whose position is at its end.
        /// </summary>
        protected virtual MemoryStream GetPyrogramStream(int wellNr, int width, int height)
        {
            PyrogramControl pc = pyrogramControl;
            pc.Clear();
            pc.BackColor = System.Drawing.Color.White;
            IBasePyrogramController basePyrogramController = controller.GetPyrogramController(wellNr);
            if (PyroReportForm.Highlight)
            {
                basePyrogramController.LoadPyrogram(pc, false);
            }
            else
            {
                basePyrogramController.LoadPyrogramWihthoutHighLightRegion(pc, false);
            }

            // The control's title is cleared before drawing; the well name is printed in the text
            // row above the image.
            pc.Title = "";

            Bitmap bitmap = pc.DrawToBitmap(new Rectangle(0, 0, width, height));
            MemoryStream stream = BitMapToMemoryStream(bitmap);

            return stream;
        }

        /// <summary>
        /// Encodes the bitmap as PNG into a new stream and leaves the position at the end.
        /// </summary>
        protected MemoryStream BitMapToMemoryStream(Bitmap bitMap)
        {
            MemoryStream stream = new MemoryStream();
            bitMap.Save(stream, ImageFormat.Png);
            return stream;
        }

        /// <summary>
        /// Top padding comes from _imagePaddingTop, matching the amount GetScaledYSize takes off
        /// the image height.
        /// </summary>
        protected virtual PdfPCell GetImageCell(Image img)
        {
            // returns a cell with an image.
            PdfPCell cell = new PdfPCell(img);
            cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cell.BackgroundColor = Color.White;
            cell.BorderWidth = 0;
            cell.BorderColor = Color.White;
            cell.Border = 0;
            cell.Padding = 0;
            cell.PaddingTop = _imagePaddingTop;
            cell.UseBorderPadding = false;
            cell.UseVariableBorders = false;
            return cell;
        }

        /// <summary>
        /// Uses 8pt Times with 5 points of right padding, which is the only gap between text
        /// columns.
        /// </summary>
        protected virtual PdfPCell GetTextCell(string text)
        {
            //returns a cell with a certain formattedText.

            PdfPCell cell = new PdfPCell(new Phrase(text, textFont_8));
            cell.VerticalAlignment = PdfPCell.ALIGN_TOP;
            cell.HorizontalAlignment = PdfPCell.ALIGN_LEFT;
            cell.BackgroundColor = Color.White;
            cell.UseBorderPadding = false;
            cell.UseVariableBorders = false;
            cell.Border = 0;
            cell.Padding = 0;
            cell.PaddingRight = 5;
            return cell;
        }

        /// <summary>
        /// Builds a one-column, borderless, full-width table holding only the given image.
        /// </summary>
        protected PdfPTable GetImagetable(Image img, IRun run)
        {
            /*
            Method takes an image as argument and returns PdfPTable suitable for the header.
            */

            PdfPTable imgTable = new PdfPTable(1);
            imgTable.HorizontalAlignment = Element.ALIGN_CENTER;
            imgTable.DefaultCell.NoWrap = true;
            imgTable.DefaultCell.VerticalAlignment = Element.ALIGN_TOP;
            imgTable.KeepTogether = true;
            imgTable.WidthPercentage = 100;

            imgTable.DefaultCell.BorderWidth = 0; imgTable.DefaultCell.UseVariableBorders = false;
            imgTable.DefaultCell.UseBorderPadding = false;
            imgTable.DefaultCell.BackgroundColor = Color.White; imgTable.DefaultCell.BorderColor = Color.White;
            imgTable.AddCell(img);

            return imgTable;
        }

        /// <summary>
        /// Takes the wells selected in the view when the form asks for selected wells, else the
        /// controller's used or active wells. A null or empty result raises a PyroSmartException
        /// with the localized no-wells message.
        /// </summary>
        protected int[] GetCellArrayList(IRun run)
        {
            int[] arrayList;
            if (reportForm.SelectedWells)
            {
                arrayList = GetSelectedWells();
            }
            else
            {
                arrayList = GetUsedWellsOrActiveWellsForSpecificMode();
            }

            if (arrayList != null && arrayList.Length > 0)
            {
                return arrayList;
            }
            else
            {
                throw new PririRa.Exceptions.PyroSmartException(PririRa.Gui.Base.Properties.LocalizedUserMessages.NoWellToGenerateReport);
            }
        }

        /// <summary>
        /// For example, a 595-point-wide page with 4 columns gives 148.75, rounded to 149, minus 20
        /// = 129 points; column counts other than 1 to 4 get no correction.
        /// </summary>
        protected int GetXSize(int columns)
        {
            /*
            methode returns the width of a single cell. It divides documentWidth/columns and corrects it
            according to Table properties.
            */

            int width = Convert.ToInt32(Math.Round((double)(PyroReportForm.PageSize.Width / columns),
                                                   MidpointRounding.AwayFromZero));
            //change these values to adjust the distance columns
            switch (columns)
            {
                case 4:
                    width = width - 20;
                    break;
                case 3:
                    width = width - 30;
                    break;
                case 2:
                    width = width - 45;
                    break;
                case 1:
                    width = width - 50;
                    break;
            }
            return width;
        }

        /// <summary>
        /// For example, an 842-point-high page with 3 rows gives 281; 6 extra lines give Round(60 /
        /// 3) = 20, so 281 - 69 - 0 - 20 = 192 when the padding is 0. For one row the extra lines
        /// are ignored.
        /// </summary>
        protected virtual int GetScaledYSize(int rows, bool landscape, int extraRowsOnPage)
        {
            /*
			Methode returns the height of a single Picture. A suitable number needs to be added to the height of the
			plot, depending on the number of rows,
			The number added to the height is negative, since the documentheight must be borrowed from the image!
			*/

            int height;

            height = Convert.ToInt32(Math.Round((double)(PyroReportForm.PageSize.Height / rows),
                                                MidpointRounding.AwayFromZero));
            int testPadding =
                Convert.ToInt32(
                    Math.Round((float)(10 * extraRowsOnPage) / (float)rows, MidpointRounding.AwayFromZero));

            //change these values to adjust the distance rows
            switch (rows)
            {
                case 6:
                    height = height - 44 - _imagePaddingTop - testPadding;
                    break;
                case 5:
                    height = height - 50 - _imagePaddingTop - testPadding;
                    break;
                case 4:
                    height = height - 59 - _imagePaddingTop - testPadding;
                    break;
                case 3:
                    height = height - 69 - _imagePaddingTop - testPadding;
                    break;
                case 2:
                    height = height - 85 - _imagePaddingTop - testPadding;
                    break;
                case 1:
                    height = height - _imagePaddingTop - 160;
                    break;
            }

            return height;
        }

        /// <summary>
        /// Cell height without padding or extra-line terms; for example, 842 / 3 rounds to 281,
        /// minus 105 = 176. It sets the drawing size, which is doubled, and the height of
        /// placeholder images.
        /// </summary>
        protected int GetYSize(int rows)
        {
            int height;
            height = Convert.ToInt32(Math.Round((double)(PyroReportForm.PageSize.Height / rows),
                                                MidpointRounding.AwayFromZero));

            //change these values to adjust the distance rows
            switch (rows)
            {
                case 6:
                    height = height - 86;
                    break;
                case 5:
                    height = height - 90;
                    break;
                case 4:
                    height = height - 92;
                    break;
                case 3:
                    height = height - 105;
                    break;
                case 2:
                    height = height - 120;
                    break;
                case 1:
                    height = height - 160;
                    break;
            }
            return height;
        }

        #region Report Mode

        /// <summary>
        /// Active wells that have an analysis setup, as reported by the controller.
        /// </summary>
        protected override int[] GetUsedWells()
        {
            return controller.GetActiveWellsWithAnalysisSetup();
        }

        /// <summary>
        /// Wells currently selected in the controller's view.
        /// </summary>
        protected override int[] GetSelectedWells()
        {
            return controller.View.GetSelectedCells().ToArray();
        }

        protected override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return controller.GetUsedWellsOrActiveWellsForSpecificMode();
        }
        #endregion

        /// <summary>
        /// Cuts text to one line and a width that fits the column count. For example, with 3
        /// columns a 45-character text becomes its first 37 characters plus "...", and "Sample:
        /// A\nB" becomes "Sample: A...". With 1 column, or any count other than 2 to 4, only the
        /// first line is kept.
        /// </summary>
        protected string TrimString(string str)
        {
            string substr;
            string firstStr;
            int charactersApprox = 0;

            // A trailing "\r\n" is removed by trimming '\n' first and then '\r'.
            str = str.TrimEnd(new char[] { '\n'
                }
                );
            str = str.TrimEnd(new char[] { '\r'
                }
                );

            bool trimBell = true;

            // If a line break remains inside the text, only the first line is kept and trimBell is
            // cleared so that "..." marks the cut.
            if (str.IndexOf('\n') != -1) // String beinhaltet \n
            {
                if (str.IndexOf('\n') != str.Length - 1)
                {
                    firstStr = str.Split(new char[] {'\n'})[0];
                    firstStr = firstStr.TrimEnd(new char[] {'\r'});

                    str = firstStr;
                    trimBell = false;
                }

            }

            switch (PyroReportForm.Columns)
            {
                case 4:
                    charactersApprox = Math.Min(str.Length, 27);
                    break;
                case 3:
                    charactersApprox = Math.Min(str.Length, 37);
                    break;
                case 2:
                    charactersApprox = Math.Min(str.Length, 57);
                    break;
                default:
                    return str;
            }


            substr = str.Substring(0, charactersApprox);

            // "..." is appended when characters were cut off or lines were dropped.
            if (str.Length != charactersApprox || trimBell == false)
            {
                substr += "...";
            }

            return substr;

        }

        #endregion

        #region Helper Mehtods

        /// <summary>
        /// Delegates to the controller for the whole run.
        /// </summary>
        protected override bool HasTheRunAnyAnalysisResults()
        {
            return controller.HasAnalysisResults();
        }

        /// <summary>
        /// Delegates to the controller for the wells selected in the view.
        /// </summary>
        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return controller.HasSelectedWellsAnalysisResults();
        }
        #endregion
    }
}
