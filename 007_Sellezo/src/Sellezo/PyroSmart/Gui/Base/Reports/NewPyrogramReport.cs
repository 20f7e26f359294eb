/*
 * Builds a PDF report that lays pyrogram images for a run's wells out in a grid of Rows by Columns
 * per page, using options from NewPyrogramReportForm. GeneratePdfReport(path) takes the
 * controller's run document and opens the PDF. It picks selected or active wells and orders them
 * by row or by column. For each well it renders the pyrogram through the one shared
 * PyrogramControl and fills parallel label and image arrays. Only after all wells are rendered
 * does it build one table per page, each grid row becoming five table rows: well, assay, sample,
 * note and image. Those arrays are instance state, so they must be filled before AddPageTable
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing;
using System.Security.Authentication;


using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.UserControls;
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils.AnalysisResult;

using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.Base.Reports.Report;

namespace Sellezo.PyroSmart.Gui.Base.Reports
{
    public class NewPyrogramReport : ReportEngine
    {

        /// <summary>
        /// This is the source of the run document, the per-well pyrogram controllers, the view's
        /// selected cells and the analysis-result checks.
        /// </summary>
        protected AnalysisPolymorphismController controller;
        /// <summary>
        /// One control is reused to render every well. Each render clears and reloads it, so
        /// renders happen one at a time and the control is left showing the last well drawn.
        /// </summary>
        protected PyrogramControl pyrogramControl;

        protected iTextSharp.text.Color ApplicationColor;
        protected iTextSharp.text.Font textFont_8;
        protected iTextSharp.text.Font textFont_8_bold;
        protected iTextSharp.text.Font textFont_10;
        protected iTextSharp.text.Font textFont_10_bold;
        protected iTextSharp.text.Font textFont_12;
        protected iTextSharp.text.Font boldTextFont;
        protected iTextSharp.text.Font titleTextFont;
        protected iTextSharp.text.Font HeaderTextFont;


        /// <summary>
        /// This is a fixed file name in the temp folder, and every GetPyrogram call overwrites it.
        /// </summary>
        protected string tmpFileName;

        /// <summary>
        /// Well numbers are held in report order. Index i of wellArray, AssayArray, SampleArray,
        /// NoteArray and ImageArray all describe wells[i].
        /// </summary>
        protected int[] wells;
        protected string[] wellArray;
        protected string[] AssayArray;
        protected string[] SampleArray;
        protected string[] NoteArray;
        protected iTextSharp.text.Image[] ImageArray;
        protected int Counter;
        protected AssayType Type;

        /// <summary>
        /// The same form instance is also handed to the base class as reportForm. Its PageSize,
        /// Rows, Columns, SortByRow and Highlight settings drive the layout and rendering.
        /// </summary>
        private NewPyrogramReportForm PyroReportForm = new NewPyrogramReportForm();


        #region Constructor

        /// <summary>
        /// Only PDF output is enabled, and CheckAnalysisResult is switched off. The report title is
        /// the assay type's name followed by " Pyrogram Report".
        /// </summary>
        public NewPyrogramReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl, AssayType type)
        {
            Type = type;
            ApplicationColor = iTextSharp.text.Color.BLACK;
            runName = controller.Name;
            reportName = type.ToString() + " Pyrogram Report";
            reportForm = PyroReportForm;
            this.controller = controller;

            supportCsv = false;
            supportTabDelimited = false;
            supportHtml = false;
            supportPdf = true;
            pyrogramControl = pyrogramCtrl;
            tmpFileName = Path.GetTempPath() + "TmpPyrogram.bmp";
            PyroReportForm.Text = reportName;
            this.CheckAnalysisResult = false;
            textFont_8 = FontFactory.GetFont(FontFactory.TIMES, 8, iTextSharp.text.Font.NORMAL);
            textFont_8_bold = FontFactory.GetFont(FontFactory.TIMES, 8, iTextSharp.text.Font.BOLD);
            textFont_10 = FontFactory.GetFont(FontFactory.TIMES, 10, iTextSharp.text.Font.NORMAL);
            textFont_10_bold = FontFactory.GetFont(FontFactory.TIMES, 10, iTextSharp.text.Font.BOLD);
            textFont_12 = FontFactory.GetFont(FontFactory.TIMES, 12, iTextSharp.text.Font.NORMAL);
            boldTextFont = FontFactory.GetFont(FontFactory.TIMES, 8, iTextSharp.text.Font.BOLD);
            titleTextFont = FontFactory.GetFont(FontFactory.TIMES, 16, iTextSharp.text.Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont(FontFactory.TIMES, 20, iTextSharp.text.Font.BOLD, ApplicationColor);

        }
        #endregion
        #region PDF Rapport
        #region PDF
        /// <summary>
        /// Create a PDf
        /// </summary>
          protected override void GeneratePdfReport(string path)
        {
           // The report is built from whatever run document the controller holds when the export
           // is requested.
           IRun run = controller.RunDocument;
            GeneratePdfReport(run, path);
        }

        /// <param name="run">Analysis object</param>
        protected virtual void GeneratePdfReport(IRun run, string path)
        {
            // The document is declared outside the first try so that the second block can add to
            // it and close it.
            Document document = null;
            try
            {
                document = new Document(this.PyroReportForm.PageSize);
            
                PdfWriter writer;
                // FileMode.Create overwrites an existing file. Any failure while creating the
                // document, the stream or the header shows the cannot-save message and returns
                // before any content is added.
                writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
                // With strict image sequence, iText places images in the order they were added
                // relative to other content, instead of deferring one that does not fit.
                writer.StrictImageSequence = true; 
                String str = reportName + "  Run: " + run.Name;
                // The false argument means the header carries no page number; it shows only the
                // report name and run name.
                HeaderFooter header = new HeaderFooter(new Phrase(str, textFont_8), false);
                header.BorderWidth = 0;
                document.Header = header;
                document.Open();
            }
            catch
            {
                this.DisplayMessageBoxCannotSaveDocument();
                return;
            }

            try
            {
                #region Add table for assay
                wells = GetCellArrayList(run);
                // Sorting by row puts the well numbers in ascending numeric order and copies them
                // back into the same array. Otherwise PlateFormat reorders them column-wise.
                if (PyroReportForm.SortByRow)
                {
                    List<int> sortedWells = new List<int>();
                    sortedWells.AddRange(wells);
                    sortedWells.Sort();
                    sortedWells.CopyTo(wells);
                }
                else wells = PlateFormat.ConvertToColumnSorted(wells);

                // All five arrays get the same length, so every index used for wells is valid in
                // each of them.
                wellArray = new string[wells.Length];
                AssayArray = new string[wells.Length];
                SampleArray = new string[wells.Length];
                NoteArray = new string[wells.Length];
                ImageArray = new iTextSharp.text.Image[wells.Length];
                int ii = 0;
                foreach (int well in wells)
                {
                    int numberOfDis = controller.GetPyrogramController(well).WellData.GetDispensationMoments().Length;
                    // The image is rendered at twice the cell size and scaled down below, which
                    // gives the PDF higher resolution. For example, a 250x200 cell is drawn from a
                    // 500x400 image.
                    MemoryStream stream = GetPyrogramStream(well,GetXSize(PyroReportForm.Columns,PyroReportForm.Landscape)*2,GetYSize(PyroReportForm.Rows,PyroReportForm.Landscape)*2);
                   
                    // The stream is rewound so Image.FromStream reads from the start of what the
                    // control wrote.
                    stream.Position = 0;
                    System.Drawing.Image myImage = System.Drawing.Image.FromStream(stream);
                    iTextSharp.text.Image imageControl = iTextSharp.text.Image.GetInstance(myImage, System.Drawing.Imaging.ImageFormat.Png);
                    imageControl.BorderWidth = 0;
                    imageControl.ScaleAbsolute(GetXSize(PyroReportForm.Columns,PyroReportForm.Landscape), GetYSize(PyroReportForm.Rows,PyroReportForm.Landscape));

                    // Well names are always formatted as on a 96-well plate, whatever the run
                    // uses.
                    wellArray[ii] = "Well: " + PlateFormat.WellName(PlateFormats.Plate96, well);
                    // Labels are shortened according to the column count so they fit in one cell.
                    AssayArray[ii] = TrimString("Assay: " + run.GetWellSetupName(well));
                    SampleArray[ii] = TrimString("Sample ID: " + run.GetWellInfoSampleNote(well));
                    NoteArray[ii] = TrimString("Note: " + run.GetWellInfoNote(well));
                    ImageArray[ii] = imageControl;
                    ii++;
                }
                // Pages are counted with ceiling division in doubles. For example, 10 wells on a
                // 3-row by 2-column grid give ceil(10/6) = 2 pages. Zero wells give zero pages and
                // a document with only its header.
                int nrOfPages = Convert.ToInt32(Math.Ceiling((double)wells.Length / ((double)PyroReportForm.Rows * (double)PyroReportForm.Columns)));
                for (int j = 0; j < nrOfPages; j++)
                {
                    document.Add(AddPageTable(j));
                }
     
            }
            catch (Exception e)
            {
                // An error while building the tables is written into the PDF as text, and finally
                // still closes the document so the file is completed.
                document.Add(new Paragraph("Error when generating pdf: " + e.ToString()));
            }
            finally
            {
                document.Close();
            }
            #endregion
        }
        /// <summary>
        /// Each page adds Rows grid rows, starting at grid row page*Rows. For example, page 1 with
        /// 3 rows covers grid rows 3 to 5.
        /// </summary>
        private PdfPTable AddPageTable(int page)
        {
            PdfPTable table = GetTable(PyroReportForm.Columns);

            int pageRows = PyroReportForm.Rows;
            int pageColumns = PyroReportForm.Columns;
            int startRow;
                startRow = page*PyroReportForm.Rows;
            for (int row = 0; row < PyroReportForm.Rows; row++)
            {
                AddPyrogramRowToPageTable(table, row + startRow);
            }
                    


            return table;
        }

        /// <summary>
        /// The table has one column per grid column, so each of the five loops fills exactly one
        /// table row. The first well index is row*Columns; for example, grid row 4 with 2 columns
        /// covers indexes 8 and 9. Indexes past the end of the arrays, and any failed lookup, still
        /// add a blank cell, so every slot gets one cell and later labels never shift into the
        /// wrong column.
        /// </summary>
        private PdfPTable AddPyrogramRowToPageTable(PdfPTable table, int row)
        {
            int nrOfColums = PyroReportForm.Columns;

            int startWell = row * nrOfColums;
            for (int i = 0; i < nrOfColums; i++)
            {
                try
                {
                    if (wellArray.Length > startWell + i)
                    {
                        table.AddCell(GetTextCell(wellArray[startWell + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(" "));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(" "));
                }
            }
            for (int i = 0; i < nrOfColums; i++)
            {
                try
                {
                    if (AssayArray.Length > startWell + i)
                    {
                        table.AddCell(GetTextCell(AssayArray[startWell + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(" "));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(" "));
                }
            }
            for (int i = 0; i < nrOfColums; i++)
            {
                try
                {
                    if (SampleArray.Length > startWell + i)
                    {
                        table.AddCell(GetTextCell(SampleArray[startWell + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(" "));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(" "));
                }
            }

            for (int i = 0; i < nrOfColums; i++)
            {
                try
                {
                    if (NoteArray.Length > startWell + i)
                    {
                        table.AddCell(GetTextCell(NoteArray[startWell + i]));
                    }
                    else
                    {
                        table.AddCell(GetTextCell(" "));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(" "));
                }
            }
            for (int i = 0; i < nrOfColums; i++)
            {
                try
                {
                    if (ImageArray.Length > startWell + i)
                    {
                        table.AddCell(GetImageCell(ImageArray[startWell + i]));
                      
                    }
                    else
                    {
                        // A 1x1 white image scaled to the normal image size keeps an empty slot as
                        // tall and wide as a real pyrogram.
                        System.Drawing.Image dummyImage = new System.Drawing.Bitmap(1, 1);
                        iTextSharp.text.Image dummy1 = iTextSharp.text.Image.GetInstance(dummyImage, iTextSharp.text.Color.WHITE);
                        dummy1.ScaleAbsolute(GetXSize(PyroReportForm.Columns, PyroReportForm.Landscape), GetYSize(PyroReportForm.Rows, PyroReportForm.Landscape));
                        table.AddCell(GetImageCell(dummy1));
                    }
                }
                catch
                {
                    System.Drawing.Image dummyImage = new System.Drawing.Bitmap(1, 1);
                    iTextSharp.text.Image dummy2 = iTextSharp.text.Image.GetInstance(dummyImage, iTextSharp.text.Color.WHITE);
                    dummy2.ScaleAbsolute(GetXSize(PyroReportForm.Columns, PyroReportForm.Landscape), GetYSize(PyroReportForm.Rows, PyroReportForm.Landscape));
                    table.AddCell(GetImageCell(dummy2));
                }
            }
            return table;
        }
        #endregion
        #region Help functions

        #region Table help functions
        /// <summary>
        /// The table is centred (alignment 1), spans the full page width and has white, borderless
        /// cells. KeepTogether asks iText not to split a page's grid across pages.
        /// </summary>
        protected PdfPTable GetTable(int columns)
        {
            PdfPTable table = new PdfPTable(columns);
            table.HorizontalAlignment = 1;
            table.DefaultCell.NoWrap = true;
            table.DefaultCell.VerticalAlignment = Element.ALIGN_TOP;
            table.KeepTogether = true;
            table.WidthPercentage = 100;
            table.DefaultCell.BorderWidth = 0;
            table.DefaultCell.UseVariableBorders = false;
            table.DefaultCell.UseBorderPadding = false;
            table.DefaultCell.BackgroundColor = iTextSharp.text.Color.WHITE;
            table.DefaultCell.BorderColor = iTextSharp.text.Color.WHITE;
            return table;
        }
        /// <summary>
        /// This renders the well into the shared control, then saves the bitmap to tmpFileName and
        /// returns that path. The Highlight option decides which loading method is called.
        /// </summary>
        protected virtual string GetPyrogram(int wellNr, int width, int height)
        {
            PyrogramControl tmpPyrogramControl = pyrogramControl;
            tmpPyrogramControl.Clear();
            tmpPyrogramControl.BackColor = System.Drawing.Color.White;
            IBasePyrogramController pgController = controller.GetPyrogramController(wellNr);
            if (PyroReportForm.Highlight)
            {
                pgController.LoadPyrogram(tmpPyrogramControl, true);
            }
            else
            {
                pgController.LoadPyrogramWihthoutHighLightRegion(tmpPyrogramControl, true);
            }

            Bitmap pyrogramImg = tmpPyrogramControl.DrawToBitmap(new System.Drawing.Rectangle(0, 0, width, height));
            pyrogramImg.Save(tmpFileName);
         
            return tmpFileName;
        }

        /// <summary>
        /// This does the same loading as GetPyrogram but passes false as the second argument and
        /// returns the control's image stream instead of writing a file.
        /// </summary>
        protected virtual MemoryStream GetPyrogramStream(int wellNr, int width, int height)
        {
            PyrogramControl tmpPyrogramControl = pyrogramControl;
            tmpPyrogramControl.Clear();
            tmpPyrogramControl.BackColor = System.Drawing.Color.White;
            IBasePyrogramController pgController = controller.GetPyrogramController(wellNr);
            if (PyroReportForm.Highlight)
            {
                pgController.LoadPyrogram(tmpPyrogramControl, false);
            }
            else
            {
                pgController.LoadPyrogramWihthoutHighLightRegion(tmpPyrogramControl, false);
            }

            return tmpPyrogramControl.GetImageStream(width, height);
        }

        /// <summary>
        /// Zero padding and no border let the image fill its cell exactly.
        /// </summary>
        protected virtual PdfPCell GetImageCell(iTextSharp.text.Image img)
        {
            PdfPCell imgCell = new PdfPCell(img);
            imgCell.HorizontalAlignment = Element.ALIGN_LEFT;
            imgCell.BackgroundColor = iTextSharp.text.Color.WHITE;
            imgCell.BorderWidth = 0;
            imgCell.BorderColor = iTextSharp.text.Color.WHITE;
            imgCell.Border = 0;
            imgCell.Padding = 0; 
            imgCell.UseBorderPadding = false;
            imgCell.UseVariableBorders = false;

            return imgCell;
        }

        /// <summary>
        /// Text cells use the 8-point Times font, aligned top-left with no border.
        /// </summary>
        protected virtual PdfPCell GetTextCell(string text)
        {
            PdfPCell textCell = new PdfPCell(new Phrase(text,textFont_8));
            textCell.VerticalAlignment = Element.ALIGN_TOP;
            textCell.HorizontalAlignment = Element.ALIGN_LEFT;
            textCell.BackgroundColor = iTextSharp.text.Color.WHITE;
            textCell.Border = 0;

            return textCell;
        }

        protected PdfPTable GetImagetable(iTextSharp.text.Image img, IRun run)
        {
            PdfPTable table = new PdfPTable(1);
            table.HorizontalAlignment = 1;
            table.DefaultCell.NoWrap = true;
            table.DefaultCell.VerticalAlignment = Element.ALIGN_TOP;
            table.KeepTogether = true;
            table.WidthPercentage = 100;
            table.DefaultCell.BorderWidth = 0;
            table.DefaultCell.UseVariableBorders = false;
            table.DefaultCell.UseBorderPadding = false;
            table.DefaultCell.BackgroundColor = iTextSharp.text.Color.WHITE;
            table.DefaultCell.BorderColor = iTextSharp.text.Color.WHITE;
            table.AddCell(img);
            return table;
        }


       

        #endregion Table help functions
        #region Help Functions
        /// <summary>
        /// When the report form asks for selected wells, the view's selection is used; otherwise
        /// the run's active wells are used.
        /// </summary>
        protected int[] GetCellArrayList(IRun run)
        {
            if (reportForm.SelectedWells)
            {
                return GetSelectedWells();
            }
            else
            {
                return run.GetActiveWells();
            }
        }
        /// <summary>
        /// The width is the page width divided by the column count, rounded to an integer, minus a
        /// margin that grows as the column count shrinks. For example, a width of 600 with 2
        /// columns gives 300 - 45 = 255. Column counts other than 1 to 4 get no margin.
        /// </summary>
        private int GetXSize(int columns, bool landscape)
        {
            int xSize = Convert.ToInt32(PyroReportForm.PageSize.Width / columns);
            switch (columns)
            {
                case 4:
                    xSize = xSize - 20;
                    break;
                case 3:
                    xSize = xSize - 30;
                    break;
                case 2:
                    xSize = xSize - 45;
                    break;
                case 1:
                    xSize = xSize - 50;
                    break;
            }
            return xSize;
        }
        /// <summary>
        /// The height is the page height per row minus a margin that grows as the row count
        /// shrinks. For example, a height of 840 with 3 rows gives 280 - 80 = 200. Row counts other
        /// than 1 to 6 get no margin.
        /// </summary>
        private int GetYSize(int rows, bool landscape)
        {
            int ySize = Convert.ToInt32(PyroReportForm.PageSize.Height / rows);
            
            switch (rows)
            {
                case 6:
                    ySize = ySize - 62;
                    break;
                case 5:
                    ySize = ySize - 65;
                    break;
                case 4:
                    ySize = ySize - 72;
                    break;
                case 3:
                    ySize = ySize - 80;
                    break;
                case 2:
                    ySize = ySize - 92;
                    break;
                case 1:
                    ySize = ySize - 140;
                    break;
            }
            return ySize;
        }
        protected override int[] GetUsedWells()
        {
            return controller.GetActiveWellsWithAnalysisSetup();
        }

        /// <summary>
        /// Selected wells come from the cells currently selected in the controller's view.
        /// </summary>
        protected override int[] GetSelectedWells()
        {
            return controller.View.GetSelectedCells().ToArray();
        }


        /// <summary>
        /// The label is cut to 27, 37 or 57 characters for 4, 3 or 2 columns, and "..." is appended
        /// only when something was cut. For example, a 40-character label at 3 columns becomes its
        /// first 37 characters plus "...". Any other column count leaves the label unchanged.
        /// </summary>
        protected string TrimString(string str)
        {
            int pos = 0;
            switch (PyroReportForm.Columns)
            {
                case 4:
                    pos = Math.Min(str.Length, 27);
                    break;
                case 3:
                    pos = Math.Min(str.Length, 37);
                    break;
                case 2:
                    pos = Math.Min(str.Length, 57);
                    break;
                default:
                    return str;
            }
            string trimStr = str.Substring(0, pos);
            if (str.Length != pos) trimStr = trimStr + "...";
            return trimStr;

        }
        #endregion
        #endregion
        #region Check Functions

        protected override bool HasTheRunAnyAnalysisResults()
        {
                return controller.HasAnalysisResults();
        }

        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return controller.HasSelectedWellsAnalysisResults();
        }      
        #endregion

        #endregion
    }
}
