using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.BusinessLayer.Preferences;
using PririRa.Exceptions;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.UserControls.PlateSetupControl;
using PririRa.Gui.UserControls.PyroPlot;

// The screens' foundation (045, 046, 037, 043, 030, 007): preferences, reports, the plate and the
// pyrogram view, created as real controls (under xvfb) and driven through their own members.
public class GuiTests
{
    static AnalysisPolymorphismController Controller()
    {
        var run = PyroSmartBOFactory.Instance().CreateRunQ24("AQ");
        return new AnalysisPolymorphismController(new BaseAnalysisController(run, null));
    }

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

    class TraceLog : TraceLogReport
    {
        public TraceLog(AnalysisPolymorphismController c) : base(c) { }
        public string Generate(ReportFormat.Format f) { format = new ReportFormat(f); return GenerateReport(); }
    }

    class PyrogramPdf : BasePyrogramReport
    {
        public PyrogramPdf(AnalysisPolymorphismController c) : base(c, new PyrogramControl(), "AQ") { }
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
            form.Controls.OfType<Button>().Single(b => b.Name == "btSave").PerformClick();
        }
        Assert.Equal("127.0.0.1", new InstrumentSettings().Url);
    }

    [Fact]
    public void TraceLogReportIsWrittenAsHtmlAndCsv()
    {
        var report = new TraceLog(Controller());
        string html = report.Generate(ReportFormat.Format.HTML);
        string csv = report.Generate(ReportFormat.Format.CSV);
        Assert.StartsWith("<html>", html);
        Assert.Contains("Change Log", html);
        Assert.Contains("Created", csv);
        string file = Path.Combine(Path.GetTempPath(), "gui-tracelog-" + Guid.NewGuid().ToString("N") + ".csv");
        report.SaveReport(csv, file, Encoding.Unicode);
        Assert.Equal(csv, File.ReadAllText(file, Encoding.Unicode));
    }

    [Fact]
    public void PyrogramReportOfARunWithoutWellsIsRefused()
    {
        var report = new PyrogramPdf(Controller());
        string file = Path.Combine(Path.GetTempPath(), "gui-pyrogram-" + Guid.NewGuid().ToString("N") + ".pdf");
        Assert.Throws<PyroSmartException>(() => report.Write(file));
    }

    [Fact]
    public void PlateCellsAreSelectedEditedAndCopied()
    {
        var plate = new PlateSetupControl { Size = new System.Drawing.Size(400, 200), Rows = 3, Columns = 8 };
        plate.SetCellType(new Well());
        Assert.Equal(24, plate.Cells.Count);
        for (int i = 0; i < plate.Cells.Count; i++) plate.EnableCell(i, true);

        plate.SelectCell(5);
        Assert.Equal(5, plate.CurrentCell);
        Assert.Equal(new[] { 5 }, plate.GetSelectedCells().Select(c => c.CellNumber));

        plate.GetCell(5).SetText("Sample 1");
        Assert.Equal("Sample 1", plate.GetCell(5).GetText());

        plate.CopyToClipboard();
        Assert.True(Clipboard.ContainsImage());
        Assert.Equal(5, plate.Cut().Single().CellNumber);
    }

    [Fact]
    public void PyrogramViewZoomsInAndBackOut()
    {
        using (var view = new BasePyrogramView())
        {
            view.Pyrogram.SetIntensities(new double[] { 0, 100, 200, 300, 400 }, new double[] { 0, 5, 1, 4, 0 });
            view.Pyrogram.ZoomToStretch(new System.Drawing.StretchF(100, 200));
            Assert.True(view.Pyrogram.IsZoomed());

            view.ZoomOutToStart();
            Assert.False(view.Pyrogram.IsZoomed());
            Assert.False(view.ZoomOutMenuItemEnable);
        }
    }
}
