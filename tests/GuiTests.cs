/*
 * Builds real WinForms controls of the analysis screens and checks them through their own members,
 * using reflection where a handler or method is non-public. Controller wraps an AQ run on a Q24
 * plate with no well setup and no readings. AqScreen builds a finished 96-well AQ run with one
 * assay in well A1 and opens its analysis control through the child-form factory. Find and
 * Overlaps walk the control tree. TraceLog and PyrogramPdf expose report generation for text and
 * PDF output. Tests share process-wide state: the clipboard, the stored instrument settings and
 * files written to the temp path.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using PririRa.Interfaces;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.BusinessLayer.Preferences;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.AnalysisGui;
using PririRa.Gui.AQ.AnalysisGui;
using PririRa.Gui.AQ.Pyrogram;
using PririRa.Gui.AQ.UserControls.PyroPlot;
using PririRa.Gui.Meth;
using PririRa.Gui.Utils;

// The screens' foundation: preferences, reports, the plate and the
// pyrogram view, created as real controls (under xvfb) and driven through their own members.
public class GuiTests
{
    /// <summary>
    /// The run gets no well setup and no readings, so reports built on this controller have no
    /// wells to show.
    /// </summary>
    static AnalysisPolymorphismController Controller()
    {
        var run = PyroSmartBOFactory.Instance().CreateRunQ24("AQ");
        return new AnalysisPolymorphismController(new BaseAnalysisController(run, null));
    }

    /// <summary>
    /// Depth-first in Controls order: a child is tested, then its whole subtree, before the next
    /// sibling, and the first match wins; returns null when nothing matches.
    /// </summary>
    static T Find<T>(Control parent) where T : Control
    {
        foreach (Control c in parent.Controls)
        {
            if (c is T) return (T)c;
            T inner = Find<T>(c);
            if (inner != null) return inner;
        }
        return null;
    }

    /// <summary>
    /// Generate sets the format field before calling GenerateReport, so one instance can produce
    /// HTML and then CSV.
    /// </summary>
    class TraceLog : TraceLogReport
    {
        public TraceLog(AnalysisPolymorphismController c) : base(c) { }
        public string Generate(ReportFormat.Format f) { format = new ReportFormat(f); return GenerateReport(); }
    }

    // A 96-well AQ run: well A1 holds an AQ assay (its sequence, no dispensation order: storing
    // per-dispensation flags goes through ArrayAsString) and a reading after each dispensation.
    static AQAnalysisControl AqScreen()
    {
        var f = PyroSmartBOFactory.Instance();
        IRun run = f.CreateRunQ96("AQ");
        IWellSetup setup = f.CreateWellSetup();
        setup.Name = "Assay 1";
        // One order serves both single and multi-shot dispensation.
        setup.DispensationOrder = setup.MultiShotDispensationOrder = "GACTGTA";
        // This sequence is what the pyrogram view later reports as S2A.
        setup.AddOrReplaceWellAnalysisSetup(PririRa.BusinessLayer.Analysis.AQ.AQ_1_0.Analysis.NewSetup("GAC/TGTTAG"));
        // Index 0 is the well the views label A1.
        run.SetWellSetup(setup, 0);
        run.Start("ID", "0", "127.0.0.1", SystemType.ID);
        long t = 0;
        // E, S, then each base of GACTGTA gives nine dispensations. Each is stamped 500 after the
        // last reading, then followed by five readings 1000 apart. The first is at 500 with
        // readings at 1000 to 5000, and the next at 5500, giving 45 readings in all.
        foreach (char substance in "ESGACTGTA")
        {
            run.AddDispensation(substance, t + 500, 0);
            // Each of the five readings is the same for every well and decays as 10 + 50/i: 60,
            // 35, about 26.7, 22.5, then 20.
            for (int i = 1; i <= 5; i++)
                run.AddIntensities(new ArrayList(Enumerable.Repeat(10.0 + 50.0 / i, run.NrWells).ToArray()), t += 1000);
        }
        run.Finish();
        // The factory key "aq" selects the AQ analysis control; no reference is given for the last
        // two arguments.
        return (AQAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("aq", new BaseAnalysisController(run, null), null, null);
    }

    /// <summary>
    /// Context-menu entries are looked up by their Name key, so tests click them without locating
    /// them on screen.
    /// </summary>
    static ToolStripMenuItem Item(Control view, string name) => (ToolStripMenuItem)view.ContextMenuStrip.Items[name];

    // Pairs of visible sibling controls whose bounds cross, anywhere under the control.
    static string[] Overlaps(Control parent)
    {
        var kids = parent.Controls.Cast<Control>().Where(c => c.Visible).ToList();
        // Each unordered pair of visible siblings is tested once, since b runs only over the
        // siblings after a. Pairs are named "a/b". Recursion adds pairs found inside every child,
        // but controls on different levels are never compared.
        return kids.SelectMany((a, i) => kids.Skip(i + 1).Where(b => a.Bounds.IntersectsWith(b.Bounds)).Select(b => a.Name + "/" + b.Name))
            .Concat(kids.SelectMany(Overlaps)).ToArray();
    }

    class PyrogramPdf : BasePyrogramReport
    {
        /// <summary>
        /// Without a plot control a plain PyrogramControl is used, and the report type defaults to
        /// "AQ".
        /// </summary>
        public PyrogramPdf(AnalysisPolymorphismController c, PyrogramControl p = null, string type = "AQ") : base(c, p ?? new PyrogramControl(), type) { }
        public void Write(string path) { GeneratePdfReport(path); }
    }

    [Fact]
    public void PreferencesSaveTheInstrumentAddress()
    {
        var settings = new InstrumentSettings();
        using (var form = new PreferencesForm(settings, true))
        {
            form.Show();
            Find<InstrumentSetupControl>(form).Url = "127.0.0.1";
            // Single throws unless exactly one direct child button is named btSave.
            form.Controls.OfType<Button>().Single(b => b.Name == "btSave").PerformClick();
        }
        // A fresh InstrumentSettings reads the value back, so this passes only if saving persisted
        // the address beyond the form's instance.
        Assert.Equal("127.0.0.1", new InstrumentSettings().Url);
    }

    [Fact]
    public void TraceLogReportIsWrittenAsHtmlAndCsv()
    {
        // Both texts come from one report object; only the format differs between the calls.
        var report = new TraceLog(Controller());
        string html = report.Generate(ReportFormat.Format.HTML);
        string csv = report.Generate(ReportFormat.Format.CSV);
        Assert.StartsWith("<html>", html);
        Assert.Contains("Change Log", html);
        Assert.Contains("Created", csv);
        string file = Path.Combine(Path.GetTempPath(), "gui-tracelog-" + Guid.NewGuid().ToString("N") + ".csv");
        // Written as UTF-16 and read back with the same encoding, so the round trip must give
        // identical text.
        report.SaveReport(csv, file, Encoding.Unicode);
        Assert.Equal(csv, File.ReadAllText(file, Encoding.Unicode));
    }

    [Fact]
    public void PyrogramReportOfARunWithoutWellsIsRefused()
    {
        var report = new PyrogramPdf(Controller());
        string file = Path.Combine(Path.GetTempPath(), "gui-pyrogram-" + Guid.NewGuid().ToString("N") + ".pdf");
        // The controller's run has no wells, so writing must throw PyroSmartException rather than
        // produce a file.
        Assert.Throws<PyroSmartException>(() => report.Write(file));
    }

    [Fact]
    public void PlateCellsAreSelectedEditedAndCopied()
    {
        // 3 rows by 8 columns give 24 cells once SetCellType fills the grid with Well cells.
        var plate = new PlateSetupControl { Size = new System.Drawing.Size(400, 200), Rows = 3, Columns = 8 };
        plate.SetCellType(new Well());
        Assert.Equal(24, plate.Cells.Count);
        // Cells are enabled before any selection is made on them.
        for (int i = 0; i < plate.Cells.Count; i++) plate.EnableCell(i, true);

        plate.SelectCell(5);
        Assert.Equal(5, plate.CurrentCell);
        Assert.Equal(new[] { 5 }, plate.GetSelectedCells().Select(c => c.CellNumber));

        plate.GetCell(5).SetText("Sample 1");
        Assert.Equal("Sample 1", plate.GetCell(5).GetText());

        // Copying puts an image of the plate on the clipboard. Cut then hands back the selected
        // cell 5.
        plate.CopyToClipboard();
        Assert.True(Clipboard.ContainsImage());
        Assert.Equal(5, plate.Cut().Single().CellNumber);
    }

    [Fact]
    public void PyrogramViewZoomsInAndBackOut()
    {
        using (var view = new BasePyrogramView())
        {
            // Five points from 0 to 400 on the x axis; zooming to the stretch 100..200 marks the
            // plot as zoomed.
            view.Pyrogram.SetIntensities(new double[] { 0, 100, 200, 300, 400 }, new double[] { 0, 5, 1, 4, 0 });
            view.Pyrogram.ZoomToStretch(new System.Drawing.StretchF(100, 200));
            Assert.True(view.Pyrogram.IsZoomed());

            // Zooming out to the start clears the zoom and disables the zoom-out menu entry.
            view.ZoomOutToStart();
            Assert.False(view.Pyrogram.IsZoomed());
            Assert.False(view.ZoomOutMenuItemEnable);
        }
    }

    // The lower pyrogram list takes an empty or missing selection: it shows no well then.
    [Fact]
    public void PyroViewListTakesAnEmptySelection()
    {
        using (var list = new PyroViewListContainer())
        {
            // Passing without an exception is the whole check, first for an empty list and then
            // for null.
            list.ShowPyroView(Controller(), new System.Collections.Generic.List<ICell>(), 0);
            list.ShowPyroView(Controller(), null, 0);
        }
    }

    [Fact]
    public void PyrogramViewCopiesTheWellsPyrogramToTheClipboard()
    {
        using (var screen = AqScreen())
        {
            var view = Find<AQPyrogramView>(screen);
            // Well index 0 of AqScreen is shown as A1 with the sequence given to NewSetup.
            Assert.Equal("A1", view.Well);
            Assert.Equal("GAC/TGTTAG", view.S2A);
            Clipboard.Clear();
            Item(view, "copyAsImageToolStripMenuItem").PerformClick();
            // mono keeps the image itself on its clipboard (GetImage gives null in process).
            Assert.True(Clipboard.ContainsImage());
            Assert.Equal("", view.Pyrogram.Title);
        }
    }

    // The assay's reference-peak flags cannot be stored (ArrayAsString), so they are set on the plot.
    [Fact]
    public void PyrogramViewShowsAndHidesReferencePeaks()
    {
        using (var screen = AqScreen())
        {
            var view = Find<AQPyrogramView>(screen);
            // Seven flags, matching the seven dispensations of GACTGTA.
            view.Pyrogram.SetReferencePeaks(new[] { true, false, true, false, false, false, false });
            view.UpdateToolStripMenuAfterAnalysis(true);
            var page = new Rectangle(0, 0, 400, 200);
            // Save renders the plot for the page into bytes, so comparing the bytes tells whether
            // the reference marks are drawn.
            byte[] plain = view.Pyrogram.Save(page);
            Item(view, "showReferencePeaksToolStripMenuItem").PerformClick();
            Assert.True(view.Pyrogram.ShowReferencePeaks);
            Assert.NotEqual(plain, view.Pyrogram.Save(page));
            // A second click toggles the marks off, and the rendering must match the first bytes
            // again.
            Item(view, "showReferencePeaksToolStripMenuItem").PerformClick();
            Assert.Equal(plain, view.Pyrogram.Save(page));
        }
    }

    [Fact]
    public void PyrogramReportOfARunWithWellsIsWrittenAsPdf()
    {
        using (var screen = AqScreen())
        {
            var c = screen.AQController;
            string file = Path.Combine(Path.GetTempPath(), "gui-pyrogram-" + Guid.NewGuid().ToString("N") + ".pdf");
            // The report type comes from the AQ controller rather than the "AQ" default.
            new PyrogramPdf(c, new AQPyrogramControl(), c.PyrogramControllerAssayType).Write(file);
            var pdf = new iTextSharp.text.pdf.PdfReader(file);
            Assert.Equal(1, pdf.NumberOfPages);
            // The page content is read as ASCII. The checks look for text-show operators (Tj)
            // carrying the well and assay name, and an image draw (Do).
            string page = Encoding.ASCII.GetString(pdf.GetPageContent(1));
            Assert.Contains("(   A1)Tj", page);
            Assert.Contains("(Assay: Assay 1)Tj", page);
            Assert.Contains("/img1 Do", page);
        }
    }

    // The overview's print preview: its document renders the plate inside the page margins, as
    // PrintPreviewDialog renders it (mono needs a CUPS printer for this: .ci/run adds one).
    [Fact]
    public void OverviewPrintPreviewRendersThePlateOnAPage()
    {
        IRun run = PyroSmartBOFactory.Instance().CreateRunQ24(PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.Type);
        using (var screen = (MethAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("mA", new BaseAnalysisController(run, null), null, null))
        using (var doc = new PrintDocumentWithPrinterSetup())
        {
            Rectangle margins = Rectangle.Empty;
            // This handler runs before the plate is drawn because handlers run in subscription
            // order. Inflating the margins by one pixel on each side allows ink on their edge.
            doc.PrintPage += (s, e) => margins = Rectangle.Inflate(e.MarginBounds, 1, 1);
            // OnPrintPlateSetup is non-public, so it is bound to the overview control as a page
            // handler by reflection.
            doc.PrintPage += (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), screen.AnalysisOverviewControl,
                typeof(BaseAnalysisOverView).GetMethod("OnPrintPlateSetup", BindingFlags.NonPublic | BindingFlags.Instance));
            // The preview controller renders the page to an image in memory instead of a printer.
            var preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            var page = (Bitmap)Assert.Single(preview.GetPreviewPageInfo()).Image;
            int inked = 0;
            // Every fifth pixel in both directions is sampled. Any non-white sample must lie
            // inside the margins, and more than 100 such samples show the plate was drawn.
            for (int x = 0; x < page.Width; x += 5) for (int y = 0; y < page.Height; y += 5)
                if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb()) { Assert.True(margins.Contains(x, y)); inked++; }
            Assert.True(inked > 100);
        }
    }

    [Fact]
    public void AnalysisViewsLeaveNoControlUnderAnother()
    {
        IRun run = PyroSmartBOFactory.Instance().CreateRunQ96(PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis.Type);
        using (var form = new Form { Size = new Size(1200, 850) })
        using (var aq = AqScreen())
        {
            var meth = (Control)AnalysisChildFormBaseFactory.CreateAnalysisControl("mA", new BaseAnalysisController(run, null), null, null);
            meth.Dock = DockStyle.Fill;
            form.Controls.Add(meth);
            form.Show();
            // The second tab is selected, and DoEvents processes pending messages before any
            // bounds are compared.
            Find<TabControl>(meth).SelectedIndex = 1;
            Application.DoEvents();
            Assert.Empty(Overlaps((Control)((MethAnalysisControl)meth).AnalysisSetupView));
            var view = Find<AQPyrogramView>(aq);
            // The AQ view must hold exactly one plot control, and none of its visible children may
            // overlap.
            Assert.Single(view.Controls.OfType<PyroPlotControl>());
            Assert.Empty(Overlaps(view));
        }
    }

    // The dispensation order box of the entry views (BaseEntryView) filters keys with "[ACGT]";
    // Backspace must still get through so the user can delete what was typed.
    [Fact]
    public void FilteredTextBoxLetsBackspaceThroughAndRefusesOtherKeys()
    {
        using (var box = new PyroTextBox())
        {
            box.InputFilter = "[ACGT]";
            // OnKeyPress is non-public, so Press calls it by reflection. Handled set to true means
            // the key was refused.
            MethodInfo onKeyPress = typeof(PyroTextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            KeyPressEventArgs Press(char c) { var e = new KeyPressEventArgs(c); onKeyPress.Invoke(box, new object[] { e }); return e; }

            // Backspace and G pass the filter; X does not match [ACGT] and is refused.
            Assert.False(Press('\b').Handled);
            Assert.False(Press('G').Handled);
            Assert.True(Press('X').Handled);
        }
    }

    // Linked zoom maps a moment of the pyrogram onto the histogram: a moment on a dispensation
    // lands on that same dispensation, not one base further.
    [Fact]
    public void LinkedPlotMapsADispensationMomentOntoTheSameDispensation()
    {
        var master = new System.Collections.Generic.List<float> { 0f, 10f, 20f, 30f };
        var sync = new System.Collections.Generic.List<float> { 0f, 100f, 200f, 300f };
        var masterPlot = new PyrogramControl();
        var syncPlot = new PyrogramControl();
        // Master moments 0, 10, 20, 30 pair with sync 0, 100, 200, 300. So 10 maps to 100, 15
        // lands midway at 150, and 20 maps to 200: linear within an interval and exact on a
        // dispensation.
        Assert.Equal(100f, PyrogramHistogramLinker.MapPositions(10f, master, sync, 0, masterPlot, syncPlot));
        Assert.Equal(150f, PyrogramHistogramLinker.MapPositions(15f, master, sync, 0, masterPlot, syncPlot));
        Assert.Equal(200f, PyrogramHistogramLinker.MapPositions(20f, master, sync, 0, masterPlot, syncPlot));
    }
}
