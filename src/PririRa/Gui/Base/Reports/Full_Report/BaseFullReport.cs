/*
 * Builds a PDF report of a run with iTextSharp. GeneratePdfReport first picks the wells, then
 * opens the document and writes the run information, the audit trail, and notes on edited
 * parameters, locked assays and quality. After that it writes, for each well, its info, pyrogram
 * image, analysis sequence, assay tables and warnings. Run data, well setups, pyrograms and
 * analysis results all come through the shared AnalysisPolymorphismController, and one
 * PyrogramControl is reused to render each well's pyrogram in turn. Several hooks here throw
 * NotSupportedException, return null or do nothing, so the assay tables, per-well results and
 * app-specific warnings must come from a subclass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using PririRa.Interfaces;
using PririRa.Exceptions;
using PririRa.Analysis.Structures;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.Analysis;

using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Base.Properties;
using PririRa.Gui.Base.Reports.Report;
using PririRa.Analysis;


using iTextSharp.text;
using iTextSharp.text.pdf;


namespace PririRa.Gui.Base.Reports.Full_Report
{
	/// <summary>
	/// Report engine that only produces PDF output; subclasses supply the analysis results and the
	/// assay-table rows for their kind of analysis.
	/// </summary>
	public class BaseFullReport : ReportEngine
	{
		/// <summary>
		/// Source of the run document, plate format, well setups, pyrogram controllers and analysis
		/// results used by every section of the report.
		/// </summary>
		protected AnalysisPolymorphismController controller;
		private ReportFormat format;
		/// <summary>
		/// One control shared across all wells; GetPyrogram clears and reloads it for each well, so
		/// pyrograms must be rendered one at a time.
		/// </summary>
		protected PyrogramControl pyrogramControl;
		/// <summary>
		/// Colour given only to the title and header fonts; body fonts use the library's default
		/// colour.
		/// </summary>
		protected iTextSharp.text.BaseColor ApplicationColor;
		protected Font textFont_8;
		protected Font textFont_10;
		protected Font textFont_10_bold;
		protected Font textFont_12;
		protected Font boldTextFont;
		protected Font titleTextFont;
		protected Font HeaderTextFont;
		protected FullReportForm fullReportForm;
		/// <summary>
		/// Path built from the system temp folder plus a fixed file name.
		/// </summary>
		protected string tmpFileName;

        /// <summary>
        /// A full PDF report of the run: run information, assays, analysis parameters, results and
        /// pyrograms of the wells chosen in the FullReportForm.
        /// </summary>
        public BaseFullReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramCtrl)
        {
            // Set before the fonts below because titleTextFont and HeaderTextFont are created with
            // this colour.
            ApplicationColor = iTextSharp.text.BaseColor.Black;
            runName = controller.Name;
            reportName = "Base Full Report";
            fullReportForm = new FullReportForm();
            // The base engine reads its options (such as SelectedWells) through reportForm, so it
            // is pointed at the same FullReportForm instance.
            reportForm = fullReportForm;
            this.controller = controller;
            // Only the PDF flag is true, so this report offers no CSV, tab-delimited or HTML
            // output.
            supportCsv = false;
            supportTabDelimited = false;
            supportHtml = false;
            supportPdf = true;
            pyrogramControl = pyrogramCtrl;
            tmpFileName = Path.GetTempPath() + "TmpPyrogram.bmp";
            textFont_8 = FontFactory.GetFont("Times", 8, Font.NORMAL);
            textFont_10 = FontFactory.GetFont("Times", 10, Font.NORMAL);
            textFont_10_bold = FontFactory.GetFont("Times", 10, Font.BOLD);
            textFont_12 = FontFactory.GetFont("Times", 12, Font.NORMAL);
            boldTextFont = FontFactory.GetFont("Times", 8, Font.BOLD);
            titleTextFont = FontFactory.GetFont("Times", 16, Font.BOLD, ApplicationColor);
            HeaderTextFont = FontFactory.GetFont("Times", 20, Font.BOLD, ApplicationColor);
        }

        protected override void GeneratePdfReport(string path)
        {
            IRun run = controller.RunDocument;

            format = new ReportFormat(ReportFormat.Format.HTML);
                
            // Delegates to the virtual overload so subclasses can change the whole layout while
            // this entry point stays the same.
            GeneratePdfReport(run, path);      
        }

        /// <summary>
        /// Hooks that throw here; a subclass that calls or needs them must override them.
        /// </summary>
        protected virtual void AddIndelLinesToTable(ref PdfPTable resultTable, PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult iResult, int k, int polymorphisms)
        {
            throw new NotSupportedException();
        }

        protected virtual void AddLinesToTable(ref PdfPTable resultTable, IPolymorphismWellAnalysisResult result, int k, int polymorphisms)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Writes one assay table starting at polymorphism index first and returns how many
        /// polymorphisms it consumed; WriteAssayData advances by that count, so an override must
        /// return at least one while polymorphisms remain.
        /// </summary>
        protected virtual int WriteAssayTable(iTextSharp.text.Document document, IPolymorphismWellAnalysisResult IResult, int first, int polymorphisms)
        {
            throw new NotSupportedException();
        }


        protected virtual void GeneratePdfReport(IRun run, string path)
        {
            // Resolved before the file is created: if no wells qualify, GetCellArrayList throws
            // PyroSmartException and no PDF file is opened or truncated.
            int[] wells = GetCellArrayList(run); 

            Document document = null;
            try
            {	
                document = new Document();
                // FileMode.Create overwrites an existing file at path. StrictImageSequence keeps
                // images in the order they are added instead of letting text flow ahead of an
                // image that does not fit.
                PdfWriter writer = PdfWriter.GetInstance(document, new System.IO.FileStream(path, System.IO.FileMode.Create));       				
                writer.StrictImageSequence = true;
                document.Open();
            }
            catch (SystemException )
            {
                // Creating the stream or opening the document failed, so the user is told and
                // nothing more is written; the document is not closed on this path.
                DisplayMessageBoxCannotSaveDocument();
                return;
            }

            try
            {
                document.Add(new Paragraph(reportName, HeaderTextFont));
                document.Add(Chunk.Newline);
                
                Paragraph p = new Paragraph("Run information", titleTextFont);
                p.Leading = 15;
                document.Add(p);
                document.Add(Chunk.Newline);

                // Listed only when the user chose selected wells; in the other mode the wells come
                // from the controller and are not named here.
                if (reportForm.SelectedWells)
                {
                    string wellsString = "";
                    foreach (int well in wells)
                    {
                        wellsString = wellsString + PlateFormat.WellName(controller.RunDocument.PlateFormat, well) + ", ";
                    }
                    // Drops the trailing ", " left by the loop; wells is non-empty here, so the
                    // string is at least two characters. Example: wells A1 and B2 give "A1, B2, "
                    // then "A1, B2", and the comma makes the noun "wells".
                    wellsString = wellsString.Remove(wellsString.Length - 2);

                    string wordInNoun = "well";
                    if (wellsString.Contains(","))
                    {
                        wordInNoun += "s";
                    }

                    p = new Paragraph("Report for " + wordInNoun + ": " + wellsString, textFont_10);
                    p.Leading = 5;
                    document.Add(p);
                }
                document.Add(Chunk.Newline);

                document.Add(GetRunInfoTable(run));
                document.Add(Chunk.Newline);
                document.Add(GetRunLogParagraph(run));
                document.Add(Chunk.Newline);

                // Order of the front-matter sections: edited parameters, then WriteLockedAssay
                // (which starts a new page), then the quality header, and only then the per-well
                // pages.
                WriteAnalysisParameters(document, run, wells);
                WriteLockedAssay(document, wells);
                WriteAnalysisResultHeader(document, run, wells, LocalizedUserMessages.QualitiyEditedInWell);

                WriteAssayData(document, run, wells);
            }
            catch (PyroSmartException)
            {
                // User-facing errors propagate to the caller unchanged; the finally block still
                // closes the document.
                throw;
            }
            catch (Exception e)
            {
                // Any other failure is written into the PDF itself, so a partial report is still
                // saved with the exception text at the point of failure.
                document.Add(new Paragraph("An exception occured while creating the report: "+e));
            }
            finally 
            {
                // Runs after both success and failure once the document is open, so the file is
                // closed and flushed in every case that reached the second try.
                SafelyCloseDocument(document);
            }
        }

        protected void WriteAssayData(iTextSharp.text.Document document, IRun run, int[] wells)
        {
            foreach (int well in wells)
            {
                // May be null or not a polymorphism result; IResult below is then null and the
                // well gets the "no assay data" text instead of tables and warnings.
                IWellAnalysisResult iResult = GetAnalysisresult(run, well);

                PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult IResult = iResult as PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult;

                Paragraph paragraph = new Paragraph("");
                paragraph.KeepTogether = true;
                paragraph.Leading = 10;

                document.Add(WellInfoParagraph(run, well, IResult));

                MemoryStream stream = GetPyrogram(well);
                // Saving the bitmap leaves the stream positioned at its end, so it is rewound
                // before Image.FromStream reads it.
                stream.Position = 0;
                System.Drawing.Image img = System.Drawing.Image.FromStream(stream);
                Image PyrogramImage = PdfImages.GetInstance((System.Drawing.Image)img);
                // The pyrogram is rendered at 1000 x 400 pixels and scaled to fit 500 x 200
                // points, keeping its 5:2 aspect ratio.
                PyrogramImage.ScaleToFit(500, 200);
                document.Add(PyrogramImage);

                // Assay-specific sequence hook (empty here) comes before the generic analysis
                // sequence.
                GetAssaySpecificSequence(document, IResult);
                GetS2aParagraph(document, IResult);

                Paragraph panel = new Paragraph("");

                if (IResult != null)
                {
                    int polymorphisms = IResult.GetNrPolymorphismsInDispensation();

                    // i is advanced by the number of polymorphisms each table consumed. Example:
                    // 20 polymorphisms with tables of 16 give i = 0, then 16, then 20, so two
                    // tables are written.
                    for (int i = 0; i < polymorphisms; )
                    {
                        document.Add(Chunk.Newline);
                        int rows = WriteAssayTable(document, IResult, i, polymorphisms);
                        i += rows;
                    }

                    // Replaces the empty panel so the warnings block is kept together on one page
                    // with leading 10.
                    panel = new Paragraph("");
                    panel.KeepTogether = true;
                    panel.Leading = 10;

                    panel.Add(GetWarningParagraph(IResult));
                }
                else
                {
                    panel.Add(new Chunk(LocalizedUserMessages.NoAssayDataReport, textFont_10));
                    panel.Add(Chunk.Newline);
                }

                panel.Add(new Chunk(""));
                panel.Add(Chunk.Newline);

                document.Add(panel);
            }
        }

        /// <summary>
        /// Must be overridden to return the analysis result of well i; it is called for every
        /// reported well by WriteAnalysisResultHeader and WriteAssayData.
        /// </summary>
        protected virtual PririRa.Interfaces.IWellAnalysisResult GetAnalysisresult(IRun run, int i)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lists the wells whose analysis result is marked edited; text is the singular label and
        /// gets an "s" appended when more than one well is listed.
        /// </summary>
        protected virtual void WriteAnalysisResultHeader(iTextSharp.text.Document document, IRun run, int[] wells, string text)
        {
            string qualityWells = "";
            document.Add(new Paragraph(PririRa.Gui.Base.Properties.Resources.QualityReport, titleTextFont));

            foreach (int well in wells)
            {
                IWellAnalysisResult iResult = GetAnalysisresult(run, well);
                // Wells without a result are skipped, so they never appear as edited.
                if (iResult != null)
                {                        
                    if (iResult.IsEdited())
                    {
                        qualityWells = qualityWells + PlateFormat.WellName(controller.RunDocument.PlateFormat, well) + ", ";
                    }
                }
            }

            if (qualityWells != "")
            {
                // Trims the trailing ", " from the last well; this only runs when at least one
                // well was added.
                qualityWells = qualityWells.Remove(qualityWells.Length - 2);
                if (qualityWells.Contains(","))
                {
                    text += "s";
                }
                document.Add(new Paragraph(text + ": " + qualityWells, textFont_10));
                document.Add(new Chunk(""));
            }
            document.Add(Chunk.Newline);
        }

        /// <summary>
        /// Adds the edited-parameters section only when at least one reported well's analysis setup
        /// has changed; otherwise nothing is written.
        /// </summary>
        protected void WriteAnalysisParameters(iTextSharp.text.Document document, IRun run, int[] wells)
        {           
            string analysisWells = "";
            foreach (int well in wells)
            {
                if (HasTheWellAnalysisSetupChanged(run, well))
                {
                    analysisWells = analysisWells + PlateFormat.WellName(controller.RunDocument.PlateFormat, well) + ", ";
                }
            }

            if (analysisWells != "")
            {
                analysisWells = analysisWells.Remove(analysisWells.Length - 2);
                document.Add(new Paragraph(LocalizedUserMessages.AssayParamtersEdited, titleTextFont));

                string text = PririRa.Gui.Base.Properties.Resources.AssayParametersEditedInWells;
                if (analysisWells.Contains(","))
                {
                    text += "s";                   
                }
                
                // The sentence ends with the well list and a full stop, e.g. the label followed by
                // "A1, C3.".
                document.Add(new Paragraph(text + " " + analysisWells + ".", textFont_10));
            }
        }

        protected void WriteLockedAssay(iTextSharp.text.Document document, int[] wells)
        {
            string lockedWells = "";
            // Forces the locked-assay list and the rest of the report to begin on a fresh page
            // after the run information and audit trail.
            document.NewPage();

            foreach (int well in wells)
            {
                // Reads the well setup through the controller's run document, not the run passed
                // to GeneratePdfReport.
                IWellSetup afTemp = controller.RunDocument.GetWellSetup(well);
                if (afTemp.Locked)
                {
                    
                    lockedWells = lockedWells + PlateFormat.WellName(controller.RunDocument.PlateFormat, well) + ", ";
                }
            }

            if (lockedWells != "")
            {
                lockedWells = lockedWells.Remove(lockedWells.Length - 2);
                string text = LocalizedUserMessages.WellRunnedWithLockedAssay;
                if (lockedWells.Contains(","))
                {
                    // With more than one well, the localized singular message is replaced by this
                    // fixed English sentence.
                    text = "Following wells have been run with a locked assay";
                }
                document.Add(new Paragraph(text, textFont_10));
                document.Add(new Paragraph(lockedWells, textFont_10));
            }
        }

        /// <summary>
        /// Number of columns for a table that starts at polymorphism index start, capped at
        /// maxColumns. Example: 20 polymorphisms, maxColumns 16: start 0 gives min(16, 21) = 16,
        /// start 16 gives min(16, 5) = 5.
        /// </summary>
        protected virtual int GetAssayTableColumnCount(int start, int maxColumns, int polymorphisms)
        {
            return Math.Min(maxColumns, polymorphisms - start + 1);
        }

        /// <summary>
        /// One-based position of the first polymorphism in a table: index start 16 gives 17.
        /// </summary>
        protected virtual int GetStartPositinOfAssayTable(int start)
        {
            return start+1;
        }

        /// <summary>
        /// Exclusive end position, capped at polymorphisms + 1. Example: start 16, maxColumns 16,
        /// 20 polymorphisms gives min(32, 21) = 21.
        /// </summary>
        protected virtual int GetEndPositinOfAssayTable(int start, int maxColumns, int polymorphisms)
        {
            return Math.Min(start + maxColumns, polymorphisms+1);
        }

        protected virtual int MaxTableColumns
        {
            get
            {
                return 16;
            }
        }

        protected virtual PdfPTable GetTable(int columns)
        {
            // Tables wider than MaxTableColumns are rejected with ArgumentException.
            if (columns > MaxTableColumns)
            {
                throw new ArgumentException(string.Empty, "There can be at most " + MaxTableColumns + " columns in each table");
            }
            // Each table takes a share of the page width proportional to its column count. 100 /
            // MaxTableColumns is integer division, so with 16 columns each column gets 6%: a
            // 16-column table is 96% wide and a 4-column table 24%. Tables are left-aligned, rows
            // are not split across pages, and the table is kept together.
            return new PdfPTable(columns)
            {
                HorizontalAlignment = 0,
                DefaultCell = { NoWrap = true, VerticalAlignment = Element.ALIGN_MIDDLE},
                SplitRows = false,
                KeepTogether = true,
                WidthPercentage = columns * (100 / MaxTableColumns)
            };
        }

        protected virtual MemoryStream GetPyrogram(int wellNr)
        {         
            PyrogramControl pyrogramControl = this.pyrogramControl;     
            // Clear must come first because the same control still holds the previous well's
            // pyrogram.
            pyrogramControl.Clear();
            pyrogramControl.BackColor = System.Drawing.Color.White;

            IBasePyrogramController pyrogramController = this.controller.GetPyrogramController(wellNr);
            pyrogramController.LoadPyrogram(pyrogramControl, true);
            // The title is emptied after loading so the rendered image has no title; the well name
            // is already printed above it.
            pyrogramControl.Title = "";
            // Draws at a fixed 1000 x 400 size regardless of the control's on-screen size.
            System.Drawing.Bitmap bitmap = pyrogramControl.DrawToBitmap(new System.Drawing.Rectangle(0, 0, 1000, 400));
			MemoryStream result = BitMapToMemoryStream(bitmap);
            return result;
        }

        protected MemoryStream BitMapToMemoryStream(System.Drawing.Bitmap bitMap)
        {
			MemoryStream ms = new System.IO.MemoryStream();
   	        // The stream is returned with its position at the end of the PNG data; the caller must
   	        // rewind it before reading.
   	        bitMap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            return ms;
        }

        protected virtual PdfPTable GetRunInfoTable(IRun run)
        {
            // Two columns hold label and value pairs, so every label cell must be followed by
            // exactly one value cell to keep rows aligned.
            PdfPTable resultTable = default(PdfPTable);
            resultTable = new PdfPTable(2);
            resultTable.HorizontalAlignment = 0;
            resultTable.WidthPercentage = 60;

            resultTable.AddCell(new Phrase("Run Name", textFont_10));
            resultTable.AddCell(new Phrase(run.Name, textFont_10));
            resultTable.AddCell(new Phrase("Run Completed by:", textFont_10));
            resultTable.AddCell(new Phrase(run.CreatedBy, textFont_10));
            resultTable.AddCell(new Phrase("Date:", textFont_10));
            resultTable.AddCell(new Phrase(run.StartDate.ToString(), textFont_10));
            resultTable.AddCell(new Phrase("Instrument:", textFont_10));
            resultTable.AddCell(new Phrase(run.InstrumentName, textFont_10));
            resultTable.AddCell(new Phrase("Serial Number:", textFont_10));
            resultTable.AddCell(new Phrase(run.SerialNumber, textFont_10));
          
            // The same row is labelled "Reagent Cartridge" on MP24 systems and "Reagent setup"
            // otherwise; the value is the instrument setup name in both cases.
            if(SystemSettings.Value.SystemType == SystemType.MP24)
            {
                resultTable.AddCell(new Phrase("Reagent Cartridge:", textFont_10));
            }
            else
            {
                resultTable.AddCell(new Phrase("Reagent setup:", textFont_10));
            }

            if (run.GetInstrumentSetup() != null)
            {
                resultTable.AddCell(new Phrase(run.GetInstrumentSetup().Name, textFont_10));
            }
            else
            {
                // Without an instrument setup an empty value cell is still added so the next label
                // stays in the left column.
                resultTable.AddCell(new Phrase("", textFont_10));
            }

            // The run note and the analysis note are joined one per line, and empty ones are
            // skipped, into a single Note cell at the end of the table.
            StringBuilder noteBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(run.Note))
            {
                noteBuilder.AppendLine(run.Note);
            }
            if (!string.IsNullOrEmpty(run.AnalysisNote))
            {
                noteBuilder.AppendLine(run.AnalysisNote);
            }

            resultTable.AddCell(new Phrase("Plate ID:", textFont_10));
            resultTable.AddCell(new Phrase(run.PlateID, textFont_10));
            resultTable.AddCell(new Phrase("Barcode:", textFont_10));
            resultTable.AddCell(new Phrase(run.Barcode, textFont_10));
            resultTable.AddCell(new Phrase("Reagent Kit Lot Number:", textFont_10));
            resultTable.AddCell(new Phrase(run.ReagentLotNumber, textFont_10));
            resultTable.AddCell(new Phrase("Note:", textFont_10));
            resultTable.AddCell(new Phrase(noteBuilder.ToString(), textFont_10));
            return resultTable;
        }

        protected Paragraph GetRunLogParagraph(IRun run)
        {
            Paragraph par = default(Paragraph);
            PdfPTable resultTable = default(PdfPTable);
            IEvent eItem = default(IEvent);
            par = new Paragraph();

            IEvent[] runEvents = run.GetEvents();
            // A run with no events gets an empty paragraph and no audit trail heading.
            if (runEvents == null || runEvents.Length < 1)
            {
                return par;
            }

            par.Add(new Chunk("Run Audit Trail (all times are local time)", textFont_10));
            par.Leading = 10;
            par.Add(Chunk.Newline);
            resultTable = new PdfPTable(3);
            // Relative widths 35:30:200 give a narrow time column, a narrow severity column and a
            // wide message column; cells have no borders.
            resultTable.SetWidths(new int[3] { 35, 30, 200 });
            resultTable.DefaultCell.BorderWidth = 0;
            resultTable.HorizontalAlignment = 0;
            resultTable.WidthPercentage = 100;

            foreach (IEvent iEvent in runEvents)
            {
                eItem = iEvent;
                // Events whose message is exactly "Locked" (case-sensitive) are left out of the
                // trail.
                if (string.Compare(eItem.Message, "Locked") == 0)
                {
                    continue;
                }
                // The timestamp is treated as milliseconds and split into hours, minutes and
                // seconds. Example: 3,725,600 ms gives 1 h, remainder 125,600 gives 2 m, remainder
                // 5,600 gives 5 s, and the 600 ms left over is above 500, so it prints "1h 2m 6s".
                long tmp = eItem.TimeStamp;
                long hour = tmp / 3600000;
                long moduloHour = tmp % 3600000;
                long minute = moduloHour / 60000;
                long moduloMinute = moduloHour % 60000;
                long second = moduloMinute / 1000;
                long modulo = moduloMinute % 1000;
                // Only remainders strictly above 500 ms round up; exactly 500 ms rounds down.
                if (modulo > 500) //Rounding up
                {
                    second++;
                }

                resultTable.AddCell(new Phrase(hour + "h " + minute + "m " + second + "s", textFont_10));
                resultTable.AddCell(new Phrase(eItem.Severity.ToString().ToLower(), textFont_10));
                resultTable.AddCell(new Phrase(eItem.Message, textFont_10));
            }
            par.Add(resultTable);
            return par;
        }


        protected virtual Paragraph WellInfoParagraph(IRun run, int wellID, PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult result)
        {
            Paragraph wellInfo = default(Paragraph);

            wellInfo = new Paragraph("");
            wellInfo.KeepTogether = true;
            wellInfo.Leading = 10;
            wellInfo.Add(new Chunk("Well: " + PlateFormat.WellName(this.controller.RunDocument.PlateFormat, wellID), textFont_10_bold));
            wellInfo.Add(Chunk.Newline);

            wellInfo.Add(new Chunk("Well Setup: " + run.GetWellSetupName(wellID), textFont_10));
            wellInfo.Add(Chunk.Newline);
            wellInfo.Add(new Chunk("Sample Note: " + run.GetWellInfoSampleNote(wellID), textFont_10));
            wellInfo.Add(Chunk.Newline);
            wellInfo.Add(new Chunk("Note: " + run.GetWellInfoNote(wellID), textFont_10));
            wellInfo.Add(Chunk.Newline);

            // Method version and the edited, locked and quality notes need an analysis result, so
            // a well without one shows only its name, setup and notes.
            if (result != null)
            {
                string name = result.GetMethodVersion();
                wellInfo.Add(new Chunk("Method Version: " + name, textFont_10));
            }
            wellInfo.Add(Chunk.Newline);

            if (result != null)
            {
                wellInfo.Add(Chunk.Newline);
                bool tmp = HasTheWellAnalysisSetupChanged(run, wellID);
                if (tmp)
                {
                    wellInfo.Add(new Chunk(Resources.AssayParametersEdited, textFont_10));
                    wellInfo.Add(Chunk.Newline);
                }

                // The locked flag comes from the controller's run document, the same source
                // WriteLockedAssay uses.
                IWellSetup assayTemp = controller.RunDocument.GetWellSetup(wellID);
                if (assayTemp.Locked)
                {
                    wellInfo.Add(new Chunk(LocalizedUserMessages.WellRunnedWithLockedAssay, textFont_10));
                    wellInfo.Add(Chunk.Newline);
                }

                if (result.IsEdited())
                {
                    wellInfo.Add(new Chunk(Resources.QualityChanged, textFont_10));
                }
            }

            wellInfo.Add(Chunk.Newline);

            return wellInfo;
        }
        protected void GetS2aParagraph(iTextSharp.text.Document document, PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult result)
        {
            if (result != null)
            {
                document.Add(Chunk.Newline);
                document.Add(new Chunk("Analysis Sequence:", textFont_8));
                document.Add(Chunk.Newline);

                // The S2A string is parsed into subsequences; each one's text is cut back out of
                // the same string by start position and length, so the printed text matches the
                // original string.
                string s2a = result.GetPolymorphismSetup().GetS2A();                
                Sequence seq = new Sequence(s2a);
                
                // Go trough the list of subSequences and highlight the polymorphisms in grey.
                foreach (SubSequence seq1 in seq.SubSequences)
                {
                    if (seq1 is Polymorphism)
                    {
                        string curStr = s2a.Substring(seq1.GetStartPosition(), seq1.Length);
                        Chunk t1 = new Chunk(curStr, textFont_8);
                        // Polymorphic positions get a light grey background; the other
                        // subsequences are printed plainly in the same 8pt font.
                        t1.SetBackground(iTextSharp.text.BaseColor.LightGray);

                        // Chunks are added straight to the document, so the sequence flows as one
                        // run of text rather than one line per subsequence.
                        document.Add(t1);
                    }
                    else
                    {
                        string curStr = s2a.Substring(seq1.GetStartPosition(), seq1.Length);
                        var t1 = new Chunk(curStr, textFont_8);
                        document.Add(t1);
                    }
                }
            }
        }

        /// <summary>
        /// Hook for an assay-specific sequence printed before the analysis sequence; the base
        /// writes nothing.
        /// </summary>
        protected virtual void GetAssaySpecificSequence(iTextSharp.text.Document document, PririRa.BusinessLayer.Analysis.IPolymorphismWellAnalysisResult result)
        {
        }

        protected virtual PdfPCell GetResultCell(string text)
        {
            // A null value becomes an empty cell so tables keep their column count.
            if (text == null)
            {
                text = "";
            }
            return new PdfPCell(new Phrase(text, textFont_8))
            {
                HorizontalAlignment = Element.ALIGN_CENTER
            };
        }


        protected int[] GetCellArrayList(IRun run)
        {
            int[] interestingWells;
            // The form's choice decides whether the user's selected cells or the controller's used
            // or active wells are reported.
            if (this.reportForm.SelectedWells)
            {
                interestingWells = GetSelectedWells();
            }
            else
            {
                interestingWells = GetUsedWellsOrActiveWellsForSpecificMode();
            }

            if ((interestingWells == null) || (interestingWells.Length < 1))
            {
                // Both null and empty lists end report generation with a user-facing message.
                throw new PyroSmartException(LocalizedUserMessages.NoWellToGenerateReport);
            }

            return interestingWells;
        }

        /// <summary>
        /// Converts a fraction to a percentage with two decimals: 0.123456 becomes 12.3456 and
        /// prints as "12.35". Null prints as an empty string.
        /// </summary>
        protected static string RoundToTwoDecimals(decimal? res)
        {
            if (!res.HasValue)
            {
                return "";
            }
            res *= 100;
            return Math.Round((double)res.Value, 2).ToString();
        }

        /// <summary>
        /// Converts a fraction to a whole percentage, with halves rounded away from zero: 0.125
        /// becomes 12.5 and prints as "13".
        /// </summary>
        protected static string Round(decimal? res)
        {
            if (!res.HasValue)
            {
                return "";
            }
            res *= 100;
            return Math.Round((double)res.Value, 0, MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// Completely, High and Medium print their enum name, Low prints "Low!", and any other
        /// value prints "Failed!".
        /// </summary>
        protected static string GetPloymorphismQuality(Quality quality)
        {
            switch (quality)
            {
                case Quality.Completely:
                case Quality.High:
                case Quality.Medium:
                    return quality.ToString();
                case Quality.Low:
                    return "Low!";
                default:
                    return "Failed!";
            }
        }

        /// <summary>
        /// Values are shown only for the same three qualities that print without an exclamation
        /// mark.
        /// </summary>
        protected static bool ShowValues(Quality quality)
        {
            switch (quality)
            {
                case Quality.Completely:
                case Quality.High:
                case Quality.Medium:
                    return true;
                default:
                    return false;
            }
        }

        #region IBaseAnalysisController

        protected override int[] GetUsedWells()
        {
            // The region's overrides answer the base engine's well queries by delegating to the
            // controller.
            return this.controller.GetActiveWellsWithAnalysisSetup();
        }

        protected override int[] GetSelectedWells()
        {
            // The cells selected in the controller's view, in the order that view returns them.
            return this.controller.View.GetSelectedCells().ToArray();
        }

        protected override int[] GetUsedWellsOrActiveWellsForSpecificMode()
        {
            return this.controller.GetUsedWellsOrActiveWellsForSpecificMode();
        }
        #endregion

        /// <summary>
        /// Builds the warnings block for one well in two parts: errors first, then per-polymorphism
        /// warnings. If nothing was found in either part, it is replaced by a single "No Warnings
        /// or Errors!" line.
        /// </summary>
        protected Paragraph GetWarningParagraph(IPolymorphismWellAnalysisResult result)
        {
            var wellInfo = new Paragraph("");
            wellInfo.KeepTogether = true;
            wellInfo.Leading = 10;

            var activePolymorphs = result.GetIndexesForPolymorphismsInDispensation();

            var warningsToShow = new List<IRegionWarning>();
            warningsToShow.AddRange(result.GetWarnings());

            // Of the general warnings of each polymorphism in the dispensation, only the longest
            // list is kept; on a tie the first one found wins. It is added after the result's own
            // warnings.
            var resultMaxWarnings = new IRegionWarning[0];
            var polymorphismsInDispensation = result.GetIndexesForPolymorphismsInDispensation();
            foreach(int index in polymorphismsInDispensation)
            {
                var warnings = result.GetGeneralPolymorphismWarnings(index);
                if (warnings.Length > resultMaxWarnings.Length)
                {
                    resultMaxWarnings = warnings;
                }
            }

            warningsToShow.AddRange(resultMaxWarnings);
               
            if (warningsToShow.Count > 0)
            {
                wellInfo.Add(new Chunk("Errors and warnings:", textFont_8));
                wellInfo.Add(Chunk.Newline);

                // Every collected entry is printed with the prefix "Error: ", whatever its type.
                foreach (var warning in warningsToShow)
                {
                    wellInfo.Add(new Chunk("Error: " + warning.Message, textFont_8));
                    wellInfo.Add(Chunk.Newline);
                }
                wellInfo.Add(Chunk.Newline);
            }

            wellInfo.Add(new Chunk("Warnings:", textFont_8));
            bool warningFound = false;
            wellInfo.Add(Chunk.Newline);
            foreach (int index in activePolymorphs)
            {
                // Warnings come from the subclass hook; entries of type Info are left out, and a
                // polymorphism's name header is added once a non-Info warning has been found.
                IRegionWarning[] warnings = GetAppSpecificWarnings(index, result);
                if (warnings.Length > 0)
                {
                    Paragraph warningList = new Paragraph("");
                    foreach (IRegionWarning warning in warnings)
                    {
                        if (warning.Type != WarningType.Info)
                        {
                            warningList.Add(new Chunk("Warning: " + warning.Message, textFont_8));
                            warningList.Add(Chunk.Newline);
                            warningFound = true;
                        }
                    }

                    if (warningFound)
                    {
                        string name = result.GetPolymorphismName(index);
                        wellInfo.Add(new Chunk(name + " warnings:", textFont_8));
                        wellInfo.Add(Chunk.Newline);
                        wellInfo.AddRange(warningList);
                    }
                }
            }

            if (!warningFound)
            {
                wellInfo.Add(new Chunk("No warnings!", textFont_8));
            }

            // When no errors and no warnings were found, the paragraph holds exactly three chunks:
            // "Warnings:", a newline and "No warnings!". Any count above three means something was
            // listed, so the block is returned as built.
            if (wellInfo.Chunks.Count > (2 + 1))
            {
                return wellInfo;
            }

            // Otherwise the block is rebuilt as a single summary line with the same keep-together
            // and leading settings.
            wellInfo = new Paragraph("");
            wellInfo.KeepTogether = true;
            wellInfo.Leading = 10;
            wellInfo.Add(new Chunk("No Warnings or Errors!", textFont_8));
            wellInfo.Add(Chunk.Newline);
            return wellInfo;
        }

        /// <summary>
        /// Hook for per-polymorphism warnings; the base returns null.
        /// </summary>
        protected virtual IRegionWarning[] GetAppSpecificWarnings(int index, IPolymorphismWellAnalysisResult result)
        {
            return null;
        }

        protected override bool HasTheRunAnyAnalysisResults()
        {
            // Both checks delegate to the controller, which decides whether the whole run or the
            // selected wells have analysis results.
            return this.controller.HasAnalysisResults();
        }

        protected override bool HasTheSelectedWellsAnyAnalysisResults()
        {
            return this.controller.HasSelectedWellsAnalysisResults();
        }       
    }
}
