/*
 * Lays out a list of selected wells' pyrograms as a grid of Rows by Columns cells, either on
 * printed pages or in a Word document. The constructor attaches pd_PrintPage to a PrintDocument,
 * and both Print and Preview go through that handler. Save instead drives Word through interop,
 * recording each pyrogram into a temporary metafile and inserting it as an inline picture. Both
 * paths reuse the one PyrogramControl for every cell and step _current_pyrogram through
 * _selected_cells. GetFont shrinks the plot font until the longest S2A or dispensation string fits
 * the cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Sellezo.PyroSmart.Gui.Utils;
using Sellezo.PyroSmart.Gui.Utils.FileDialogs;
using Sellezo.PyroSmart.Utils;
using System.ComponentModel;
using Microsoft.Office.Interop.Word;
using System.IO;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Gui.UserControls.PyroChartControl;
using System.Drawing.Imaging;
using Sellezo.PyroSmart.Gui.Base;

namespace Sellezo.PyroSmart.Gui.Base.Print
{
    public class PyrogramReportEngine
    {
        private IPyrogramReportSettings _settings;
        private AnalysisPolymorphismController controller;
        private PrintDocument _doc;
        /// <summary>
        /// Index in _selected_cells of the next pyrogram to draw, kept between PrintPage calls; it
        /// is reset to 0 when a run starts or after the last cell is drawn.
        /// </summary>
        private int _current_pyrogram;
        private List<int> _selected_cells;
        /// <summary>
        /// True only while the preview dialog is open; pd_PrintPage then draws through a bitmap and
        /// reports one page per run.
        /// </summary>
        private bool _preview;
        /// <summary>
        /// Shared control that is cleared, given new fonts and reloaded for every cell, so anything
        /// shown in it before is overwritten.
        /// </summary>
        private PyrogramControl pyrogramControl;
        public PyrogramControl PyrogramControl
        {
            get { return pyrogramControl; }
            set { pyrogramControl = value; }
        }
        

        public PyrogramReportEngine(IPyrogramReportSettings settings, AnalysisPolymorphismController controller,PyrogramControl pyrogramControl, List<int> selected_cells)
        {
            _settings = settings;
            this.controller = controller;
            _doc = new PrintDocument();
            // Orientation is read from the settings once, here; later changes to the settings do
            // not reach the print document.
            _doc.DefaultPageSettings.Landscape = _settings.Landscape;
            _selected_cells = selected_cells;
            PyrogramControl = pyrogramControl;

            _doc.PrintPage += new PrintPageEventHandler(pd_PrintPage);
        }

        /// <summary>
        /// Starting again at the first cell means a print that follows a preview also begins at the
        /// beginning. Access, missing-printer and Win32 errors are shown in a message box and
        /// swallowed; any other exception reaches the caller.
        /// </summary>
        public void Print(PrinterSettings settings)
        {
            _current_pyrogram = 0;
            _doc.PrinterSettings = settings;

            try
            {
                _doc.Print();
            }
            catch (System.UnauthorizedAccessException ex)
            {
                PyroSmartMessageBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (InvalidPrinterException)
            {
                PyroSmartMessageBox.Show("No printer is selected.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (Win32Exception ex)
            {
                PyroSmartMessageBox.Show("Print failed: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// The print document runs in preview mode only while the dialog is up. If the user chose
        /// print inside the preview, a real Print with the same settings follows once _preview is
        /// cleared, and the return value reports that choice.
        /// </summary>
        public Boolean Preview(PrinterSettings settings)
        {
            _preview = true;
            PrintPreviewForm preview = new PrintPreviewForm();
            _doc.PrinterSettings = settings;
            preview.Document = _doc;
            preview.NumberOfPages = CalculateNumberOfPages();
            preview.ShowDialog();
            _preview = false;

            if (preview.PrintButtonPressed)
            {
                Print(settings);
            }

            return preview.PrintButtonPressed;
        }

        /// <summary>
        /// Ceiling division of cells by cells per page. For example, 10 cells on a 2 by 3 grid give
        /// 10 / 6 = 1, and since 6 &lt; 10 the result is 2 pages. A grid with fewer than one cell
        /// gives 0 pages.
        /// </summary>
        private int CalculateNumberOfPages()
        {
            int maxPyroPerPage = _settings.Rows * _settings.Columns;

            if (maxPyroPerPage < 1)
            {
                return 0;
            }
            int numberOfPages = _selected_cells.Count / maxPyroPerPage;

            if (numberOfPages * maxPyroPerPage < _selected_cells.Count)
            {
                numberOfPages++;
            }

            return numberOfPages;
        }

        /// <summary>
        /// The control passed in supplies only a screen Graphics, whose device context is the
        /// reference for each metafile. If Word cannot be started, a message is shown and nothing
        /// is saved. Once a file name is chosen, the finally block closes the document without
        /// saving it again and quits Word, even when building the document fails.
        /// </summary>
        public void Save(Control ctrl)
        {
            // Missing.Value stands in for each optional COM argument that is left out.
            object oMissing = System.Reflection.Missing.Value;
            object oTrue = true;
            object oFalse = false;
            Microsoft.Office.Interop.Word.Application oWord = null;

            try
            {
                // Start Word.
                oWord = new Microsoft.Office.Interop.Word.Application();                
            }
            catch (Exception)
            {
                MessageBox.Show(@"Microsoft Word is required for this operation.", ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Microsoft.Office.Interop.Word.Document oDoc = null;

            PyroSmartSaveFileDialog sfd = new PyroSmartSaveFileDialog();
            sfd.Filter = "Word Documents (*.doc)|*.doc";
            if (sfd.ShowDialog() == DialogResult.OK && oWord != null)
            {
                try
                {
                    oWord.Visible = false;
                    oDoc = oWord.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oTrue);
                    PageSetup(oDoc);

                    // In the new document this is the only paragraph. Every picture and caption is
                    // inserted at this range, which is moved forward after each cell.
                    Microsoft.Office.Interop.Word.Range range = oDoc.Paragraphs[oDoc.Paragraphs.Count].Range;
                    // More rows leave less height per cell, so the caption font steps down: 1 to 2
                    // rows give 7 pt, 3 to 5 give 6 pt, and 6 or more give 5 pt.
                    if (_settings.Rows < 3)
                    {
                        range.Font.Size = (float)7;
                    }
                    else if (_settings.Rows < 6)
                    {
                        range.Font.Size = (float)6;
                    }
                    else
                    {
                        range.Font.Size = (float)5;
                    }
                    float pHeight = oDoc.PageSetup.PageHeight;
                    float cWidth = oDoc.PageSetup.TextColumns[1].Width;

                    float tMargin = oDoc.PageSetup.TopMargin;
                    float bMargin = oDoc.PageSetup.BottomMargin;

                    // Usable page height is split by rows, minus four caption-sized lines for the
                    // three caption lines and the trailing break. For example, an 842 pt page with
                    // 25 pt margins and 2 rows at 7 pt gives (792 / 2) - 28 = 368 pt.
                    float picHeight = ((pHeight - tMargin - bMargin) / _settings.Rows) - (4 * range.Font.Size);
                    float picWidth = oDoc.PageSetup.TextColumns[1].Width;

                    _current_pyrogram = 0;

                    PyrogramControl ctrl1 = PyrogramControl;
                    // The Word picture size in points also serves as the drawing rectangle; the
                    // width is rounded and the height truncated.
                    Rectangle rect = new Rectangle(0, 0, (int)(picWidth + 0.5f), (int)picHeight);

                    string tmpFile;
                    Graphics gfx;
                    IntPtr hdc;
                    Metafile mf;
                    int i;
                    for (i = 0; i < _selected_cells.Count; i++)
                    {
                        //Render the document to a high-resolution metafile.
                        tmpFile = Path.GetTempFileName();
                        gfx = ctrl.CreateGraphics();
                        gfx.PageUnit = GraphicsUnit.Document;

                        // A metafile needs a reference device context. The screen one is borrowed
                        // and released before its Graphics is disposed.
                        hdc = gfx.GetHdc();
                        mf = new Metafile(tmpFile, hdc, EmfType.EmfOnly);
                        gfx.ReleaseHdc(hdc);
                        gfx.Dispose();

                        gfx = Graphics.FromImage(mf);

                        ctrl1.Clear();
                        // Because the cursor was reset before the loop, it advances in step with
                        // i.
                        int cellnumber = _selected_cells[_current_pyrogram++];

                        // The font is fitted to the metafile width, not to the width on screen.
                        Font ft = GetFont(gfx, rect.Width);
                        ctrl1.XAxis.AxisFont = ft;
                        ctrl1.YAxis.AxisFont = ft;
                        ctrl1.Font = ft;
                        ctrl1.ResultFont = ft;

                        var pyrogram_controller = controller.GetPyrogramController(cellnumber);
                        if (_settings.HighlightVariableRegions)
                        {
                            pyrogram_controller.LoadPyrogram(ctrl1, true);
                        }
                        else
                        {
                            pyrogram_controller.LoadPyrogramWihthoutHighLightRegion(ctrl1, true);
                        }

                        ctrl1.Print(gfx, rect);
                        // Disposing the metafile's Graphics ends the recording, so the file is
                        // complete before Word reads it.
                        gfx.Dispose();

                        // Puts a column break before every Rows-th picture after the first. With 3
                        // rows, breaks fall before pictures 3, 6 and 9, so columns fill top to
                        // bottom and then move on to the next column or page.
                        if (i > 0 && i % _settings.Rows == 0)
                        {
                            object what = WdBreakType.wdColumnBreak;
                            range.InsertBreak(ref what);
                        }
                        InlineShape oShape = range.InlineShapes.AddPicture(tmpFile, ref oFalse, ref oTrue, ref oMissing);
                        // With the aspect ratio unlocked, the picture is stretched to the exact
                        // cell size computed above.
                        oShape.LockAspectRatio = Microsoft.Office.Core.MsoTriState.msoFalse;
                        oShape.Height = picHeight;
                        oShape.Width = picWidth;

                        // The range moves to the new picture. The caption goes in before it and a
                        // line break after it, and both inserts widen the range. In Word's
                        // enumeration, collapse value 0 moves to the range's end, which places the
                        // next picture after this cell.
                        range = oShape.Range;
                        range.InsertBefore("Assay Name: " + controller.GetEntryID(cellnumber) + "\r\nSample ID: " + controller.GetSampleID(cellnumber) + "\r\nNote: " + controller.GetWellNote(cellnumber) + "\r\n");
                        range.InsertAfter("\r\n");

                        object colmStart = 0;
                        range.Collapse(ref colmStart);
                    }

                    object filename = sfd.FileName;
                    // Saves in the older Word .doc format, matching the dialog filter.
                    oDoc.SaveAs2000(ref filename, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }
                finally
                {
                    if (oDoc != null)
                    {
                        var oDocument = oDoc as _Document;
                        oDocument.Close(ref oFalse, ref oMissing, ref oMissing);
                        oDoc = null;
                    }

                    if (oWord != null)
                    {                        
                        oWord.Quit(ref oFalse, ref oMissing, ref oMissing);
                        oWord = null;
                    }
                }
            }
        }


        /// <summary>
        /// A4 is chosen first; if Word then reports a negative page height, the paper falls back to
        /// Letter. The final margins are 25 points on all four sides. The column count comes from
        /// the settings, and several columns get zero spacing so each column is page width divided
        /// by the column count.
        /// </summary>
        private void PageSetup(Microsoft.Office.Interop.Word.Document doc)
        {
            doc.PageSetup.PaperSize = WdPaperSize.wdPaperA4;

            if (doc.PageSetup.PageHeight < 0)
            {
                doc.PageSetup.PaperSize = WdPaperSize.wdPaperLetter;
            }

            if (_settings.Landscape)
            {
                doc.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
            }
            else
            {
                doc.PageSetup.Orientation = WdOrientation.wdOrientPortrait;
            }
            doc.PageSetup.BottomMargin = (float)20;
            doc.PageSetup.RightMargin = (float)20;
            doc.PageSetup.LeftMargin = (float)25;
            doc.PageSetup.RightMargin = (float)25;
            doc.PageSetup.BottomMargin = (float)25;
            doc.PageSetup.TopMargin = (float)25;
            doc.PageSetup.TextColumns.SetCount(_settings.Columns);

            if (_settings.Columns > 1)
            {
                doc.PageSetup.TextColumns.Spacing = (float)(0);
            }
        }

        /// <summary>
        /// Draws one page. The controller name is printed in bold at the top left, and its line
        /// height mh serves as both the gap between cells and the height of one caption line. Cell
        /// width is (margin width - mh × Columns) / Columns; for example, 750 wide, mh 13 and 3
        /// columns give 237. Cell height is (margin height - mh × (Rows + 1)) / Rows. The grid
        /// starts two lines below the top.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;
            Rectangle r = ev.MarginBounds;

            Font f = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            g.DrawString(controller.Name, f, Brushes.Black, new PointF(Convert.ToSingle(r.Left), Convert.ToSingle(r.Top)));

            float mh = g.MeasureString(controller.Name, f).Height; 
            int iSpaceX = (int)mh;
            int iWidth = ((r.Width - (iSpaceX * _settings.Columns))/_settings.Columns);
            int iSpaceY = (int)mh;
            int iHeight = ((r.Height - (iSpaceY * (_settings.Rows +1)))/_settings.Rows);
            Font des_f = GetFont(g, iWidth);

            PyrogramControl ctrl1 = PyrogramControl;
            ctrl1.XAxis.AxisFont = des_f;
            ctrl1.YAxis.AxisFont = des_f;
            ctrl1.Font = des_f;
            ctrl1.ResultFont = des_f;


            int y = (int)r.Top + ((int)(mh * 2));
            int xIdx, yIdx;
            for (yIdx = 0; yIdx < _settings.Rows; yIdx++)
            {
                for (xIdx = 0; xIdx < _settings.Columns; xIdx++)
                {
                    // The caption area starts at the top of the cell; the plot area below starts
                    // three caption lines lower and loses that height.
                    Rectangle rectTitle = new Rectangle(r.Left + ((iWidth + (int)mh) * xIdx), y,
                        iWidth, iHeight);

                    Rectangle rect = new Rectangle(r.Left + ((iWidth + (int)mh) * xIdx), y + ((int)mh* 3),
                        iWidth, iHeight - ((int)mh * 3));

                    ctrl1.Clear();
                    ctrl1.SetBounds(rect.X, rect.Y, rect.Width, rect.Height);
                    // The cursor must be below the cell count here. The check further down returns
                    // as soon as the last cell has been drawn.
                    int cellnumber = _selected_cells[_current_pyrogram++];

                    var pyrogram_controller = controller.GetPyrogramController(cellnumber);
                    if (_settings.HighlightVariableRegions)
                    {
                        pyrogram_controller.LoadPyrogram(ctrl1, true);
                    }
                    else
                    {
                        pyrogram_controller.LoadPyrogramWihthoutHighLightRegion(ctrl1, true);
                    }

                    Font f1 = new Font("Verdana", 7.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    // Without an analysis controller the cell gets no caption, but the pyrogram is
                    // still drawn.
                    if (pyrogram_controller.AnalysisController != null)
                    {
                        var res = pyrogram_controller.AnalysisController;
                        var assay = res.GetEntryID(cellnumber);
                        var note = res.GetWellNote(cellnumber);
                        var sample = res.GetSampleID(cellnumber);

                        // Each caption line is clipped to a box mh - 1 high; the three boxes are
                        // stacked.
                        g.DrawString("Assay: " + assay, f1, Brushes.Black, new Rectangle(rectTitle.X, rectTitle.Y, rectTitle.Width, (int)mh - 1));
                        g.DrawString("Sample ID: " + sample, f1, Brushes.Black, new Rectangle(rectTitle.X, rectTitle.Y + (int)mh - 1, rectTitle.Width, (int)mh - 1));
                        g.DrawString("Note: " + note, f1, Brushes.Black, new Rectangle(rectTitle.X, rectTitle.Y + (2 * ((int)mh - 1)), rectTitle.Width, (int)mh - 1));
                    }

                    // In preview the plot is drawn into a bitmap the size of the cell and then
                    // copied onto the page. When printing it draws straight onto the printer
                    // graphics.
                    if (_preview)
                    {
                        Bitmap bm = new Bitmap(rect.Width, rect.Height);
                        Graphics grfx = Graphics.FromImage(bm);
                        ctrl1.Print(grfx, new Rectangle(0,0,rect.Width, rect.Height));

                        g.DrawImage(bm,rect);
                        grfx.Dispose();
                    }
                    else
                    {
                        ctrl1.Print(g, rect);
                    }                    

                    // After the last cell the run ends mid-grid and the cursor goes back to the
                    // first cell for the next run.
                    if (_current_pyrogram == _selected_cells.Count)
                    {
                        ev.HasMorePages = false;
                        _current_pyrogram = 0;
                        return;
                    }
                }
                // The next row starts one cell height plus one gap lower.
                y = y + iHeight + (int)mh;
            }

            // In preview each run produces a single page. When printing, pages continue while
            // cells remain, and the cursor resets after the final one.
            if (_preview)
            {
                ev.HasMorePages = false;
            }
            else
            {
                if (_current_pyrogram != _selected_cells.Count)
                {
                    ev.HasMorePages = true;
                }
                else
                {
                    ev.HasMorePages = false;
                    _current_pyrogram = 0;
                }
            }
        }

        /// <summary>
        /// Starts at 8.25 pt and drops by 0.25 pt while the longest string is wider than 75% of the
        /// width, stopping at 2 pt. For example, a width of 200 allows strings up to 150 units
        /// wide.
        /// </summary>
        private Font GetFont(Graphics g, int width)
        {
            float fontSize = 8.25F;
            string longString= GetLongestString(_selected_cells);
            Font ret = new Font("Verdana", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            while (fontSize > 2)
            {
                if (g.MeasureString(longString, ret).Width > (width * 0.75))
                {
                    fontSize -= 0.25f;
                    ret = new Font("Verdana", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Checks the S2A string of each cell's latest analysis result and its dispensation order,
        /// keeping the longest non-empty one. A tie keeps the earlier string; an empty list gives
        /// an empty string.
        /// </summary>
        private string GetLongestString(List<int> cells)
        {
            string longString = "";
            foreach (int cell in cells)
            {
                string s2aVal = controller.GetS2A(controller.GetLatestAnalysisResult(cell) as BusinessLayer.Analysis.IPolymorphismWellAnalysisResult);
                if (!String.IsNullOrEmpty(s2aVal))
                {
                    if (s2aVal.Length > longString.Length)
                    {
                        longString = s2aVal;
                    }
                }
                string dispString = controller.GetDispOrder(cell);
                if (!String.IsNullOrEmpty(dispString))
                {
                    if (dispString.Length > longString.Length)
                    {
                        longString = dispString;
                    }
                }
            }
            return longString;
        }
    }
}
