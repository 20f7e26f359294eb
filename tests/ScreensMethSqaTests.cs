using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.Utils.Instrument;
using PririRa.Analysis.AnalysisMethods.SQAAnalysis;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.SQA.Histogram;
using PririRa.Gui.SQA.UserControls.PyroPlot;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Gui.Base;
using PririRa.Gui.AnalysisGui;
using PririRa.Gui.Meth;
using PririRa.Gui.Meth.EntryGui;
using PririRa.Gui.SQA;
using PririRa.Gui.SQA.AnalysisGui;
using PririRa.Gui.SQA.EntryGui;
using PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel;
using Meth = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;
using SQA = PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.Analysis;
using System.Drawing;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Gui.UserControls.PyroPlot;
using PririRa.Gui.Meth.UserControls.PyroPlot;

// The CpG/methylation and SQA screens under xvfb: the SQA entry screen and the
// analysis screens the child-form factory builds. SQA runs on an ID system (on Q24 its settings are read
// through hidden names); storing an analysis result stops on ArrayAsString (see README), so the result is
// built here from the analysis method's output as SQA_1_0.Analysis.TransferAnalysisResult builds it, without
// the normalised signal values.
public class ScreensMethSqaTests
{
    static readonly PyroSmartBOFactory F = PyroSmartBOFactory.Instance();

    static string SavedAssay(IWellSetup setup)
    {
        setup.Name = "Assay " + Guid.NewGuid().ToString("N").Substring(0, 6);
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pyro");
        F.Save((IPyroSmartBO)setup, path);
        return path;
    }

    [Fact]
    public void SqaEntryScreenSavesTheDispensationOrder()
    {
        IWellSetup setup = F.CreateWellSetup();
        string path = SavedAssay(setup);
        var controller = new SQAEntryController(setup);
        using (var view = new SQAEntryGUI())
        {
            view.SetController(controller);
            controller.DispensationOrder = "ACGTACGTAC";
            controller.Save();
        }

        IWellSetup back = (IWellSetup)F.Load(path);
        Assert.Equal("ACGTACGTAC", back.DispensationOrder);
        Assert.NotNull(SQA.GetWellAnalysisSetup(back));
    }

    [Fact]
    public void SqaShortDispensationOrderIsStoredExpanded()
    {
        var controller = new SQAEntryController(F.CreateWellSetup());
        controller.DispensationOrder = "TG(CA)3";
        Assert.Equal("TGCACACA", controller.DispensationOrder);
    }

    // Revert on a controller with nothing pending still writes the defaults to the well's document.
    [Fact]
    public void SqaRevertToDefaultOnACleanControllerReachesTheDocument()
    {
        IWellSetup setup = F.CreateWellSetup();
        var first = new SQAEntryController(setup) { DispensationOrder = Order };
        first.GetAnalysisParameters(out decimal a, out decimal check, out decimal failed, out int window, out _, out _, out _, out int[] known);
        first.SetAnalysisParameters(a, check + 1, failed, window, known);
        new SQAEntryController(setup).RevertAllParametersToDefault();
        Assert.Equal(check, SQA.GetWellAnalysisSetup(setup).RLUCutOffCheckValue);
    }

    // Setting the order the document already holds still gives the fresh setup its full order.
    [Fact]
    public void SqaSameOrderAsTheDocumentReachesTheSetup()
    {
        IWellSetup setup = F.CreateWellSetup();
        setup.DispensationOrder = Order;
        var controller = new SQAEntryController(setup) { DispensationOrder = Order };
        Assert.Equal(Order, controller.SQAAnalysisSetup.GetDispOrder());
    }

