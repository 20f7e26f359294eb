/*
 * Builds a PDF pyrogram report for SQA wells, and each report shows either raw pyrograms or
 * histograms. The RawPyrogramSelected flag of the SQAPyrogramReportForm drives both choices. In
 * raw mode the report lists selected or active wells; in histogram mode it lists only the wells
 * with an SQA histogram result. The same flag picks which control GetPyrogramStream draws to a
 * bitmap. The overrides record well indexes and edit notes per page position in SequenceArray and
 * QualityChangedArray. AddSequenceCell writes sequence cells into iTextSharp tables, and
 * GetSequenceRowCount and GetScaledYSize give the layout sizes for sequence text and images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Interfaces;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.Gui.SQA.Histogram;
using System.IO;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Rectangle = System.Drawing.Rectangle;
using PririRa.Gui.SQA.Pyrogram;
using PririRa.BusinessLayer.Analysis.SQA;
using PririRa.Utils;
using PririRa.Gui.Base.Properties;

namespace PririRa.Gui.SQA.Reports
{
	/// <summary>
	/// A <see cref="IReportEngine"/> that can generate a pyrogram report
	/// </summary>
	class SQAPyrogramReport : BasePyrogramReport
	{

	    /// <summary>
	    /// Drawn in histogram mode. When it is null, histogram mode lists no wells and
	    /// GetPyrogramStream returns null.
	    /// </summary>
	    protected HistogramControl histogramControl;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="pyrogramCtrl"></param>
        /// <param name="histogramCtrl"></param>
        /// <param name="type"></param>
        public SQAPyrogramReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl, HistogramControl histogramCtrl, string type)
            : base(controller, pyrogramCtrl, type)
        {
            // The form is built with result availability flags queried from the base after the
            // base constructor has run. The highlight option starts unchecked and is labelled for
            // PSQA transitions.
            PyroReportForm = new SQAPyrogramReportForm(HasTheRunAnyAnalysisResults(), HasTheSelectedWellsAnyAnalysisResults());
            reportForm = PyroReportForm;
            histogramControl = histogramCtrl;
            PyroReportForm.HighlightText = "Transitions that do not fulfill PSQA criteria";
            PyroReportForm.HighlightTextCheck = false;
        }

        /// <summary>
        /// Stores the well index at its page position, and AddSequenceCell later reads it back from
        /// SequenceArray.
        /// </summary>
        protected override void AddSequence(int positionCounter, int wellIndex)
        {
            SequenceArray[positionCounter] = wellIndex;
        }

        /// <summary>
        /// The slot gets the edited message only when a result exists and is edited. Otherwise the
        /// slot is left unchanged.
        /// </summary>
        protected override void ResultHasBeenEdited(IRun run, int positionCounter, int i)
        {
            IWellAnalysisResult result = GetAnalysisresult(run, i, Type);
            if (result != null)
            {
                if (result.IsEdited())
                {
                    QualityChangedArray[positionCounter] = LocalizedUserMessages.ResultHasBeenEdited2;
                }
            }
        }

        /// <summary>
        /// Raw mode returns the selected cells unfiltered. Histogram mode keeps only the cells
        /// whose new SQAHistogramController has an SQA result. It returns an empty array if
        /// histogramControl is null or the controller is not an SQAAnalysisController.
        /// </summary>
        protected override int[] GetSelectedWells()
        {
            SQAPyrogramReportForm pyroReportForm = reportForm as SQAPyrogramReportForm;

            if (pyroReportForm.RawPyrogramSelected)
            {
                return controller.View.GetSelectedCells().ToArray();
            }
            List<int> contextlistFiltered = new List<int>();
   
                HistogramControl ctrl = histogramControl;
                SQAAnalysisController selectedController = controller as SQAAnalysisController;
                SQAHistogramController hc = null;
                foreach (int selectedCell in controller.View.GetSelectedCells())
                {
                    if (ctrl != null && selectedController != null)
                    {
                        hc = new SQAHistogramController(selectedCell, controller);
                        if (hc.SQAWellAnalysisResult != null)
                        {
                            contextlistFiltered.Add(selectedCell);
                        }
                    }
                }
            return  contextlistFiltered.ToArray();
        }

        /// <summary>
        /// Returns the wells used for the report
        /// </summary>
        /// <returns></returns>
        protected override int[] GetUsedWells()
        {
            // Same filtering as GetSelectedWells, but it starts from the active wells with an
            // analysis setup instead of the selection.
            SQAPyrogramReportForm pyroReportForm = reportForm as SQAPyrogramReportForm;

            if (pyroReportForm.RawPyrogramSelected)
            {
                return controller.GetActiveWellsWithAnalysisSetup();
            }

            List<int> contextlistFiltered = new List<int>();
                HistogramControl ctrl = histogramControl;
                SQAAnalysisController selectedController = controller as SQAAnalysisController;
                SQAHistogramController hc = null;
                // A fresh histogram controller is built for each well only to test whether that
                // well has an SQA result.
                foreach (int selectedCell in controller.GetActiveWellsWithAnalysisSetup())
                {
                    if (ctrl != null && selectedController != null)
                    {
                        hc = new SQAHistogramController(selectedCell, controller);
                        if (hc.SQAWellAnalysisResult != null)
                        {
                            contextlistFiltered.Add(selectedCell);
                        }
                    }
                }
            return contextlistFiltered.ToArray();
        }

        /// <summary>
        /// Draw the report and getting a stream of the image
        /// </summary>
        /// <param name="wellNr"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        protected override MemoryStream GetPyrogramStream(int wellNr, int width, int height)
        {
            // Raw mode draws the well's pyrogram on the SQA pyrogram control, and histogram mode
            // draws the histogram control. The result is rendered at width by height and returned
            // as a stream.
            SQAPyrogramReportForm pyroReportForm = reportForm as SQAPyrogramReportForm;

            if (pyroReportForm.RawPyrogramSelected)
            {
                SQAPyrogramControl ctrl = pyrogramControl as SQAPyrogramControl;
                SQAAnalysisController selectedController = controller as SQAAnalysisController;
                if (ctrl != null && selectedController != null)
                {
                    // Clearing the control and setting a white background first keeps the previous
                    // well's plot out of this bitmap.
                    ctrl.Clear();
                    ctrl.BackColor = Color.White;
                    SQAPyrogramController pyrogramController = selectedController.GetSQAPyrogramController(wellNr) as SQAPyrogramController;
                    if (pyrogramController != null)
                    {
                        // The report's highlight option turns peak levels on in the drawn
                        // pyrogram.
                        if (PyroReportForm.Highlight)
                        {
                            ctrl.ShowPeakLevels = true;
                        }
                        else
                        {
                            ctrl.ShowPeakLevels = false;
                        }
                        pyrogramController.LoadPyrogram(ctrl, false);
                     }
                    else
                    {
                        // Null is returned when the well has no SQA pyrogram controller, or when
                        // the control or controller is not the SQA type.
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                // The control is rendered into a bitmap of the requested size, and the bitmap is
                // then turned into a memory stream.
                Bitmap panelBmp = ctrl.DrawToBitmap(new Rectangle(0, 0, width, height));
                MemoryStream stream = this.BitMapToMemoryStream(panelBmp);

                return stream;
            }
            else
            {
                HistogramControl ctrl = histogramControl;
                SQAAnalysisController selectedController = controller as SQAAnalysisController;

                if (ctrl != null && selectedController != null)
                {
                    ctrl.Clear();
                    ctrl.BackColor = Color.White;

                    // The well's histogram is loaded into the shared control, which is then drawn
                    // the same way as the pyrogram.
                    SQAHistogramController hc = new SQAHistogramController(wellNr, controller);
                    if (hc != null)
                    {
                        hc.LoadHistogram(ctrl);

                        Bitmap panelBmp = ctrl.DrawToBitmap(new Rectangle(0, 0, width, height));
                        MemoryStream stream = this.BitMapToMemoryStream(panelBmp);

                        return stream;
                    }
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Adds exactly Columns cells for the row starting at currentWellCounter. Positions past
        /// the end of SequenceArray get empty cells, and any exception gives "N/A". For example,
        /// with 3 columns, a counter of 6 and 8 wells, positions 6 and 7 get sequences and the
        /// third cell is empty.
        /// </summary>
        protected override void AddSequenceCell(int currentWellCounter, PdfPTable table)
        {
            for (int j = 0; j < PyroReportForm.Columns; j++)
            {
                try
                {
                    if (SequenceArray.Length > currentWellCounter + j)
                    {
                        ISQAWellAnalysisResult wellAnalysisResult = GetAnalysisresult(_run, SequenceArray[j + currentWellCounter], Type) as ISQAWellAnalysisResult;

                        SQAReportHelper.AddSequenceCell(wellAnalysisResult, table);

                    }
                    else
                    {
                        table.AddCell(GetTextCell(""));
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell("N/A"));
                }
            }
        }

        /// <summary>
        /// Estimates the text rows a sequence needs. It adds one space per 10 bases, measures the
        /// text in the 8-point font, and divides by the largest multiple of a 10-space width that
        /// fits. For example, 300 pt of space and a 10-space width of 25 pt give 12 blocks (300 pt
        /// per row), and 650 pt of text then needs 3 rows. With no result it returns 1.
        /// </summary>
        protected override int GetSequenceRowCount(int wellIndex, int nOfTableColumnsOnPage)
        {

            ISQAWellAnalysisResult wellAnalysisResult = GetAnalysisresult(_run, wellIndex, Type) as ISQAWellAnalysisResult;

            if (wellAnalysisResult != null)
            {
                string sequence = wellAnalysisResult.GetCurrentBaseCalledSequence();

                int tabs = sequence.Length / 10;
                float width = textFont_8.BaseFont.GetWidthPoint(new string(' ', 10), textFont_8.Size);
                int sizeFOrSequence = GetXSize(nOfTableColumnsOnPage);
                int charactersPerRaw = (int)Math.Floor(sizeFOrSequence / width);
                float sequenceWidth = textFont_8.BaseFont.GetWidthPoint((sequence + new string(' ', tabs)), textFont_8.Size);
                return (int)Math.Ceiling(sequenceWidth / (charactersPerRaw * width));

            }

            return 1;

        }

        protected override int GetScaledYSize(int rows, bool landscape, int extraRowsOnPage)
        {
            // Splits the page height evenly by rows and subtracts a fixed margin for 1 to 6 rows,
            // plus extraSize for 2 to 6 rows. extraSize uses integer division, so 4 extra rows
            // over 3 rows gives 52/3 = 17. A height of 840 with 3 rows then gives 280 - 60 - 17 =
            // 203. rows must be positive.
            int ySize = Convert.ToInt32(PyroReportForm.PageSize.Height / rows);    

            float extraSize = (13*extraRowsOnPage)/rows;

            switch (rows)
            {
                case 1:
                    ySize -= 200;
                    break;
                case 2:
                    ySize = ySize - 100 - Convert.ToInt32(extraSize);
                    break;
                case 3:
                    ySize = ySize - 60 - Convert.ToInt32(extraSize);
                    break;
                case 4:
                    ySize = ySize - 47 - Convert.ToInt32(extraSize);
                    break;
                case 5:
                    ySize = ySize - 38 - Convert.ToInt32(extraSize);
                    break;
                case 6:
                    ySize = ySize - 33 - Convert.ToInt32(extraSize);
                    break;
                default:
                    break;
            }
            return ySize;
        }
    }
}
