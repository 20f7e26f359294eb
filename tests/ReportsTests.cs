/*
 * Builds a finished 24-well AQ run and a 96-well SNP run in memory, generates the statistics
 * report, the raw data export and the full PDF report on them through subclasses and reflection
 * that reach the engines' non-public members, and checks that a report plug-in copied into a
 * folder reaches the SNP screen's add-on menu and receives the wells. Generated text is saved in
 * Unicode and read back before it is checked.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ComponentModel.Composition;
using System.Text;
using System.Windows.Forms;
using Xunit;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;
using PririRa.PlugIns;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Reports.Full_Report;
using PririRa.Gui.AQ;
using PririRa.Gui.AQ.Reports;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.AnalysisGui;
using PririRa.Gui.GT.AnalysisGui;
using PririRa.Gui.Base.Reports.PlugInReports;
using GT = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis;

// The report engine: the AQ statistics report, the raw data export and the full PDF
// report, generated through the engines' own members (the save dialog is left out) under xvfb;
// a report plug-in loaded by PlugInManager in an analysis screen's add-on report menu.
public class ReportsTests
{
    /// <summary>
    /// An AQ controller over a new 24-well AQ run, wrapped in the base controller with null as its
    /// second argument.
    /// </summary>
    static AQAnalysisController Run() => new AQAnalysisController(new BaseAnalysisController(NewRun(false, "AQ"), null));

    /// <summary>
    /// Well 0 holds one setup with order GACT; E, S, G, A, C and T are dispensed at 500, 1500 up to
    /// 5500 ms, and after each a frame with 12.5 in every well is added at 1000, 2000 up to 6000
    /// ms.
    /// </summary>
    static IRun NewRun(bool q96, string type)
    {
        var f = PyroSmartBOFactory.Instance();
        IRun run = q96 ? f.CreateRunQ96(type) : f.CreateRunQ24(type);
        IWellSetup setup = f.CreateWellSetup();
        setup.Name = "Assay 1";
        setup.DispensationOrder = setup.MultiShotDispensationOrder = "GACT";
        run.SetWellSetup(setup, 0);
        run.Start("ID", "0", "127.0.0.1", SystemType.ID);
        long t = 0;
        foreach (char substance in "ESGACT")
        {
            run.AddDispensation(substance, t + 500, 0);
            t += 1000;
            run.AddIntensities(new ArrayList(Enumerable.Repeat(12.5, run.NrWells).ToArray()), t);
        }
        run.Finish();
        return run;
    }

    static string Temp(string ext) => Path.Combine(Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N") + ext);

    /// <summary>
    /// Reaches the engine's non-public form and format: the constructor sets which qualities the
    /// report includes, and Generate sets the format before building the text.
    /// </summary>
    class Statistics : AnalysisResultStatisticsEngine
    {
        public Statistics(AQAnalysisController c, QualitiesToIncludeInReportFlag qualities = QualitiesToIncludeInReportFlag.IncludeGoodQuality) : base(c)
        {
            ((StatisticsReportForm)reportForm).QualitiesToincludeInReportFlag = qualities;
        }
        public string Generate(ReportFormat.Format f) { format = new ReportFormat(f); return GenerateReport(); }
    }

    /// <summary>
    /// Uses only well 0 and no analysis result, so the PDF is built from the run alone.
    /// </summary>
    class FullPdf : BaseFullReport
    {
        public FullPdf(AQAnalysisController c) : base(c, new PyrogramControl()) { }
        protected override int[] GetUsedWellsOrActiveWellsForSpecificMode() => new[] { 0 };
        protected override IWellAnalysisResult GetAnalysisresult(IRun run, int i) => null;
        public void Write(string path) { GeneratePdfReport(path); }
    }

    [Fact]
    public void StatisticsReportIsWrittenAsHtmlCsvAndText()
    {
        var report = new Statistics(Run());
        foreach (ReportFormat.Format f in Enum.GetValues(typeof(ReportFormat.Format)))
        {
            string file = Temp(".txt");
            report.SaveReport(report.Generate(f), file, Encoding.Unicode);
            string text = File.ReadAllText(file, Encoding.Unicode);
            Assert.Contains("Run name: ", text);
            Assert.Contains("The qualities included in the analysis results are: Good", text);
            Assert.Contains("No analysis result were found.", text);
            // Only the HTML output starts with an html element.
            Assert.Equal(f == ReportFormat.Format.HTML, text.StartsWith("<html>"));
        }

        // Fail alone: the options form's default choice (Passed) does not stay checked.
        string failOnly = new Statistics(Run(), QualitiesToIncludeInReportFlag.IncludeFailQuality).Generate(ReportFormat.Format.CSV);
        Assert.Contains("The qualities included in the analysis results are: Fail", failOnly);
        // The CSV text names Fail and must not mention Good anywhere.
        Assert.DoesNotContain("Good", failOnly);
    }

    [Fact]
    public void RawDataExportHoldsEachReadingOfTheUsedWell()
    {
        // The raw data report type is looked up by name and built with reflection; its non-public
        // format field is set to CSV and GenerateReport is invoked directly.
        Type type = typeof(ReportEngine).Assembly.GetType("PririRa.Gui.Base.Reports.Raw_Data_Report.Raw_Data_Report");
        var report = (ReportEngine)Activator.CreateInstance(type, Run());
        typeof(ReportEngine).GetField("format", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(report, new ReportFormat(ReportFormat.Format.CSV));
        string csv = (string)type.GetMethod("GenerateReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, null);
        string file = Temp(".csv");
        report.SaveReport(csv, file, Encoding.Unicode);
        string text = File.ReadAllText(file, Encoding.Unicode);
        // The CSV rows are not ended (Tr_end is empty for CSV), so the cells follow one another.
        Assert.StartsWith("PlateID,", text);
        Assert.Contains(",A1,", text);
        // Each frame gives four cells, time, intensity, dispensation time and substance: the first
        // frame at 1000 ms reads 12.5 after E was dispensed at 500 ms.
        Assert.Contains("Time (sec),Intensity (AU),Dispensation Moment,Dispensation Order,1000,12.5,500,E,2000,12.5,1500,S,3000,12.5,2500,G,", text);
        // The last frame, at 6000 ms after T at 5500 ms, ends the text with its trailing comma.
        Assert.EndsWith("6000,12.5,5500,T,", text);
    }

    [Fact]
    public void FullReportIsWrittenAsPdf()
    {
        string file = Temp(".pdf");
        new FullPdf(Run()).Write(file);
        byte[] pdf = File.ReadAllBytes(file);
        Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
        // The file starts with the PDF signature and iTextSharp reads at least 2 pages from it.
        Assert.True(new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages >= 2);
    }

    // A report plug-in as an outside assembly exports one to PlugInManager (MEF); like the analysis
    // plug-ins' entries, its menu entry carries the factory in Tag for the screens' click handlers.
    [Export(typeof(IPlugInReportFactory))]
    [ExportMetadata("RequiredHostVersion", "x"), ExportMetadata("PlugInAssayType", "gt"), ExportMetadata("PlugInType", "Report")]
    public class WellList : IPlugInReportFactory
    {
        /// <summary>
        /// Joins the cells the engine hands over, for example Wells 0 when only well 0 has a setup.
        /// </summary>
        public string GenerateReport(IRunData run = null, IPlugInReportEngine engine = null) => "Wells " + string.Join(";", engine.GetCellArrayList());
        public void GeneratePdfReport(IRunData run, IPlugInReportEngine engine, string path) { }
        public ToolStripMenuItem GetMainMenuEntry() => new ToolStripMenuItem(Name) { Tag = this };
        public string GetMenuPath() => "";
        public bool SupportCsv => true;
        public bool SupportTabDelimited => false;
        public bool SupportHtml => false;
        public bool SupportPdf => false;
        public bool SupportPreview => false;
        public string Name => "Well list";
        public string Description => "";
        public string Author => "";
        public string Version => "1.0";
        public string RequiredHostVersion => "x"; // any program version
        public void Dispose() { }
        public string PlugInType => "Report";
        public string PlugInAnalysisType => "";
        public string PlugInAssayType => "gt";
        public string PlugInRunType => "";
        public string System => "";
        public string Instrument => "";
    }

    [Fact]
    public void LoadedReportPlugInIsInTheAddOnMenuAndGetsTheRunsWells()
    {
        // The plug-in's assembly in a plug-in folder, loaded as MainForm.InitializePlugIns loads it.
        string dir = Temp("");
        Directory.CreateDirectory(dir);
        // The test assembly itself, which holds the exported WellList, is copied in as the plug-in
        // file.
        File.Copy(typeof(WellList).Assembly.Location, Path.Combine(dir, "WellList.dll"));
        PlugInManager.Instance.LoadPlugins(dir);
        try
        {
            // A 96-well GT run with the SNP setup made from GAC/TGTTAG in well 0.
            IRun run = NewRun(true, "GT");
            run.SetCurrentWellAnalysisSetup(GT.NewSetup("GAC/TGTTAG"), 0, "");
            using (var control = (GTAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("gt", new BaseAnalysisController(run, null), null, null))
            {
                var reports = (ToolStripMenuItem)control.Menu.Items["toolsToolStripMenuItem1"];
                var addOn = (ToolStripMenuItem)reports.DropDownItems["SNP Add On Reports"];
                // Single requires the add-on menu to hold exactly one entry, the loaded plug-in.
                ToolStripItem item = addOn.DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal("Well list", item.Text);
                // What the click (gtPlugInReportToolStripMenuItem_Click) does with the item's Tag,
                // past the engine's options and save dialogs (modal).
                var engine = new PlugInReportEngine(control.GTController, (IPlugInReportFactory)item.Tag);
                // GenerateReport is not public, so it is invoked through reflection; only well 0
                // has a setup, so the plug-in gets cell 0.
                Assert.Equal("Wells 0", typeof(PlugInReportEngine).GetMethod("GenerateReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(engine, null));
            }
        }
        finally
        {
            PlugInManager.Instance.LoadPlugins(); // no plug-ins again for the other tests
        }
    }
}
