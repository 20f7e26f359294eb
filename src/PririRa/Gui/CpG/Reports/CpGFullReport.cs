/*
 * Builds a CpG full PDF report on top of BaseFullReport, with green fonts and the report name set
 * in the constructor. Results come from the Meth 1.0 analysis. The assay table is written in
 * chunks of at most 13 positions, each with rows for position, quality and methylation percent.
 * Per-position warnings come only from methylation results.
 */
using PririRa.Gui.Base;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base.Reports.Full_Report;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Interfaces;
using Color = iTextSharp.text.BaseColor;

namespace PririRa.Gui.CpG.Reports
{
    class CpGFullReport : BaseFullReport
    {
        public CpGFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramControl) :
            base(controller, pyrogramControl)
        {
            // The BaseColor is built from the RGB parts of Colors.CpGGreen, and the title and
            // header fonts below are tinted with it.
            ApplicationColor = new Color(Colors.CpGGreen.R, Colors.CpGGreen.G, Colors.CpGGreen.B);
            titleTextFont = FontFactory.GetFont("Times", 16, Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, Font.BOLD, ApplicationColor);
            reportName = "CpG Full Report";

            reportForm.Text = reportName;

            CheckAnalysisResult = false;
        }

        protected override IWellAnalysisResult GetAnalysisresult(IRun run , int i)
        {
            return BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.GetLatestResult(run, i);
        }

        protected override int WriteAssayTable(Document document, IPolymorphismWellAnalysisResult IResult, int start, int polymorphisms)
        {
            var result = IResult as IMethylationWellAnalysisResult;

            if (result != null)
            {
                // The chunk holds at most 13 positions: with start 26 and 30 polymorphisms, it
                // holds 4.
                int publish_length = Math.Min(13, polymorphisms - start);
                int polymorphismEnd = start + publish_length;

                PdfPTable table = GetTable(publish_length + 1);

                table.AddCell(new Phrase("Position", textFont_8));

                // Position labels are 1-based, so index start shows as start + 1.
                for (int i = 1 + start; i < polymorphismEnd + 1; i++)
                {
                    table.AddCell(GetResultCell(i.ToString()));
                }


                table.AddCell(new Phrase("Quality", textFont_8));

                for (int i = start; i < polymorphismEnd; i++)
                {
                     // The data rows use 0-based indices start to polymorphismEnd - 1, so they
                     // line up with the labels above.
                     table.AddCell(GetResultCell(BaseFullReport.GetPloymorphismQuality(result.GetPolymorphismQuality(i))));
                }

                table.AddCell(new Phrase("Meth (%)", textFont_8));

                for (int i = start; i < polymorphismEnd; i++)
                {
                    decimal? quantity = result.GetPolymorphismMethylation(i);

                    table.AddCell(GetResultCell(BaseFullReport.Round(quantity)));
                }
                
                document.Add(table);

                // Returns the number of positions written, so a caller can move start forward. For
                // a result that is not a methylation result, nothing is added and 0 is returned.
                return publish_length;
            }
            return 0;
        }

        protected override IRegionWarning[] GetAppSpecificWarnings(int index, IPolymorphismWellAnalysisResult result)
        {
            var cpg_resukt = result as IMethylationWellAnalysisResult;
            if (cpg_resukt != null)
            {
                return cpg_resukt.GetPolymorphismWarnings(index);
            }

            // A non-methylation result yields null rather than an empty array.
            return null;
        }

        protected override PdfPTable GetTable(int columns)
        {
            PdfPTable table = new PdfPTable(columns);
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            table.DefaultCell.NoWrap = true;
            table.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            // With SplitRows off and KeepTogether on, the table is not split across pages.
            table.SplitRows = false;
            table.KeepTogether = true;

            // Each column takes 20/3 percent of the width: the full 14 columns (label plus 13)
            // take about 93.3 percent.
            table.WidthPercentage = (Convert.ToSingle(columns * (20.0 / 3)));

            return table;
        }
    }
}
