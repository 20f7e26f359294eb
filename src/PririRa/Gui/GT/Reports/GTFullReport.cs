/*
 * Builds the PDF full report for GT runs on top of BaseFullReport by overriding the pieces it
 * leaves open: the latest GT 1.0 result per well, a paragraph of well, assay, sample and note
 * details, a table of polymorphism positions, qualities and genotypes, per-polymorphism warnings
 * and a pyrogram image. Assay tables are capped at MaxTableColumns columns, one of which holds the
 * row labels, and the start and polymorphisms arguments pick which slice of positions a table
 * covers. Every pyrogram is drawn on the one PyrogramControl passed to the constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.Base.Properties;
using System.IO;

using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer;
using PririRa.BusinessLayer.Preferences;
using PririRa.BusinessLayer.Analysis;
using PririRa.BusinessLayer.Analysis.GT.GT_1_0;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Reports.Full_Report;
using PririRa.Gui.UserControls.PyroPlot;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace PririRa.Gui.GT.Reports
{
    class GTFullReport : BaseFullReport
    {
        /// <summary>
        /// Names the report and shows that name as the report window's title.
        /// </summary>
        public GTFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramControl)
            : base(controller, pyrogramControl)
        {
            reportName = "GT Full Report";
            reportForm.Text = reportName;
        }

        /// <summary>
        /// Reads the latest GT 1.0 analysis result stored in the run for well index i.
        /// </summary>
        protected override IWellAnalysisResult GetAnalysisresult(IRun run, int i)
        {
            return PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis.GetLatestResult(run, i);
        }

        /// <summary>
        /// Writes one table of four rows, each opened by a label cell, with one column per
        /// polymorphism from the base start and end positions. Returns 0 and writes nothing when
        /// the result is not a GT result.
        /// </summary>
        protected override int WriteAssayTable(Document document, IPolymorphismWellAnalysisResult IResult, int start, int polymorphisms)
        {
            IGTWellAnalysisResult result = IResult as IGTWellAnalysisResult;
            if (result != null)
            {
                int MTC = this.MaxTableColumns;
                int startPos = GetStartPositinOfAssayTable(start);
                int endPos = GetEndPositinOfAssayTable(start, MTC, polymorphisms);

                int columnCount = this.GetAssayTableColumnCount(start, MTC, polymorphisms);
                PdfPTable table = GetTable(columnCount);

                table.AddCell(new Phrase(
                    Base.Reports.Full_Report.Properties.Resources.GTFullReportClockish, textFont_8));
                // Column numbers here are 1-based, while the result getters below take 0-based
                // indexes, hence i - 1: column 3 shows the polymorphism at index 2.
                for (int i = startPos; i < endPos; i++)
                {
                    table.AddCell(GetResultCell(i.ToString()));
                }

                table.AddCell(new Phrase(
                    Base.Reports.Full_Report.Properties.Resources.GTFullReportPos, textFont_8));
                for (int i = startPos; i < endPos; i++)
                {
                    table.AddCell(GetResultCell(result.GetPolymorphismName(i - 1)));
                }

                table.AddCell(new Phrase(
                    Base.Reports.Full_Report.Properties.Resources.GTFullReportQuality, textFont_8));
                for (int i = startPos; i < endPos; i++)
                {
                    table.AddCell(GetResultCell(GetPloymorphismQuality(result.GetPolymorphismQuality(i - 1))));
                }
                
                table.AddCell(new Phrase(
                    Base.Reports.Full_Report.Properties.Resources.GTFullReportGenotype, textFont_8));
                for (int i = startPos; i < endPos; i++)
                {
                    table.AddCell(GetResultCell(result.GetGenotype(i - 1)));
                }

                document.Add(table);

                // With MaxTableColumns at 13 this returns 12, the value columns a table holds
                // beside its label column.
                return MTC - 1;
            }

            return 0;
        }

        protected override Paragraph WellInfoParagraph(IRun run, int wellID, IPolymorphismWellAnalysisResult result)
        {
            Paragraph box = new Paragraph("");
            box.KeepTogether = true; // keeps page break from occuring

            box.Leading = 10f;
            // The well number becomes a well name through the run's plate format.
            box.Add(new Chunk(Resources.Well + " " +
                PlateFormat.WellName(controller.RunDocument.PlateFormat, wellID), textFont_10_bold));
            box.Add(Chunk.Newline);
            
            box.Add(new Chunk(Base.Reports.Full_Report.Properties.Resources.AssayTitle + ": " +
                run.GetWellSetupName(wellID), textFont_10));
            box.Add(Chunk.Newline);

            box.Add(new Chunk("Sample: " + 
                run.GetWellInfoSampleNote(wellID), textFont_10));
            box.Add(Chunk.Newline);

            box.Add(new Chunk(Base.Reports.Full_Report.Properties.Resources.WellNoteTitle + ": " +
                run.GetWellInfoNote(wellID), textFont_10));
            box.Add(Chunk.Newline);

            // The setup version is shown only for analyzed wells. Otherwise a not-analyzed line
            // takes its place.
            if (result != null)
            {
                string version = result.GetMethodVersion();
                box.Add(new Chunk(Base.Reports.Full_Report.Properties.Resources.AnalysisSetupVersion + version, textFont_10));
            }
            else
            {
                box.Add(new Chunk(Base.Reports.Full_Report.Properties.Resources.NotAnalyzed, textFont_10));
            }

            box.Add(Chunk.Newline);

            // The edited-assay and locked-assay notices appear only for analyzed wells.
            if (result != null)
            {
                box.Add(Chunk.Newline);

                bool hasAssayBeenEdited = HasTheWellAnalysisSetupChanged(run, wellID);
                if (hasAssayBeenEdited)
                {
                    box.Add(new Chunk(Resources.AssayParametersEdited, textFont_10));
                    box.Add(Chunk.Newline);
                }
                IWellSetup setup = controller.RunDocument.GetWellSetup(wellID);
                if (setup.Locked)
                {
                    box.Add(new Chunk(LocalizedUserMessages.WellRunnedWithLockedAssay, textFont_10));
                    box.Add(Chunk.Newline);
                }              
            }
            box.Add(Chunk.Newline);

            return box;
        }

        /// <summary>
        /// Returns null when the result is not a GT result. Otherwise it returns that result's
        /// warnings for the given polymorphism index.
        /// </summary>
        protected override IRegionWarning[] GetAppSpecificWarnings(int index, IPolymorphismWellAnalysisResult result)
        {
            IGTWellAnalysisResult gtResult = result as IGTWellAnalysisResult;

            if (gtResult != null)
            {
                return gtResult.GetPolymorphismWarnings(index);
            }
            return null;
        }

        /// <summary>
        /// Clears the shared control before loading this well's pyrogram, so no earlier well's
        /// trace is left in the image. The local controller hides the field, which is why the field
        /// is reached through this.
        /// </summary>
        protected override MemoryStream GetPyrogram(int wellNr)
        {
            PyrogramControl x = this.pyrogramControl;
            x.Clear();
            x.BackColor = Color.White;
            IBasePyrogramController controller = this.controller.GetPyrogramController(wellNr);
            controller.LoadPyrogram(x, false); 
            x.Title = "";

            // Draws at a fixed 1000 by 400 pixels, so every well's image has the same size.
            Bitmap img = x.DrawToBitmap(new System.Drawing.Rectangle(0, 0, 1000, 400));
            MemoryStream pyrammregionimage = BitMapToMemoryStream(img);
            return pyrammregionimage;
        }

        /// <summary>
        /// A null text becomes an empty cell, so missing names or genotypes still take up their
        /// column.
        /// </summary>
        protected override PdfPCell GetResultCell(string text)
        {
            if (text == null)
            {
                text = "";
            }

            PdfPCell tcell = new PdfPCell(new Phrase(text, textFont_8));
            tcell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            return tcell;
        }

        protected override int MaxTableColumns
        {
            get
            {
                // Counts the label column, leaving 12 polymorphisms per table.
                return 13;
            }
        }
    }
}
