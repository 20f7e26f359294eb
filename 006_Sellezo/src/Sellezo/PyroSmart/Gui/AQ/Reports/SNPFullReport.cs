/*
 * Produces the SNP variant of the full PDF report by overriding BaseFullReport's hooks for
 * results, tables, well info, warnings and pyrogram images. The constructor sets the red fonts and
 * the report name that the other overrides then draw with. WriteAssayTable writes one block of up
 * to twelve polymorphism positions as a table with Position, Quality and Genotype rows. It builds
 * the table through GetTable and each value cell through GetResultCell. GetPyrogram reuses the
 * single PyrogramControl passed to the constructor, clearing and reloading it for each well, so
 * images are made one well at a time.
 */
using System;
using System.IO;
using System.Drawing;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.Reports.Full_Report;
using Sellezo.PyroSmart.Gui.UserControls.PyroPlot;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0;
using Sellezo.PyroSmart.Gui.Base.Reports.Base;
using Sellezo.PyroSmart.Gui.AQ.Pyrogram;
using Sellezo.PyroSmart.Gui.Base.Properties;

namespace Sellezo.PyroSmart.Gui.AQ.Reports
{
    internal class SNPFullReport : BaseFullReport
    {

        /// <summary>
        /// SNP Full report
        /// </summary>
        public SNPFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramControl)
            : base(controller, pyrogramControl)
        {
            // The accent colour comes from the AQ red RGB values and must be set before the title
            // and header fonts, which are built from it.
            ApplicationColor = new iTextSharp.text.Color(Colors.AQRed.R, Colors.AQRed.G, Colors.AQRed.B);
            titleTextFont = FontFactory.GetFont("Times", 16, iTextSharp.text.Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, iTextSharp.text.Font.BOLD, ApplicationColor);
            reportName = "SNP Full Report";
            reportForm.Text = reportName;
            CheckAnalysisResult = false;
        }

        protected override IWellAnalysisResult GetAnalysisresult(Sellezo.PyroSmart.BusinessLayer.BusinessObjects.IRun run, int i)
        {
            return Analysis.GetLatestResult(run, i);
        }

        protected override int WriteAssayTable(Document document, IPolymorphismWellAnalysisResult IResult, int start, int polymorphisms)
        {
            
            // Only AQ results can fill this table; any other result type writes nothing and
            // returns 0.
            if (IResult is IAQWellAnalysisResult)
            {
                IAQWellAnalysisResult result = (IAQWellAnalysisResult)IResult;

                // The table has one label column plus at most 12 positions. For example, with 20
                // polymorphisms and start 12, Math.Min(13, 9) gives 9 columns, and the loops below
                // write positions 13 to 20.
                PdfPTable resultTable = GetTable(Math.Min(13, polymorphisms - start + 1));

                resultTable.AddCell(new Phrase("Position", textFont_8));
                // Positions are printed 1-based starting at start + 1, while the result getters
                // below take the 0-based index k - 1.
                for (int k = 1 + start; k < Math.Min(start + 13, polymorphisms + 1); k++)
                {
                    resultTable.AddCell(GetResultCell(Convert.ToString(k)));
                }

                resultTable.AddCell(new Phrase("Quality", textFont_8));
                for (int k = 1 + start; k < Math.Min(start + 13, polymorphisms + 1); k++)
                {
                    // The pattern quality of each position is turned into display text by the base
                    // class helper.
                    resultTable.AddCell(GetResultCell(GetPloymorphismQuality(result.GetPolymorphismPatternQuality(k - 1))));
                }

                resultTable.AddCell(new Phrase("Genotype", textFont_8));
                for (int k = 1 + start; k < Math.Min(start + 13, polymorphisms + 1); k++)
                {
                    // A null genotype pattern is printed as "-" by GetResultCell.
                    resultTable.AddCell(GetResultCell(result.GetPolymorphismResultPattern(k - 1)));
                }

                document.Add(resultTable);

                // Always reports a step of 12 positions, even when the last block holds fewer.
                return 12;
            }

            return 0;            
        }

        protected override void WriteAnalysisResultHeader(Document document, IRun run, int[] wells, string text)
        {
            // The run, wells and text arguments are not used, so the header is always the same
            // title and rule line.
            document.Add(new Paragraph("Analysis result", titleTextFont));
            document.Add(new Chunk("_____________________________________________________________________________"));
            document.Add(Chunk.NEWLINE);
        }

