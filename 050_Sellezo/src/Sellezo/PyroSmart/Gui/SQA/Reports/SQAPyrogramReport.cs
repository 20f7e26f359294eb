/*
 * Specialises the pyrogram PDF report for SQA wells through overrides of BasePyrogramReport. The
 * constructor builds an SQAPyrogramReportForm from whether the run and the selected wells have any
 * results. It also relabels the form's highlight option as peak levels. AddSequence records which
 * well sits at each report position in SequenceArray, and AddSequenceCell later reads those
 * positions back to write base-called sequences into the PDF table. GetPyrogramStream renders a
 * well as a raw pyrogram or a histogram image, depending on the form. AddSequenceRows and
 * GetScaledYSize work out how much page height rows and images take.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Sellezo.PyroSmart.InterfaceManagers;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using iTextSharp.text;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.Gui.SQA.Pyrogram;
using Sellezo.PyroSmart.Gui.SQA.Histogram;
using Sellezo.PyroSmart.Gui.SQA.UserControls.PyroPlot;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.Gui.SQA.Reports;
using iTextSharp.text.pdf;

namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    internal class SQAPyrogramReport : BasePyrogramReport
    {
        /// <summary>
        /// Shared histogram control that GetPyrogramStream redraws for each well when the raw
        /// pyrogram is not selected.
        /// </summary>
        protected HistogramControl histogramControl;

        public SQAPyrogramReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl, HistogramControl histogramCtrl, AssayType type)
            : base(controller, pyrogramCtrl, type)
        {
            // Both result flags are evaluated once, when the form is built, and that same form
            // becomes the report form.
            this.PyroReportForm = new SQAPyrogramReportForm(this.HasTheRunAnyAnalysisResults(), this.HasTheSelectedWellsAnyAnalysisResults());
            this.reportForm = this.PyroReportForm;

            histogramControl = (HistogramControl)histogramCtrl;
            // The generic highlight checkbox is reused as the peak level switch; GetPyrogramStream
            // reads it back as PyroReportForm.Highlight.
            PyroReportForm.HighlightText = "Show peak levels";
            PyroReportForm.HighlightTextCheck = false; //Default false
        }

        protected override void AddSequence(int positionCounter, int wellIndex)
        {
            // Maps a report position to a well index; AddSequenceCell reads it by position to find
            // each well's result.
            SequenceArray[positionCounter] = wellIndex;
        }

        protected override void ResultHasBeenEdited(IRun run, int positionCounter, int i)
        {
            // Positions whose result reports an edit get the edited message in
            // QualityChangedArray; other positions keep their current entry.
            IWellAnalysisResult analysisResult = GetAnalysisresult(run, i, Type);
            if (analysisResult != null && analysisResult.IsEdited())
            {
                this.QualityChangedArray[positionCounter] = Sellezo.PyroSmart.Gui.Base.Properties.LocalizedUserMessages.ResultHasBeenEdited2;
            }
        }

        /// <summary>
        /// One control is reused for every well, so it is cleared and set to a white background
        /// before each well is loaded and rendered to a stream of the requested size. Null comes
        /// back when the control or controller is not of the SQA kind, or when no SQA pyrogram
        /// controller is obtained.
        /// </summary>
        protected override MemoryStream GetPyrogramStream(int wellNr, int width, int height)
        {
            SQAPyrogramReportForm sqaForm = reportForm as SQAPyrogramReportForm;
            if (sqaForm.RawPyrogramSelected)
            {
                SQAPyrogramControl pyrogramCtrl = pyrogramControl as SQAPyrogramControl;
                SQAAnalysisController controller = base.controller as SQAAnalysisController;
                if (pyrogramCtrl != null && controller != null)
                {
                    pyrogramCtrl.Clear();
                    pyrogramCtrl.BackColor = Color.White;
                    SQAPyrogramController pyrogram = controller.GetSQAPyrogramController(wellNr) as SQAPyrogramController;
                    if (pyrogram != null)
                    {
                        if (PyroReportForm.Highlight)
                        {
                            // Peak levels follow the highlight checkbox for every rendered well.
                            pyrogramCtrl.ShowPeakLevels = true;
                        }
                        else
                        {
                            pyrogramCtrl.ShowPeakLevels = false;
                        }
                        pyrogram.LoadPyrogram(pyrogramCtrl, false);
                        return pyrogramCtrl.GetImageStream(width, height);
                    }
                    return null;
                }
                return null;
            }
            else
            {
                HistogramControl histogramCtrl = histogramControl as HistogramControl;
                SQAAnalysisController controller = base.controller as SQAAnalysisController;
                if (histogramCtrl != null && controller != null)
                {
                    histogramCtrl.Clear();
                    histogramCtrl.BackColor = Color.White;
                    // A new histogram controller is made for each well and draws into the shared
                    // control.
                    SQAHistogramController histogram = new SQAHistogramController(wellNr, base.controller);
                    if (histogram != null)
                    {
                        histogram.LoadHistogram(histogramCtrl);
                        return histogramCtrl.GetImageStream(width, height);
                    }
                    return null;
                }
                return null;
            }
        }

        protected override void AddSequenceCell(int currentWellCounter, PdfPTable table)
        {
            // Adds one sequence cell per page column, starting at currentWellCounter in
            // SequenceArray. Positions past its end add no cell. Any exception while fetching or
            // adding a result is replaced by a single blank text cell.
            for (int counter = 0; counter < this.PyroReportForm.Columns; counter++)
            {
                try
                {
                    if (SequenceArray.Length > currentWellCounter + counter)
                    {
                        ISQAWellAnalysisResult result = GetAnalysisresult(_run, SequenceArray[counter + currentWellCounter], this.Type) as ISQAWellAnalysisResult;
                        SQAReportHelper.AddSequenceCell(result, table);
                    }
                }
                catch
                {
                    table.AddCell(GetTextCell(" "));
                }
            }
        }
        
        protected override int AddSequenceRows(int wellIndex)
        {
            // A well without an SQA result needs no sequence rows.
            int rowsForSequence = 0;
            ISQAWellAnalysisResult result = GetAnalysisresult(_run, wellIndex, Type) as ISQAWellAnalysisResult;
            if (result != null)
            {
                rowsForSequence = 1; //One extra row is used to print well nr and/or sample name
                string sequence = result.GetCurrentBaseCalledSequence();
                // One header row plus one row per full 84 characters, by integer division: a
                // 200-character sequence gives 1 + 2 = 3 rows, and any sequence under 84
                // characters gives 1.
                rowsForSequence = rowsForSequence + (sequence.Length / 84);
            }
            return rowsForSequence;
        }

        /// <summary>
        /// Splits the page height evenly over the rows, then subtracts a margin that depends on the
        /// row count, plus 13 units per extra row shared across the rows. For a height of 842, 4
        /// rows and 2 extra rows: 842/4 becomes 210, (13*2)/4 is 6 by integer division, and 210 -
        /// 47 - 6 = 157. A single row ignores extra rows, and more than six rows keep the plain
        /// share.
        /// </summary>
        protected override int GetScaledYSize(int rows, bool landscape, int extraRowsOnPage)
        {
            int yScale = Convert.ToInt32(this.PyroReportForm.PageSize.Height / rows);
            float addExtraRowScale = (13 * extraRowsOnPage) / rows;
            switch (rows)
            {
                case 6:
                    yScale = yScale - 33 - Convert.ToInt32(addExtraRowScale);
                    break;
                case 5:
                    yScale = yScale - 38 - Convert.ToInt32(addExtraRowScale);
                    break;
                case 4:
                    yScale = yScale - 47 - Convert.ToInt32(addExtraRowScale);
                    break;
                case 3:
                    yScale = yScale - 60 - Convert.ToInt32(addExtraRowScale);
                    break;
                case 2:
                    yScale = yScale - 100 - Convert.ToInt32(addExtraRowScale);
                    break;
                case 1:
                    yScale = yScale - 200;
                    break;
                default:
                    break;
            }
            return yScale;
        }
    }
}
