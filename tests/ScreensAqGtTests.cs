/*
 * Builds runs with readings in memory and opens the AQ and SNP analysis screens, their reports and
 * custom reports on them, reaching non-public members through reflection. RunWithReadings makes
 * the run, Controller or SnpScreen wraps it as a screen would, and Generate and Call take the
 * place of the report engines' dialogs by setting the format field and invoking the report methods
 * by name.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;
using Xunit;
using PririRa.Interfaces;
using PririRa.PlugInInterfaces;
using PririRa.Utils.Instrument;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.AnalysisGui;
using PririRa.Gui.Base;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base.Reports.PlugInReports;
using PririRa.Gui.AQ;
using PririRa.Gui.AQ.AnalysisGui;
using PririRa.Gui.AQ.Reports;
using PririRa.Gui.GT;
using PririRa.Gui.GT.AnalysisGui;
using PririRa.Gui.GT.Reports;
using PririRa.Gui.UserControls.PyroPlot;
using GT = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis;

// The AQ and SNP (GT) screens and the plug-in report engine under xvfb: the
// analysis screens built as the child-form factory builds them, and their reports on a run
// whose wells are not analyzed (storing a result stops on a hidden string, see the README).
public class ScreensAqGtTests
{
    /// <summary>
    /// One factory shared by all tests builds runs, setups and the XML of documents.
    /// </summary>
    static readonly PyroSmartBOFactory F = PyroSmartBOFactory.Instance();
    /// <summary>
    /// Seven dispensations; with E and S first there are nine in a run.
    /// </summary>
    const string DispensationOrder = "GACTGTA";

    // One assay in well A1 (and the next wells), E, S and each dispensation 5 s apart, a frame a
    // second, a decaying peak after each one.
    static IRun RunWithReadings(bool q96, string type, bool withSetup = true, int wells = 1)
    {
        IRun run = q96 ? F.CreateRunQ96(type) : F.CreateRunQ24(type);
        IWellSetup setup = F.CreateWellSetup();
        setup.Name = "Assay 1";
        setup.AssayType = type + " Sequencing";
        setup.DispensationOrder = DispensationOrder;
        setup.MultiShotDispensationOrder = DispensationOrder;
        // With withSetup false the loop never runs and no well gets a setup.
        for (int w = 0; withSetup && w < wells; w++) run.SetWellSetup(setup, w);
        run.Start("ID", "0", "127.0.0.1", SystemType.ID);
        long t = 0;
        // Each substance is dispensed 500 ms after its block starts, then five frames follow a
        // second apart, so dispensations are 5 s apart: E at 500 ms, S at 5500 ms.
        foreach (char substance in "ES" + DispensationOrder)
        {
            run.AddDispensation(substance, t + 500, 0);
            for (int i = 0; i < 5; i++)
            {
                t += 1000;
                // Every well reads the same 10 + 50/(i+1): 60, 35, about 26.7, 22.5 and 20 over
                // the five frames.
                run.AddIntensities(new ArrayList(Enumerable.Repeat(10.0 + 50.0 / (i + 1), run.NrWells).ToArray()), t);
            }
        }
        run.Finish();
        return run;
    }

    /// <summary>
    /// Wraps the run in a base controller, lets the caller build the typed controller on it and
    /// gives that a new AnalysisProvider.
    /// </summary>
    static T Controller<T>(Func<IAnalysisController, T> create, IRun run) where T : AnalysisPolymorphismController
    {
        T controller = create(new BaseAnalysisController(run, null));
        controller.AnalysisProv = new AnalysisProvider();
        return controller;
    }

    // A 96-well SNP run whose well A1 holds the SNP setup the entry screen makes from the sequence
    // (its dispensation order cannot be stored: ArrayAsString) and no result.
    static GTAnalysisControl SnpScreen()
    {
        IRun run = RunWithReadings(true, "GT");
        run.SetCurrentWellAnalysisSetup(GT.NewSetup("GAC/TGTTAG"), 0, "");
        // Built by the child-form factory for the gt type, as the screen is built there.
        return (GTAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("gt", new BaseAnalysisController(run, null), null, null);
    }

    /// <summary>
    /// Finds the first method with this name and argument count declared on the object's type or
    /// its nearest base type and invokes it; argument types are not compared.
    /// </summary>
    static object Call(object o, string name, params object[] args)
    {
        for (Type t = o.GetType(); ; t = t.BaseType)
        {
            MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
            if (m != null) return m.Invoke(o, args);
        }
    }

    // What Execute does after its options and save dialogs: the chosen format, then the text.
    static string Generate(ReportEngine report, ReportFormat.Format format)
    {
        typeof(ReportEngine).GetField("format", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, new ReportFormat(format));
        return (string)Call(report, "GenerateReport");
    }

    static string Temp(string ext) => Path.Combine(Path.GetTempPath(), "aqgt-" + Guid.NewGuid().ToString("N") + ext);

    [Fact]
    public void AqAnalysisScreenOf96WellRunShowsTheWellAndItsMissingSetup()
    {
        var controller = Controller(c => new AQAnalysisController(c), RunWithReadings(true, "AQ"));
        using (var control = new AQAnalysisControl(controller))
        {
            // A 96-well AQ run gets the Q96 overview and the 96-well setup view.
            Assert.IsType<Q96AQAnalysisOverview>(control.AnalysisOverviewControl);
            Assert.IsType<AQAnalysisSetupView96>(control.AnalysisSetupView);
            // Overview info for well 0 names A1 and reports the missing assay setup.
            string info = controller.GenerateOverviewInfo(0, true);
            Assert.Contains("A1", info);
            Assert.Contains("Assay Setup is missing", info);
        }
    }

    // Leaving the overview (AQAnalysisControl.tabControl1_Selecting) of a run with no well setups:
    // no well is selected, so its pyrogram has no controller, and nothing is to be applied.
    [Fact]
    public void AqOverviewOfRunWithoutWellSetupsHasNoChangesToApply()
    {
        var controller = Controller(c => new AQAnalysisController(c), RunWithReadings(true, "AQ", false));
        using (var control = new AQAnalysisControl(controller))
        {
            // ChangesMade goes in true; the overview clears it since nothing is to be applied.
            var e = new ApplyChangesEventArg { ChangesMade = true };
            control.AnalysisOverviewControl.HandleApplyChanges(e, MessageBoxButtons.YesNoCancel);
            Assert.False(e.ChangesMade);
        }
    }

    [Fact]
    public void SnpAnalysisScreenOf96WellRunShowsTheWellWithItsSetup()
    {
        using (GTAnalysisControl control = SnpScreen())
        {
            // The overview type is compared by its name only.
            Assert.Equal("Q96AnalysisOverview", control.AnalysisOverviewControl.GetType().Name);
            Assert.Null(control.AnalysisSetupView);
            // Only well 0 is active with an analysis setup, and it has no result yet.
            Assert.Equal(new[] { 0 }, control.GTController.GetActiveWellsWithAnalysisSetup());
            Assert.Null(control.GTController.GetLatestAnalysisResult(0));
            Assert.Contains("A1", control.GTController.GenerateOverviewInfo(0, true));
            Assert.Contains("Assay 1", control.GTController.GenerateWellInfo(0));
        }
    }

    // A click on a well runs what SetActiveWell runs (the plate handler adds an error dialog); the
    // 24-well overview asks the GT analysis whether the well's setup changed (these wells hold no
    // SNP analysis setup: a default one built from the dispensation order stops on ArrayAsString).
    [Fact]
    public void SnpOverviewOf24WellRunShowsTheSecondSelectedWell()
    {
        IRun run = RunWithReadings(false, "GT", true, 2);
        using (var control = (GTAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("gt", new BaseAnalysisController(run, null), null, null))
        {
            BaseAnalysisOverViewInterface overview = control.AnalysisOverviewControl;
            // The overview starts on cell 0; the navigator selects cell 1 and SetActiveWell moves
            // the active cell to it.
            Assert.Equal(0, overview.active_cell);
            overview.PlateNavigator.SelectCell(1);
            overview.SetActiveWell(1);
            Assert.Equal(1, overview.active_cell);
            Assert.Equal(1, overview.GetCurrentCellFromPlateNavigator());
        }
    }

    [Fact]
    public void ResultsAndLogReportsOfUnanalyzedWellsAreWrittenAsHtmlTsvAndCsv()
    {
        var aq = Controller(c => new AQAnalysisController(c), RunWithReadings(true, "AQ"));
        var gt = Controller(c => new GTAnalysisController(c), RunWithReadings(true, "GT"));
        foreach (ReportFormat.Format f in Enum.GetValues(typeof(ReportFormat.Format)))
        {
            // For each format the AQ results report gives its title and the no-results text.
            string text = Generate(new AQAnalysisResultEngine(aq), f);
            Assert.Contains("AQ Analysis Results Unsaved File", text);
            Assert.Contains("No analysis results available", text);
            text = Generate(new GTAnalysisResultEngine(gt), f);
            Assert.Contains("GT report - Unsaved File", text);
            // Only the HTML form of the GT report starts with a styled paragraph, and only the CSV
            // form puts a comma after the file name.
            Assert.Equal(f == ReportFormat.Format.HTML, text.StartsWith("<p style="));
            Assert.Equal(f == ReportFormat.Format.CSV, text.Contains("Unsaved File,"));
        }
        // Log reports for well 0 in HTML: the AQ one names the well, the GT one the file.
        Assert.Contains("Well: A1", Generate(new AQAnalysisLogReport(aq, 0), ReportFormat.Format.HTML));
        Assert.Contains("Analysis log: Unsaved File", Generate(new AnalysisLogReport(gt, 0), ReportFormat.Format.HTML));
    }

    [Fact]
    public void SnpPyrogramAndFullReportsAreWrittenAsPdf()
    {
        using (GTAnalysisControl control = SnpScreen())
        {
            // The pyrogram comes from a non-public static method and the full report type is
            // looked up by name, both through reflection.
            var pyrogram = (PyrogramControl)typeof(GTAnalysisControl).GetMethod("GetGTPyrogram", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Type full = typeof(GTAnalysisControl).Assembly.GetType("PririRa.Gui.GT.Reports.GTFullReport");
            foreach (object report in new[] { new BasePyrogramReport(control.GTController, pyrogram, control.GTController.PyrogramControllerAssayType), Activator.CreateInstance(full, control.GTController, pyrogram) })
            {
                string file = Temp(".pdf");
                // Call picks GeneratePdfReport by its one argument, the file path.
                Call(report, "GeneratePdfReport", file);
                byte[] pdf = File.ReadAllBytes(file);
                Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
                Assert.True(new iTextSharp.text.pdf.PdfReader(pdf).NumberOfPages >= 1);
            }
        }
    }

    // A custom report is an XSL stylesheet the run document is transformed with
    // (BaseAnalysisControl.GenerateXslCustomReport after its save dialog).
    [Fact]
    public void CustomXslReportTransformsTheRunDocument()
    {
        var controller = Controller(c => new AQAnalysisController(c), RunWithReadings(true, "AQ"));
        string xsl = Temp(".xslt");
        // The stylesheet writes Root and the local name of the document element into an HTML body.
        File.WriteAllText(xsl, "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>"
            + "<xsl:template match='/'><html><body>Root <xsl:value-of select='local-name(*)'/></body></html></xsl:template></xsl:stylesheet>");
        // The controller's document is serialized by the factory and transformed, so its root,
        // PyroSmartDO, shows in the output.
        string html = controller.GenHtmlHelper(F.XMLSerialize(controller.Document), xsl, new XsltArgumentList());
        Assert.Contains("<body>Root PyroSmartDO</body>", html);
    }

    /// <summary>
    /// A plug-in handed straight to the engine without loading: its text is the run name and the
    /// cells the engine passes, and its PDF is that same text written to the path.
    /// </summary>
    class SampleSheet : IPlugInReportFactory
    {
        public string GenerateReport(IRunData run = null, IPlugInReportEngine engine = null) =>
            ((IRun)run).Name + ": wells " + string.Join(";", engine.GetCellArrayList());
        public void GeneratePdfReport(IRunData run, IPlugInReportEngine engine, string path) => File.WriteAllText(path, GenerateReport(run, engine));
        public ToolStripMenuItem GetMainMenuEntry() => null;
        public string GetMenuPath() => "";
        public bool SupportCsv => true;
        public bool SupportTabDelimited => false;
        public bool SupportHtml => false;
        public bool SupportPdf => true;
        public bool SupportPreview => false;
        public string Name => "Sample sheet";
        public string Description => "";
        public string Author => "";
        public string Version => "1.0";
        public string RequiredHostVersion => "1.0";
        public void Dispose() { }
        public string PlugInType => "Report";
        public string PlugInAnalysisType => "";
        public string PlugInAssayType => "GT";
        public string PlugInRunType => "";
        public string System => "";
        public string Instrument => "";
    }

    [Fact]
    public void PlugInReportEngineHandsTheWellsWithSetupToThePlugIn()
    {
        using (GTAnalysisControl control = SnpScreen())
        {
            var engine = new PlugInReportEngine(control.GTController, new SampleSheet());
            // The run's name reads Unsaved File, and only well 0 has a setup, so the cell list is
            // 0.
            Assert.Equal("Unsaved File: wells 0", Generate(engine, ReportFormat.Format.CSV));
            string file = Temp(".pdf");
            Call(engine, "GeneratePdfReport", file);
            // The plug-in's PDF method wrote plain text, so the file is read back as text.
            Assert.Equal("Unsaved File: wells 0", File.ReadAllText(file));
        }
    }
}