    // The child-form factory builds each analysis control with its controller and a provider.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void FactoryAnalysisControlsBuildTheirOverviewAndSetupTabs(bool q96)
    {
        IRun meth = q96 ? F.CreateRunQ96(Meth.Type) : F.CreateRunQ24(Meth.Type);
        using (var control = (MethAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("mA", new BaseAnalysisController(meth, null), null, null))
        {
            Assert.IsType(q96 ? typeof(Q96MethAnalysisOverview) : typeof(MethAnalysisOverviewControl), control.AnalysisOverviewControl);
            Assert.IsType(q96 ? typeof(MethAnalysisSetupView96) : typeof(MethAnalysisSetupView), control.AnalysisSetupView);
        }

        IRun sqa = q96 ? F.CreateRunQ96("SQA") : F.CreateRunQ24("SQA");
        using (var control = (SQAAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("sqa", new BaseAnalysisController(sqa, null), null, null))
        {
            Assert.Equal(q96 ? "Q96SQAAnalysisOverview" : "Q24SQAOverView", control.AnalysisOverviewControl.GetType().Name);
            Assert.IsType(q96 ? typeof(Q96SQAAnalysisSetupView) : typeof(SQAAnalysisSetupView), control.AnalysisSetupView);
        }
    }

    const string Order = "GTCAGTCAGTCA";

    // Well A1 of a run on an ID system: E, S and each dispensation 60 frames apart, each followed by a
    // 26-frame plateau of the given height (E none, S half a unit, then G C C T C G A called).
    static IRun SqaRun(bool q96)
    {
        double[] heights = { 0, 50, 100, 0, 200, 0, 0, 100, 100, 0, 100, 0, 0, 100 };
        IRun run = q96 ? F.CreateRunQ96("SQA") : F.CreateRunQ24("SQA");
        IWellSetup setup = F.CreateWellSetup();
        setup.Name = "Assay 1";
        new SQAEntryController(setup).DispensationOrder = Order;
        run.SetWellSetup(setup, 0);
        run.Start("ID", "0", "127.0.0.1", SystemType.ID);
        for (int i = 0, k; i < heights.Length * 60 + 20; i++)
        {
            if ((k = i - 20) % 60 == 0 && k / 60 < heights.Length) run.AddDispensation(("ES" + Order)[k / 60], i, 0);
            double v = 0.1 * Math.Sin(i * 1.7) + (k >= 0 && k / 60 < heights.Length && k % 60 >= 3 && k % 60 < 29 ? heights[k / 60] : 0);
            run.AddIntensities(new ArrayList(Enumerable.Repeat(v, run.NrWells).ToArray()), i);
        }
        run.Finish();
        return run;
    }

    static void Analyze(IRun run)
    {
        IWellData data = run.GetWellData(0);
        var m = new SQAAnalysisMethodResult();
        new SQAAnalysisMethod().Run(new SQAAnalysisInData(data.GetInstensities(), data.GetIntensityTimestamps(), data.GetDispensationMoments(), data.GetDispensationOrder()),
            new SQAAnalysisParameters(new SQADefaultParametersID()), m);
        var result = new SQAWellAnalysisResult(SQA.GetWellAnalysisSetup(run, 0)) { MethodName = m.AnalysisMethodName, NormAmp = m.NormAmp };
        result.SetOriginalClassification(Enumerable.Range(0, m.Classification.Length).Select(i => (int)m.Classification[i]).ToArray());
        result.SetOriginalBaseCalledSequence(m.BasecalledSequence);
        result.SetOriginalQuality(m.QualityOfBaseCalledSequence);
        result.SetDropOffFunctions(m.DropOffFunctions);
        run.AddWellAnalysisResult(0, result);
    }

    static T OnIdSystem<T>(Func<T> job)
    {
        SystemType old = SystemSettings.Value.SystemType;
        SystemSettings.Value.SystemType = SystemType.ID;
        try { return job(); } finally { SystemSettings.Value.SystemType = old; }
    }

    static SQAAnalysisControl SqaScreen(IRun run) =>
        (SQAAnalysisControl)AnalysisChildFormBaseFactory.CreateAnalysisControl("sqa", new BaseAnalysisController(run, null), null, null);

    static object Report(string type, params object[] args) =>
        Activator.CreateInstance(typeof(SQAAnalysisControl).Assembly.GetType(type, true), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

    static object Invoke(object target, Type type, string method, params object[] args) =>
        type.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, args.Select(a => a?.GetType() ?? typeof(object)).ToArray(), null).Invoke(target, args);

    // What the report's save button leaves behind (format chosen), then the text it writes.
    static string Text(object report, ReportFormat.Format format)
    {
        typeof(ReportEngine).GetField("format", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, new ReportFormat(format));
        return (string)Invoke(report, report.GetType(), "GenerateReport");
    }

    static byte[] Pdf(object report)
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
        Invoke(report, report.GetType(), "GeneratePdfReport", path);
        return File.ReadAllBytes(path);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void SqaAnalysisScreenShowsTheWellAndItsViews(bool q96)
    {
        using (SQAAnalysisControl control = OnIdSystem(() => SqaScreen(SqaRun(q96))))
        {
            SQAAnalysisController c = control.SQAController;
            Assert.Null(c.GetLatestAnalysisResult(0));
            Assert.Contains("Assay 1", c.GenerateOverviewInfo(0, true));
            Assert.False(c.HasAnalysisResults());
            control.AnalysisOverviewControl.UpdateView();
            using (var histogram = new SQAHistogramView())
                histogram.SetController(0, c);

            // Each return to the lower histogram (a closed lower pyrogram) brings a new histogram:
            // the sequence panel still marks in the pyrogram and the current histogram, once each.
            object overview = control.AnalysisOverviewControl;
            MethodInfo setLower = overview.GetType().GetMethod("SetPyroViewListContainer", BindingFlags.Instance | BindingFlags.NonPublic);
            for (int i = 0; i < 2; i++)
                setLower.Invoke(overview, new[] { Enum.Parse(setLower.GetParameters()[0].ParameterType, "Histogram") });
            object panel = overview.GetType().GetField(q96 ? "baseCalledSequence" : "baseCalledSequencePanel1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(overview);
            var links = (Delegate)typeof(BaseCalledSequencePanel).GetField("BaseMarkedInBaseCalledSeqEvent", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(panel);
            Assert.Equal(2, links.GetInvocationList().Length);
        }
    }

    // A click on the last bar of an SQA histogram (bars at 0.5, 1.5, ... as SQAHistogramController
    // sets them) marks that dispensation.
    [Fact]
    public void SqaHistogramClickOnTheLastBarMarksIt()
    {
        using (var histogram = new SQAHistogramControl { Size = new Size(400, 200) })
        using (var image = new Bitmap(400, 200))
        {
            histogram.Histogram.Width = 0.5f;
            histogram.SetIntensities(new[] { 0.5, 1.5, 2.5, 3.5 }, "ACGT", new float[] { 1, 2, 1, 1 });
            List<int> marked = null;
            histogram.BaseMarkedInHistogramEvent += (s, e) => marked = new List<int>(e.MarkedBasesList);
            histogram.DrawToBitmap(image, new Rectangle(0, 0, 400, 200));
            Invoke(histogram, typeof(SQAHistogramControl), "SQAHistogramControl_MouseClick", histogram,
                new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, histogram.XAxis.WorldToPixel(3.5f), 100, 0));
            histogram.DrawToBitmap(image, new Rectangle(0, 0, 400, 200));
            Assert.Equal(new[] { 3 }, marked);
        }
    }

    // Enter pressed in an SQA pyrogram or histogram reaches the form's accept button; only the
    // arrow keys are the plots' own.
    [Fact]
    public void SqaPlotsPassEnterToTheForm()
    {
        foreach (System.Windows.Forms.Control plot in new System.Windows.Forms.Control[] { new SQAPyrogramControl(), new SQAHistogramControl() })
            using (var form = new System.Windows.Forms.Form())
            {
                var ok = new System.Windows.Forms.Button();
                int clicks = 0;
                ok.Click += (s, e) => clicks++;
                form.Controls.Add(ok);
                form.Controls.Add(plot);
                form.AcceptButton = ok;
                form.Show();
                typeof(System.Windows.Forms.Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plot, new object[] { System.Windows.Forms.Keys.Enter });
                Assert.Equal(1, clicks);
            }
    }

    [Fact]
    public void SqaResultShowsInTheViewsAndReports()
    {
        // The screen opens on the run; the result then comes in as an analysis hands it on (a screen
        // opened on a well with base calls stops in the base-call panel, see README).
        using (SQAAnalysisControl control = OnIdSystem(() => SqaScreen(SqaRun(false))))
        {
            SQAAnalysisController c = control.SQAController;
            Analyze(c.RunDocument);
            Invoke(c, typeof(SQAAnalysisController), "WellAnalysisUpdated", 0);
            Assert.Equal(7, ((ISQAWellAnalysisResult)c.GetLatestAnalysisResult(0)).GetCurrentPassedBasesFromQualityList());
            Assert.Contains("A1", c.GenerateOverviewInfo(0, true));
            using (var pyrogram = new PririRa.Gui.SQA.Pyrogram.SQAPyrogramView())
            using (var histogram = new SQAHistogramView())
            {
                pyrogram.SetController(0, c);
                histogram.SetController(0, c);
                // A well without a result next: the first well's classification is not carried over.
                pyrogram.SetController(1, c);
                pyrogram.UpdateAnalysisStatus(true);
                Assert.Null(pyrogram.PyroPlot.BaseCalledSequencePlot.PeakClassification);
            }
            object results = Report("PririRa.Gui.SQA.Reports.SQAAnalysisResultEngine", c);
            object form = typeof(ReportEngine).GetField("reportForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(results);
            object options = form.GetType().GetField("resultAndFastaReportUctrl1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Invoke(form, form.GetType(), "textReportControl1_OnSaveReport", options.GetType().GetProperty("Settings").GetValue(options));
            foreach (ReportFormat.Format f in Enum.GetValues(typeof(ReportFormat.Format)))
                Assert.Contains("GCCTCGA", Text(results, f));
            Assert.Contains("GCCTCGA", Text(Report("PririRa.Gui.SQA.Reports.SQAAnalysisLogReport", c, 0), ReportFormat.Format.HTML));
            // A deleted base shows as '[' and takes no place among a group's ten bases.
            Assert.Equal("ACGTA[CGTAC GT", PririRa.Gui.SQA.Reports.SQAReportHelper.GetBaseCalledSequenceInGroupsOf10("ACGTA-CGTACGT"));
            string fasta = Text(Report("PririRa.Gui.SQA.Reports.FastaReport", c), ReportFormat.Format.HTML);
            Assert.StartsWith(">A1 ", fasta);
            Assert.Contains(Environment.NewLine + "GCCTCGA", fasta);
            foreach (object pdf in new[] { Report("PririRa.Gui.SQA.Reports.SQAPyrogramReport", c, new SQAPyrogramControl(), new SQAHistogramControl(), "SQA"),
                                           Report("PririRa.Gui.SQA.Reports.SQAFullReport", c, new SQAPyrogramControl(), new SQAHistogramControl()) })
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(Pdf(pdf), 0, 4));

            // A custom report: the run serialised as the menu item does, through a stylesheet made here.
            string xsl = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xslt");
            File.WriteAllText(xsl, "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>" +
                "<xsl:template match='/'><p><xsl:value-of select='count(//*[local-name()=\"Dispensation\"])'/></p></xsl:template></xsl:stylesheet>");
            Assert.Contains("<p>", c.GenHtmlHelper(F.XMLSerialize(c.Document), xsl, new System.Xml.Xsl.XsltArgumentList()));
        }
    }

    // The setup tab: the selected well's setup shows, a changed parameter and the revert button's
    // return to the defaults. Applying it asks
    // which wells to reanalyze in a dialog and the reanalysis stops on ArrayAsString (see README).
    [Fact]
    public void SqaAnalysisSetupTabChangesAndRevertsTheWellsSetup()
    {
        OnIdSystem(() =>
        {
            using (SQAAnalysisControl control = SqaScreen(SqaRun(false)))
            {
                var view = (AnalysisSetupView)control.AnalysisSetupView;
                ((PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl)view.GetPlateNavigatorControl()).SelectCell(0);
                view.UpdateView();
                var entry = (SQAEntryController)view.EntryView.GetController();
                Assert.Equal(Order, entry.DispensationOrder);
                entry.GetAnalysisParameters(out decimal a, out decimal check, out decimal failed, out int window, out _, out _, out _, out int[] known);
                entry.SetAnalysisParameters(a, check + 1, failed, window, known);
                Assert.Equal(check + 1, entry.SQAAnalysisSetup.RLUCutOffCheckValue);
                Invoke(view, typeof(AnalysisSetupView), "btRevertToDefault_Click", null, EventArgs.Empty);
                Assert.Equal(check, entry.SQAAnalysisSetup.RLUCutOffCheckValue);
            }
            return 0;
        });
    }

    // A methylation pyrogram whose setup has reference peaks but no bisulfite controls of the
    // dispensation length (MethPyrogramController then sets none): a click on a reference mark
    // toggles the reference peak instead of throwing on the missing bisulfite flags.
    [Fact]
    public void MethPyrogramClickOnAReferenceMarkWithoutBisulfiteControlsTogglesThePeak()
    {
        using (var pyrogram = new MethPyrogramControl())
        {
            pyrogram.SetReferencePeaks(new bool[3]);
            pyrogram.SetAllowedReferencePeaks(new[] { true, true, true });
            bool[] changed = null;
            pyrogram.ReferencePeaksChanged += peaks => changed = (bool[])peaks.Clone();

            typeof(MethPyrogramControl).GetMethod("CheckIfReferencePeaksHasChanged", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(pyrogram, new object[] { new ReferencePeakPlot(new ShapePlot.Diamond(8), new PointF(1.5f, 0f), 1) });

            Assert.Equal(new[] { false, true, false }, changed);
        }
    }

    // Detection ("Choose") on a run whose only built-in assay type is the CpG mode "mA" takes that
    // mode without asking and opens the methylation analysis.
    [Fact]
    public void ChooseOpensTheCpGAnalysisOfARunWithOnlyCpGWells()
    {
        IRun run = F.CreateRunQ24(Meth.Type);
        IWellSetup setup = F.CreateWellSetup();
        setup.Name = "CpG assay";
        setup.DispensationOrder = setup.MultiShotDispensationOrder = "ACGTAC";
        setup.AssayType = "mA";
        run.SetWellSetup(setup, 0);
        using (AnalysisChildForm form = AnalysisChildFormBaseFactory.CreateAnalysisChildForm("Choose", run, null, false, null))
        {
            Assert.Single(form.Controls.OfType<MethAnalysisControl>());
        }
    }
}
