using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using PririRa.Interfaces;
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

// The CpG/methylation and SQA screens (011, 012, 050, 051) under xvfb: the SQA entry screen and the
// analysis screens the child-form factory builds.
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
}