        protected override Paragraph WellInfoParagraph(IRun run, int wellID, IPolymorphismWellAnalysisResult result)
        {
            Paragraph paragraph = new Paragraph("");
            // KeepTogether stops a well's info block from being split across pages.
            paragraph.KeepTogether = true;
            paragraph.Leading = 10f;
            paragraph.Add(new Chunk("Well: " + PlateFormat.WellName(controller.RunDocument.PlateFormat, wellID), textFont_10_bold));
            paragraph.Add(Chunk.NEWLINE);
            paragraph.Add(new Chunk("Assay: " + run.GetWellSetupName(wellID), textFont_10));
            paragraph.Add(Chunk.NEWLINE);
            paragraph.Add(new Chunk("Sample ID: " + run.GetWellInfoSampleNote(wellID), textFont_10));
            paragraph.Add(Chunk.NEWLINE);
            paragraph.Add(new Chunk("Note: " + run.GetWellInfoNote(wellID), textFont_10));
            paragraph.Add(Chunk.NEWLINE);

            // Without a result, the version is shown as "-" and the setup notes below are skipped.
            if (result != null)
            {
                string analVer = result.GetMethodVersion();
                paragraph.Add(new Chunk("Analysis version: " + analVer, textFont_10));
            }
            else
            {
                paragraph.Add(new Chunk("Analysis version: " + "-", textFont_10));
            }
            paragraph.Add(Chunk.NEWLINE);


            if (null != result)
            {
                paragraph.Add(Chunk.NEWLINE);
                // Notes are added only for wells that have a result: one when
                // HasTheWellAnalysisSetupChanged reports a change, and one when the well setup
                // stored in the run document is locked.
                bool isWellSetupChanged = HasTheWellAnalysisSetupChanged(run, wellID);
                if (isWellSetupChanged)
                {
                    paragraph.Add(new Chunk(Resources.AssayParametersEdited, textFont_10));
                    paragraph.Add(Chunk.NEWLINE);
                }

                IWellSetup runedWellSetup = controller.RunDocument.GetWellSetup(wellID);
                if (runedWellSetup.Locked)
                {
                    paragraph.Add(new Chunk(LocalizedUserMessages.WellRunnedWithLockedAssay, textFont_10));
                    paragraph.Add(Chunk.NEWLINE);
                }
            }
            paragraph.Add(Chunk.NEWLINE);

            return paragraph;
        }

        protected override IRegionWarning[] GetAppSpecificWarnings(int index, IPolymorphismWellAnalysisResult result)
        {
            if (result is IAQWellAnalysisResult)
            {
                // Non-AQ results give null rather than an empty array.
                return ((IAQWellAnalysisResult)result).GetAllResultPatternWarnings(index);
            }
            else
                return null;
        }

        protected override MemoryStream GetPyrogram(int wellNr)
        {
            // The shared control is cleared and given a white background before each load, so
            // nothing from the previous well carries into this image.
            PyrogramControl Pyrogram = pyrogramControl;
            Pyrogram.Clear();
            Pyrogram.BackColor = System.Drawing.Color.White;
            IBasePyrogramController BPC = controller.GetPyrogramController(wellNr);
            AQPyrogramController APC = BPC as AQPyrogramController;

            // Only an AQPyrogramController is switched to the SNP assay type, and this happens
            // before LoadPyrogram so that the load sees it. Other controllers load unchanged.
            if (APC != null)
            {
                APC.AssayType = AssayType.SNP;
            }

            BPC.LoadPyrogram(Pyrogram, false);
            Pyrogram.Title = "";

            // The image is rendered at 1000 by 400 and returned as a stream for embedding in the
            // PDF.
            return Pyrogram.GetImageStream(1000, 400);
        }

        protected override PdfPCell GetResultCell(string text)
        {
            if (text == null)
            {
                // Null text becomes "-", so an empty result still fills its cell and the row stays
                // aligned with the columns.
                text = "-";
            }
            PdfPCell cell = new PdfPCell(new Phrase(text, textFont_8));
            cell.HorizontalAlignment = Element.ALIGN_CENTER;
            return cell;
        }

        protected override PdfPTable GetTable(int columns)
        {
            PdfPTable table = new PdfPTable(columns);
            // 0 is left alignment in iTextSharp.
            table.HorizontalAlignment = 0;
            table.DefaultCell.NoWrap = true;
            table.DefaultCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            // Rows are never split and the table is kept whole, so a block of positions stays on
            // one page.
            table.SplitRows = false;
            table.KeepTogether = true;
            // Width grows by 7 percent per column: a full 13-column table takes 91% of the page
            // width, and a 9-column one takes 63%.
            table.WidthPercentage = columns * 7;
            return table;
        }
    }
}
