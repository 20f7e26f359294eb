/*
 * Builds a PDF report that lays out one pyrogram image per well in a grid of PyroReportForm.Rows
 * by Columns per page, with text lines for well, assay, sample ID, sequence to analyze, note and
 * edit flags above each image. GeneratePdfReport first picks and orders the wells, then walks them
 * once to render each pyrogram through the shared PyrogramControl and fill a set of parallel
 * arrays indexed by report position, and finally builds one table per page from those arrays.
 * Before rendering, calculateNumberOfOptionalRowsOnPage counts the extra text lines each page
 * needs, so images on crowded pages are shrunk to fit. Subclasses extend the layout through the
 * AddSequence, AddSequenceRows and AddSequenceCell hooks, which do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Gui.Base.Properties;
using Sellezo.PyroSmart.Gui.Base.Reports.Report;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Interfaces;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font=iTextSharp.text.Font;
using Image=iTextSharp.text.Image;

namespace Sellezo.PyroSmart.Gui.Base.Reports {
  /// <summary>
  /// PDF-only report engine; the per-well data lives in the protected arrays below between the fill
  /// pass and the layout pass of GeneratePdfReport.
  /// </summary>
  public class BasePyrogramReport : ReportEngine {
    protected AnalysisPolymorphismController controller;
    protected NewPyrogramReportForm PyroReportForm = new NewPyrogramReportForm();
    /// <summary>
    /// A single control renders every well's pyrogram and is cleared before each render, so renders
    /// must happen one at a time.
    /// </summary>
    protected PyrogramControl pyrogramControl;

    protected iTextSharp.text.Color ApplicationColor;
    protected Font textFont_8;
    protected Font textFont_8_bold;
    protected Font textFont_10;
    protected Font textFont_10_bold;
    protected Font textFont_12;
    protected Font boldTextFont;
    protected Font titleTextFont;
    protected Font HeaderTextFont;

    protected string tmpFileName;
    /// <summary>
    /// Well numbers in report order, reassigned on each GeneratePdfReport call and also read by
    /// calculateNumberOfOptionalRowsOnPage.
    /// </summary>
    protected int[] wells;
    /// <summary>
    /// The arrays below are parallel: index k holds the k-th pyrogram placed in the report, which
    /// lands on page k / (Rows*Columns) at column k % Columns.
    /// </summary>
    protected string[] wellArray;
    protected string[] S2aArray;
    protected string[] AssayArray;
    protected string[] SampleArray;
    protected string[] NoteArray;
    protected string[] ParameterChangedArray;
    protected string[] QualityChangedArray;
    /// <summary>
    /// -1 marks a well without an analysis result; other entries stay 0 unless a subclass's
    /// AddSequence sets them.
    /// </summary>
    protected int[] SequenceArray;
    protected Image[] ImageArray;

    protected int Counter;
    protected AssayType Type;

    protected IRun _run;

    /// <summary>
    /// Only PDF output is enabled, and all fonts are Times; the 8-point normal font is used for the
    /// page header and every grid text cell.
    /// </summary>
    public BasePyrogramReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl, AssayType type) {
      Type = type;

      ApplicationColor = iTextSharp.text.Color.BLACK;

      this.runName = controller.Name;
      this.reportName = type + " Pyrogram Report";
      this.reportForm = PyroReportForm;
      this.controller = controller;
      this.supportCsv = false;
      this.supportTabDelimited = false;
      this.supportHtml = false;
      this.supportPdf = true;
      this.pyrogramControl = pyrogramCtrl;
      // Every GetPyrogram call overwrites this one temp bitmap path.
      tmpFileName = Path.GetTempPath() + "TmpPyrogram.bmp";

      PyroReportForm.Text = this.reportName;

      this.CheckAnalysisResult = false;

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
    /// Reports on the run currently loaded in the controller.
    /// </summary>
    protected override void GeneratePdfReport(string path) {
      IRun run = controller.RunDocument;
      GeneratePdfReport(run, path);
    }

    protected virtual void GeneratePdfReport(IRun run, string path) {
      _run = run;
      Document document = null;
      // Called before the try blocks, so the exception for an empty well list reaches the caller
      // before any file is created.
      wells = GetCellArrayList(run);
      try {
        document = new Document(PyroReportForm.PageSize);
        PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(path, FileMode.Create));
        writer.StrictImageSequence = true;

        HeaderFooter header = new HeaderFooter(new Phrase(reportName + "  Run: " + run.Name, textFont_8), false);
        header.BorderWidth = 0;
        document.Header = header;

        document.Open();
      } catch (SystemException) {
        DisplayMessageBoxCannotSaveDocument();
        return;
      }

      try {

        List<int> columnSortedWells;
        // Row order is a plain ascending sort of the well numbers, written back into the same
        // array; otherwise PlateFormat reorders them by column.
        if (PyroReportForm.SortByRow) {
          columnSortedWells = new List<int>();
          columnSortedWells.AddRange(wells);
          columnSortedWells.Sort();
          columnSortedWells.CopyTo(wells);
        } else {
          wells = PlateFormat.ConvertToColumnSorted(wells);
        }
        // Sized to the full well count; wells that yield no pyrogram leave trailing slots null,
        // which the layout prints as blanks or placeholders.
        wellArray = new string[wells.Length];
        AssayArray = new string[wells.Length];
        SampleArray = new string[wells.Length];
        S2aArray = new string[wells.Length];
        NoteArray = new string[wells.Length];
        ImageArray = new Image[wells.Length];
        ParameterChangedArray = new string[wells.Length];
        QualityChangedArray = new string[wells.Length];
        SequenceArray = new int[wells.Length];

        int counter = 0;
        // One entry per page: the largest number of extra text lines in any grid column of that
        // page, used to shrink that page's images.
        int[] nOfOptionalRows = calculateNumberOfOptionalRowsOnPage(PyroReportForm.Rows, PyroReportForm.Columns, run);
        foreach (int well in wells) {
          // Example with 3 rows and 2 columns: positions 0 to 5 fall on page 0 and position 6 on
          // page 1.
          int pageNumber = counter/ (PyroReportForm.Rows*PyroReportForm.Columns);
          // Rendered at twice the cell size and then scaled down with ScaleAbsolute, giving the
          // PDF image double resolution in each direction.
          MemoryStream pyroStream = GetPyrogramStream(well, (GetXSize(PyroReportForm.Columns)*2), (GetYSize(PyroReportForm.Rows)*2));
          // A well with no stream gets no slot, and the wells after it move up one position.
          if (pyroStream != null) {
            pyroStream.Position = 0;
            System.Drawing.Image pyroImg = System.Drawing.Image.FromStream(pyroStream);
            Image pyroImage = Image.GetInstance(pyroImg, ImageFormat.Png);
            pyroImage.BorderWidth = 0f;
            pyroImage.ScaleAbsolute(GetXSize(PyroReportForm.Columns), GetScaledYSize(PyroReportForm.Rows, PyroReportForm.Landscape, nOfOptionalRows[pageNumber]));
            ImageArray[counter] = pyroImage;

            wellArray[counter] = "Well: " + PlateFormat.WellName(controller.RunDocument.PlateFormat, well);
            AssayArray[counter] = TrimString("Assay: " + run.GetWellSetupName(well));
            SampleArray[counter] = TrimString("Sample ID: " + run.GetWellInfoSampleNote(well));
            S2aArray[counter] = GetS2A(well, run);
            if (run.GetWellInfoNote(well) != null) {
              NoteArray[counter] = TrimString("Note: " + run.GetWellInfoNote(well));
            }

            // Edit flags and the sequence hook are filled only for wells that have an analysis
            // result.
            if (GetAnalysisresult(run, (int)well, Type) != null) {
              if (HasTheWellAnalysisSetupChanged(run, (int)well)) {
                ParameterChangedArray[counter] = Resources.AssayParametersEdited;
              }
              ResultHasBeenEdited(run, counter, well);
              AddSequence(counter, well);
            } else {
              SequenceArray[counter] = -1;
            }
            counter++;
          }
        }

        // Page count is rounded up, e.g. 7 wells at 6 per page gives 2 pages.
        for (int i = 0; i < Math.Ceiling((double)wells.Length / (PyroReportForm.Rows * PyroReportForm.Columns)); i++) {
          document.Add(AddPageTable(i));
        }

      } catch (System.Exception e) {
        // A failure while filling or laying out is written into the PDF itself as a paragraph with
        // the exception text, and the finally block still closes the document.
        document.Add(new Paragraph("Error when generating pdf: " + e.ToString()));
      } finally {
        SafelyCloseDocument(document);
      }
    }

    /// <summary>
    /// Returns an empty string when the latest result is not a polymorphism result or has no setup;
    /// the row builder prints a blank cell for that.
    /// </summary>
    private string GetS2A(int wellNr, IRun run) {
      string s2a = "";
      IPolymorphismWellAnalysisResult pwar = controller.GetLatestAnalysisResult(wellNr) as IPolymorphismWellAnalysisResult;
      if (pwar != null) {
        IPolymorphismWellAnalysisSetup pwas = pwar.GetPolymorphismSetup();
        if (pwas != null)
          s2a = "Sequence to analyze: " + pwas.GetS2A();
      }
      return s2a;
    }

    /// <summary>
    /// i is the well number and positionCounter the array slot; SQ assays never get the
    /// quality-changed flag.
    /// </summary>
    protected virtual void ResultHasBeenEdited(IRun run, int positionCounter, int i) {
      IWellAnalysisResult result = GetAnalysisresult(run, (int)i, Type);
      if (result != null && result.IsEdited() && Type != AssayType.SQ) {
        QualityChangedArray[positionCounter] = Resources.QualityChanged;
      }
    }

    /// <summary>
    /// Hook for subclasses to fill SequenceArray for a well with a result.
    /// </summary>
    protected virtual void AddSequence(int positionCounter, int i) { }

    /// <summary>
    /// For each page, sums the optional lines (non-empty note, changed setup, edited result,
    /// subclass sequence rows) down every grid column and keeps the largest column sum. Example
    /// with 2 rows, 2 columns and 5 wells: 2 pages; page 1 holds only well index 4, so its entry is
    /// that well's own count.
    /// </summary>
    private int[] calculateNumberOfOptionalRowsOnPage(int nOfTableRowsOnPage, int nOfTableColumnsOnPage, IRun run) {
      int nOfPages = wells.Length / (nOfTableRowsOnPage * nOfTableColumnsOnPage);
      if (wells.Length % (nOfTableRowsOnPage * nOfTableColumnsOnPage) != 0) {
        nOfPages++;
      }
      int[] res = new int[nOfPages];
      int nOfOptionalRows = 0;
      int currentPageCounter = 0;
      int currentMaxOfOptionalRows = 0;
      int currentWell = 0;
      int currentColumn = 0;
      int currentWellTotal = 0;
      // Visits every column of every page, including columns past the last well.
      for (int i = 0; i < nOfTableColumnsOnPage * nOfPages; i++) {
        int currentColumnOptionalRowCount = 0;
        for (int currentRow = 0; currentRow < nOfTableRowsOnPage; currentRow++) {
          nOfOptionalRows = 0;
          // Example with 2 rows and 2 columns: page 1, row 1, column 0 gives 1*2 + 0 + 1*4 = 6.
          currentWell = currentRow * nOfTableColumnsOnPage + currentColumn +
                        (currentPageCounter * (nOfTableRowsOnPage * nOfTableColumnsOnPage));
          if (currentWell < wells.Length) {
            int wellNr = wells[currentWell];
            if (run.GetWellInfoNote(wellNr) != null && run.GetWellInfoNote(wellNr).Length > 0) {
              nOfOptionalRows ++;
            }
            if (HasTheWellAnalysisSetupChanged(run, wellNr)) {
              nOfOptionalRows += 1;
            }
            IWellAnalysisResult result = GetAnalysisresult(run, wellNr, Type);
            if (result != null && result.IsEdited()) {
              nOfOptionalRows += 1;
            }
            nOfOptionalRows += AddSequenceRows(wellNr);
            currentColumnOptionalRowCount += nOfOptionalRows;
          }
          // Counted for slots past the end of the list too, so the last partial page is still
          // closed after its final column.
          currentWellTotal++;
        }

        currentColumn++;
        if (currentColumn >= nOfTableColumnsOnPage) {
          currentColumn = 0;
        }
        if (currentColumnOptionalRowCount > currentMaxOfOptionalRows) {
          currentMaxOfOptionalRows = currentColumnOptionalRowCount;
        }
        // After a full page of slots, store that page's maximum and start the next page from zero.
        if (currentWellTotal%(nOfTableRowsOnPage*nOfTableColumnsOnPage) == 0){
          res[currentPageCounter] = currentMaxOfOptionalRows;
          currentPageCounter++;
          currentMaxOfOptionalRows = 0;
        }
      }
      return res;
    }

    /// <summary>
    /// Extra text lines a subclass adds for a well; the base report adds none.
    /// </summary>
    protected virtual int AddSequenceRows(int wellIndex) {
      return 0;
    }

    /// <summary>
    /// The row index passed on is global across pages: page 2 with 3 rows builds rows 6, 7 and 8.
    /// </summary>
    private PdfPTable AddPageTable(int page) {
      PdfPTable pagetable = GetTable(PyroReportForm.Columns);
      int counter = page * PyroReportForm.Rows;
      for (int i = 0; i < PyroReportForm.Rows; i++) {
        AddPyrogramRowToPageTable(pagetable, counter + i);
      }
      return pagetable;
    }

    /// <summary>
    /// Cells are added row-major to a table with Columns columns, so each block of Columns cells
    /// forms one text line across the wells of this grid row. Example: row 3 with 2 columns covers
    /// slots 6 and 7.
    /// </summary>
    private void AddPyrogramRowToPageTable(PdfPTable table, int row) {
      int counter = row * PyroReportForm.Columns;
      // well nr
      for (int i = 0; i < PyroReportForm.Columns; i++) {
        try {
          if (wellArray.Length > counter + i) {
            table.AddCell(GetTextCell(wellArray[counter + i]));
          } else {
            table.AddCell(GetTextCell(" "));
          }
        } catch {
          table.AddCell(GetTextCell(" "));
        }
      }

      // assay
      for (int i = 0; i < PyroReportForm.Columns; i++) {
        try {
          if (AssayArray.Length > counter + i) {
            table.AddCell(GetTextCell(AssayArray[counter + i]));
          } else {
            table.AddCell(GetTextCell(" "));
          }
        } catch {
          table.AddCell(GetTextCell(" "));
        }
      }

      // sample Id
      for (int i = 0; i < PyroReportForm.Columns; i++) {
        try {
          if (SampleArray.Length > counter + i) {
            table.AddCell(GetTextCell(SampleArray[counter + i]));
          } else {
            table.AddCell(GetTextCell(" "));
          }
        } catch {
          table.AddCell(GetTextCell(" "));
        }
      }

      // sequence to analyze
      if (Type != AssayType.AQ) {
        // AQ reports omit the sequence-to-analyze line entirely instead of printing blanks.
        for (int i = 0; i < PyroReportForm.Columns; i++) {
          try {
            if (S2aArray.Length > counter + i && S2aArray[counter + i].Length > 0)
              table.AddCell(GetTextCell(S2aArray[counter + i]));
            else
              table.AddCell(GetTextCell(" "));
          } catch {
            table.AddCell(GetTextCell(" "));
          }
        }
      }

      // sample note
      for (int i = 0; i < PyroReportForm.Columns; i++) {
        try {
          // A slot without a note is null, so reading Length throws and the catch adds an empty
          // cell, keeping one cell per column.
          if (NoteArray.Length > counter + i) {
            if (NoteArray[counter + i].Length > 0) {
              table.AddCell(GetTextCell(NoteArray[counter + i]));
            }
          } else {
            table.AddCell(GetTextCell(null));
          }
        } catch {
          table.AddCell(GetTextCell(null));
        }
      }

      // Has assay parameters changed
      for (int i = 0; i < PyroReportForm.Columns; i++) {
        try {
          if (ParameterChangedArray.Length > counter + i) {
            table.AddCell(GetTextCell(ParameterChangedArray[counter + i]));
          } else {
            table.AddCell(GetTextCell(" "));
          }
        } catch {
          table.AddCell(GetTextCell(" "));
        }
      }

      // Has signals been removed or added
      for (int i = 0; i < PyroReportForm.Columns; i++) {
        try {
          // SQ reports always print a blank here, matching ResultHasBeenEdited, which never sets
          // the flag for SQ.
          if (QualityChangedArray.Length > counter + i && Type != AssayType.SQ) {
            table.AddCell(GetTextCell(QualityChangedArray[counter + i]));
          } else {
            table.AddCell(GetTextCell(" "));
          }
        } catch {
          table.AddCell(GetTextCell(" "));
        }
      }

      // Subclass hook for sequence cells between the flag lines and the images.
      AddSequenceCell(counter, table);

      // pyrogram images
      for (int i = 0; i < PyroReportForm.Columns; i++) {
        try {
          if (ImageArray.Length > counter + i) {
            table.AddCell(GetImageCell(ImageArray[counter + i]));
          } else {
            // Empty grid slots get a white 1x1 bitmap stretched to the unscaled cell size, so the
            // last page keeps its layout.
            System.Drawing.Image img = new Bitmap(1, 1);
            Image image = Image.GetInstance(img, iTextSharp.text.Color.WHITE);
            image.ScaleAbsolute(GetXSize(PyroReportForm.Columns), GetYSize(PyroReportForm.Rows));
            table.AddCell(GetImageCell(image));
          }
        } catch {
          System.Drawing.Image img = new Bitmap(1, 1);
          Image image = Image.GetInstance(img, iTextSharp.text.Color.WHITE);
          image.ScaleAbsolute(GetXSize(PyroReportForm.Columns), GetYSize(PyroReportForm.Rows));
          table.AddCell(GetImageCell(image));
        }
      }
    }

    protected virtual void AddSequenceCell(int currentWellCounter, PdfPTable table) { }

    /// <summary>
    /// Borderless, zero-padded, full-width table with Columns columns; KeepTogether asks iText to
    /// keep a page table on one page rather than split it.
    /// </summary>
    protected PdfPTable GetTable(int columns) {
      PdfPTable table = new PdfPTable(columns);
      table.HorizontalAlignment = Element.ALIGN_CENTER;
      table.DefaultCell.NoWrap = true;
      table.DefaultCell.VerticalAlignment = Element.ALIGN_TOP;
      table.KeepTogether = true;
      table.WidthPercentage = 100;  // table to full width of paper
      table.DefaultCell.BorderWidth = 0;
      table.DefaultCell.UseVariableBorders = false;
      table.DefaultCell.UseBorderPadding = false;
      table.DefaultCell.BackgroundColor = iTextSharp.text.Color.WHITE;
      table.DefaultCell.BorderColor = iTextSharp.text.Color.WHITE;
      table.DefaultCell.Border = 0;
      table.DefaultCell.Padding = 0f;
      return table;
    }

    /// <summary>
    /// Renders to the shared temp bitmap file and returns its path, so each call replaces the
    /// previous image.
    /// </summary>
    protected virtual string GetPyrogram(int wellNr, int width, int height) {
      PyrogramControl pyrogramControlToUse = pyrogramControl;
      pyrogramControlToUse.Clear();
      pyrogramControlToUse.BackColor = System.Drawing.Color.White;
      IBasePyrogramController pyrogramController = controller.GetPyrogramController(wellNr);
      if (PyroReportForm.Highlight)
        pyrogramController.LoadPyrogram(pyrogramControlToUse, true);
      else
        pyrogramController.LoadPyrogramWihthoutHighLightRegion(pyrogramControlToUse, true);
      System.Drawing.Bitmap pyroImage = pyrogramControlToUse.DrawToBitmap(new System.Drawing.Rectangle(0, 0, width, height));
      pyroImage.Save(tmpFileName);
      return tmpFileName;
    }

    /// <summary>
    /// Same rendering as GetPyrogram but returns an in-memory image; the title is cleared so it is
    /// not drawn into the image.
    /// </summary>
    protected virtual MemoryStream GetPyrogramStream(int wellNr, int width, int height) {
      PyrogramControl pyrogramControlToUse = pyrogramControl;
      pyrogramControlToUse.Clear();
      pyrogramControlToUse.BackColor = System.Drawing.Color.White;
      IBasePyrogramController pyrogramController = controller.GetPyrogramController(wellNr);
      if (PyroReportForm.Highlight)
        pyrogramController.LoadPyrogram(pyrogramControlToUse, false);
      else
        pyrogramController.LoadPyrogramWihthoutHighLightRegion(pyrogramControlToUse, false);
      pyrogramControlToUse.Title = "";
      return pyrogramControlToUse.GetImageStream(width, height);
    }

    /// <summary>
    /// Borderless, white, zero-padded cell so images sit edge to edge in the grid.
    /// </summary>
    protected virtual PdfPCell GetImageCell(Image img) {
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
    /// All grid text uses the 8-point font, top-left aligned with no border or padding.
    /// </summary>
    protected virtual PdfPCell GetTextCell(string text) {
      PdfPCell textCell = new PdfPCell(new Phrase(text, textFont_8));
      textCell.VerticalAlignment = Element.ALIGN_TOP;
      textCell.HorizontalAlignment = Element.ALIGN_LEFT;
      textCell.BackgroundColor = iTextSharp.text.Color.WHITE;
      textCell.UseBorderPadding = false;
      textCell.UseVariableBorders = false;
      textCell.Border = 0;
      textCell.Padding = 0;
      return textCell;
    }

    /// <summary>
    /// AddCell with an Image uses the DefaultCell settings configured above.
    /// </summary>
    protected PdfPTable GetImagetable(Image img, IRun run) {
      PdfPTable table = new PdfPTable(1);
      table.HorizontalAlignment = Element.ALIGN_CENTER;
      table.DefaultCell.NoWrap = true;
      table.DefaultCell.VerticalAlignment = Element.ALIGN_TOP;
      table.KeepTogether = true;
      table.WidthPercentage = 100;  // table to full width of paper
      table.DefaultCell.BorderWidth = 0;
      table.DefaultCell.UseVariableBorders = false;
      table.DefaultCell.UseBorderPadding = false;
      table.DefaultCell.BackgroundColor = iTextSharp.text.Color.WHITE;
      table.DefaultCell.BorderColor = iTextSharp.text.Color.WHITE;
      table.AddCell(img);
      return table;
    }

    /// <summary>
    /// Selected wells when the form asks for them, otherwise the used or active wells; an empty or
    /// null result throws PyroSmartException.
    /// </summary>
    protected int[] GetCellArrayList(IRun run) {
      int[] wells;
      // wells array
      if (reportForm.SelectedWells) {
        wells = GetSelectedWells();
      } else {
        wells = GetUsedWellsOrActiveWellsForSpecificMode();
      }
      if (wells != null && wells.Length > 0) {
        return wells;
      } else {
        // No wells selected or used. Too complicated to change the whole pyrogram
        // generation if a single pyrogram is generated
        throw new PyroSmartException(LocalizedUserMessages.NoWellToGenerateReport);
      }
    }

    /// <summary>
    /// Page width shared equally among columns, minus a fixed margin per column count. Example:
    /// width 600 with 4 columns gives 150 - 20 = 130.
    /// </summary>
    private int GetXSize(int columns) {
      int xSize = Convert.ToInt32(PyroReportForm.PageSize.Width / columns);
      switch (columns) {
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
    /// Page height per row minus a fixed margin per row count, minus 15 units per extra text line
    /// spread over the rows. The division is integer, so 3 extra lines on 4 rows takes 45 / 4 = 11.
    /// Example: height 600, 3 rows, 4 extra lines: 200 - 69 - 20 = 111. With 1 row extra lines are
    /// ignored, and row counts above 6 get no margin.
    /// </summary>
    protected virtual int GetScaledYSize(int rows, bool landscape, int extraRowsOnPage) {
      int ySize = Convert.ToInt32(PyroReportForm.PageSize.Height / rows);
      float fractionOfPyrogram = ((15 * extraRowsOnPage))/ rows;
      switch (rows) {
        case 6:
          ySize = ySize - 44 - Convert.ToInt32(fractionOfPyrogram);
          break;
        case 5:
          ySize = ySize - 50 - Convert.ToInt32(fractionOfPyrogram);
          break;
        case 4:
          ySize = ySize - 59 - Convert.ToInt32(fractionOfPyrogram);
          break;
        case 3:
          ySize = ySize - 69 - Convert.ToInt32(fractionOfPyrogram);
          break;
        case 2:
          ySize = ySize - 85 - Convert.ToInt32(fractionOfPyrogram);
          break;
        case 1:
          ySize = (ySize - 160);
          break;
        default:
          break;
      }
      return ySize;
    }

    /// <summary>
    /// Unscaled height, used for render size and for empty-slot placeholders.
    /// </summary>
    private int GetYSize(int rows) {
      // minus headers
      int ySize = Convert.ToInt32(PyroReportForm.PageSize.Height / rows);
      switch (rows) {
        case 6:
          ySize = ySize - 86;
          break;
        case 5:
          ySize = ySize - 90;
          break;
        case 4:
          ySize = ySize - 92;
          break;
        case 3:
          ySize = ySize - 105;
          break;
        case 2:
          ySize = ySize - 120;
          break;
        case 1:
          ySize = (ySize - 160);
          break;
        default:
          break;
      }
      return ySize;
    }

    protected override int[] GetUsedWells() {
      return controller.GetActiveWellsWithAnalysisSetup();
    }

    /// <summary>
    /// Cells selected in the controller's view.
    /// </summary>
    protected override int[] GetSelectedWells() {
      return controller.View.GetSelectedCells().ToArray();
    }

    protected override int[] GetUsedWellsOrActiveWellsForSpecificMode() {
      return controller.GetUsedWellsOrActiveWellsForSpecificMode();
    }

    /// <summary>
    /// Keeps only the first line and cuts it to fit the column width, adding "..." when anything
    /// was dropped. Example with 4 columns: a 34-character string keeps 27 characters plus "...".
    /// For other column counts only the first line is kept, with no marker.
    /// </summary>
    protected string TrimString(string str) {
      int maxLength = 0;
      string trimmedwholeString = str.TrimEnd('\n');
      trimmedwholeString = trimmedwholeString.TrimEnd('\r');
      bool wholeString = true;

      // Take only the first row
      if (trimmedwholeString.IndexOf('\n') != -1 && trimmedwholeString.IndexOf('\n') != trimmedwholeString.Length - 1) {
        // Only a newline before the end counts as multi-line; trailing \n and \r were already
        // trimmed above.
        trimmedwholeString.Split('\n');
        trimmedwholeString = trimmedwholeString.Split('\n')[0];
        trimmedwholeString = trimmedwholeString.TrimEnd('\r');
        wholeString = false;
      }

      // Character limits per column count: 4 gives 27, 3 gives 37 and 2 gives 57.
      switch (PyroReportForm.Columns) {
        case 4:
          maxLength = Math.Min(trimmedwholeString.Length, 27);
          break;
        case 3:
          maxLength = Math.Min(trimmedwholeString.Length, 37);
          break;
        case 2:
          maxLength = Math.Min(trimmedwholeString.Length, 57);
          break;
        default:
          return trimmedwholeString;
      }

      string trimmedString = trimmedwholeString.Substring(0, maxLength);
      // "..." is added when the line was shortened or later lines were dropped.
      if (trimmedwholeString.Length != maxLength || wholeString == false)
        trimmedString += "...";
      return trimmedString;
    }

    protected override bool HasTheRunAnyAnalysisResults() {
      return controller.HasAnalysisResults();
    }

    protected override bool HasTheSelectedWellsAnyAnalysisResults() {
      return controller.HasSelectedWellsAnalysisResults();
    }
  }
}
